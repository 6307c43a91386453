/*
 * Has the same members as StartFormInternalExamDto: a previous list, current questions, total,
 * page size and optional end time.
 */
namespace DorneRix.Models;

public class StartFormPublicExamDto
{
    public List<QuestionAnswer>? Previous { get; set; }
    public List<QuestionAnswer>? Questions { get; set; }
    public int Total { get; set; }
    public int QuestionPerPage { get; set; }
    public DateTimeOffset? EndDate { get; set; }
}
