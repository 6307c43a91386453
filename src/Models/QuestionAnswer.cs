namespace DorneRix.Models;

/// <summary>
/// One question with its answer, shaped as the form answer row without its own ids.
/// </summary>
public class QuestionAnswer
{
    public Guid QuestionId { get; set; }

    public string? Question { get; set; }
    public List<string>? Options { get; set; }

    public string? Answer { get; set; }
}
