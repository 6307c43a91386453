/*
 * Declares Refit HTTP GET calls to a certificate service. These are a paged, searchable list of
 * the current user's certificates, plus verification and download addressed by national id and
 * verification code.
 */
namespace DorneRix;

using DorneRix.Models;
using Refit;

/// <summary>
/// Applies to every method; the Authorization header names only the Bearer scheme, with no token
/// written here.
/// </summary>
[Headers("Authorization: Bearer", "Accept: application/json")]
public interface ICertificateCheckApi
{
    /// <summary>
    /// Get logged in user's certificates
    /// </summary>
    [Get("/User/GetCertificates")]
    Task<IApiResponse<Models.ApiResponse<CertificateDto>>> GetCertificates(int? page = 1
        , int? pageSize = 10, string? query = null);

    /// <summary>
    /// Verify the certificate
    /// </summary>
    [Get("/Public/VerifyCertificate/{nationalId}/{verificationCode}")]
    Task<IApiResponse<bool>> VerifyCertificate(string nationalId, string verificationCode);


    /// <summary>
    /// Download certificate
    /// </summary>
    [Get("/Public/DownloadCertificate/{nationalId}/{verificationCode}")]
    Task<IApiResponse<GetFileStorageResponse>> DownloadCertificate(string nationalId, string verificationCode);
}
