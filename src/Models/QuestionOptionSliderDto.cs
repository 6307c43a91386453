/*
 * Configures a slider whose steps map numeric positions to labels, with an optional default.
 */
namespace DorneRix.Models;

public class QuestionOptionSliderDto
{
    public Guid Id { get; set; }

    public string? Label { get; set; }

    public Dictionary<decimal, string>? Steps { get; set; }

    public decimal? DefaultValue { get; set; }
}
