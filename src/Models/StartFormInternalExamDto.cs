/*
 * Returns a started exam: a previous list, the current questions, a total, a page size and an
 * optional end time.
 */
namespace DorneRix.Models;

public class StartFormInternalExamDto
{
    public List<QuestionAnswer>? Previous { get; set; }
    public List<QuestionAnswer>? Questions { get; set; }
    public int Total { get; set; }
    public int QuestionPerPage { get; set; }
    public DateTimeOffset? EndDate { get; set; }
}
