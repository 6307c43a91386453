/*
 * Public form reachable by slug within an open window, plus the join rows linking it to its
 * submissions.
 */
namespace DorneRix.Models;

public class FormPublicDto
{
    public Guid Id { get; set; }
    public DateTimeOffset? FormStartDate { get; set; } //تاريخ افتتاح النموذج

    public DateTimeOffset? FormEndDate { get; set; } //تاريخ اغلاق النموذج

    public string Slug { get; set; }

    public bool IsOpen { get; set; } = true;

    //قالب النموذج للنوع النموذج
    public Guid FormTemplateId { get; set; }

    public FormTemplateDto FormTemplate { get; set; }

    public List<FormPublicFormSubmissionDto> FormPublicFormSubmissions { get; set; } = new();
}

/// <summary>
/// Join row holding both ids and both objects. When FormPublic points back to its parent, the
/// object graph is cyclic.
/// </summary>
public class FormPublicFormSubmissionDto
{
    public Guid FormPublicId { get; set; }

    public FormPublicDto FormPublic { get; set; }

    public Guid FormSubmissionId { get; set; }

    public FormSubmissionDto FormSubmission { get; set; }
}
