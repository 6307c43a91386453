/*
 * Configures a multiple-choice question; sets keep both the options and the defaults free of
 * duplicates.
 */
namespace DorneRix.Models;

public class QuestionOptionMultipleChoiceDto
{
    public Guid Id { get; set; }

    public string? Label { get; set; }

    public HashSet<string>? Options { get; set; }

    public HashSet<string>? DefaultValues { get; set; }
}
