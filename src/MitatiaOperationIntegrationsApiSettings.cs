/*
 * Connection and client-credentials values for the operation integrations API and its identity
 * server.
 */
using System.ComponentModel.DataAnnotations;

namespace DorneRix;

public class MitatiaOperationIntegrationsApiSettings
{
    [Required]
    public string Url { get; set; }

    [Required]
    public string IdentityServerBaseUrl { get; set; }

    [Required]
    public string IdentityServerTokenUrl { get; set; }

    [Required]
    public string ClientId { get; set; }

    [Required]
    public string ClientSecret { get; set; }

    /// <summary>
    /// Required rejects a null array but lets an empty one pass.
    /// </summary>
    [Required]
    public string[] Scopes { get; set; }
}
