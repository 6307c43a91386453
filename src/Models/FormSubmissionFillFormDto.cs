/*
 * Carries one form question within a submission, with its option list and the answer given, but no
 * scoring fields.
 */
namespace DorneRix.Models;

public class FormSubmissionFillFormDto
{ 
    public Guid Id { get; set; }

    public Guid FormSubmissionId { get; set; }

    public Guid QuestionId { get; set; }

    public string? Question { get; set; }
    public List<string>? Options { get; set; }

    public string? Answer { get; set; } 
}
