/*
 * Returns a stored file's name, size, type and raw bytes held in memory.
 */
namespace DorneRix.Models;


public class GetFileStorageResponse
{
    public string? FileName { get; set; }
    public long Size { get; set; }
    public string? FileType { get; set; }
    public byte[]? FileStream { get; set; }
}
