/*
 * Configures a text question with label, placeholder, optional length bounds, a default value and
 * a text kind.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class QuestionOptionTextDto
{
    public Guid Id { get; set; }

    public string? Label { get; set; }

    public string? PlaceHolder { get; set; }

    public int? MinLength { get; set; }

    public int? MaxLength { get; set; }

    public string? DefaultValue { get; set; }

    public TextType TextType { get; set; }
}
