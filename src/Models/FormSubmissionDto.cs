/*
 * Submission of a template holding its answers in Fill, exam and form fill lists that start empty,
 * timing fields and an optional score.
 */
namespace DorneRix.Models;

public class FormSubmissionDto
{
    public Guid Id { get; set; }

    public Guid FormTemplateId { get; set; } //قالب النموذج للنوع النموذج

    public FormTemplateDto FormTemplate { get; set; }

    public Fill Fill { get; set; }

    public DateTimeOffset? StartOn { get; set; }

    public DateTimeOffset? EndOn { get; set; }

    public DateTimeOffset? CreatedAt { get; set; }

    public List<FormSubmissionFillExamDto> FormSubmissionFillExams { get; set; } = new();

    public List<FormSubmissionFillFormDto> FormSubmissionFillForms { get; set; } = new();

    /* Person */
    public DateTimeOffset? StartAt { get; set; }

    public DateTimeOffset? SubmitAt { get; set; }

    /// <summary>
    /// Score is nullable, so an unscored submission carries null rather than zero.
    /// </summary>
    public decimal? Score { get; set; }

    public string RegistrationForm { get; set; }
}
