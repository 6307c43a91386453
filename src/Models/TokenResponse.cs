using System.Text.Json.Serialization;

namespace DorneRix.Models;

/// <summary>
/// The identity server's answer to a client_credentials request, under OAuth's JSON names.
/// </summary>
public class TokenResponse
{
    [JsonPropertyName("access_token")] public string? AccessToken { get; set; }

    /// <summary>
    /// Lifetime of the token in seconds.
    /// </summary>
    [JsonPropertyName("expires_in")] public int ExpiresIn { get; set; }
}
