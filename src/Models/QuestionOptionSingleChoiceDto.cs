/*
 * Configures a single-choice question with a kind, a label, a duplicate-free option set and one
 * optional default value.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class QuestionOptionSingleChoiceDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// <inheritdoc cref="SingleChoiceType"/>
    /// </summary>
    public SingleChoiceType SingleChoiceType { get; set; }
    public string? Label { get; set; }

    public HashSet<string>? Options { get; set; }

    public string? DefaultValue { get; set; }
}
