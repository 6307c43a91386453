/*
 * Carries one exam question within a submission: its options, the given answer, the correct
 * answer, a score and a last-update time.
 */
namespace DorneRix.Models;

public class FormSubmissionFillExamDto
{
    public Guid Id { get; set; }

    public Guid FormSubmissionId { get; set; }

    public Guid QuestionId { get; set; }

    public string? Question { get; set; }
    public List<string>? Options { get; set; }

    public string? Answer { get; set; }
    public string? CorrectAnswer { get; set; }
    /// <summary>
    /// Nullable, so a missing score stays distinct from a score of zero.
    /// </summary>
    public double? Score { get; set; }
    public DateTimeOffset? LastUpdate { get; set; }
}
