/*
 * Answers for a submission, split into form answers and exam answers.
 */
namespace DorneRix.Models;

public class Fill
{
    public List<QuestionAnswer>? Form { get; set; }

    public List<QuestionAnswer>? Exam { get; set; }
}
