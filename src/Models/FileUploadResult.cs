/*
 * Upload result whose JsonPropertyName names apply only under System.Text.Json, not
 * Newtonsoft.Json.
 */
using System.Text.Json.Serialization;

namespace DorneRix.Models;

public class FileUploadResult
{
    [JsonPropertyName("size")] public long Size { get; set; }

    [JsonPropertyName("count")] public int Count { get; set; }

    [JsonPropertyName("fileNames")] public Dictionary<string, string> FileNames { get; set; }
}
