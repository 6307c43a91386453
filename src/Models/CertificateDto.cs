/*
 * Certificate record as returned by the API. The nullable dates and InitiativeRegisterId may be
 * absent, while IssueDate and the ids fall back to their default values when missing.
 */
namespace DorneRix.Models;
public class CertificateDto
{
    public Guid Id { get; set; }

    public string VerificationCode { get; set; }

    public string CertificateName { get; set; }

    public string FullName { get; set; }

    public string NationalId { get; set; }

    public Guid UserId { get; set; }

    public Guid UserProfileId { get; set; }

    public DateTimeOffset? StartDate { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public DateTimeOffset IssueDate { get; set; }

    public DateTimeOffset? ExpirationDate { get; set; }

    public Guid? InitiativeRegisterId { get; set; }

    public bool EvaluationRequired { get; set; }

}
