/*
 * Compact public form view with name, description, open window, open flag and its questions.
 * Questions may be null.
 */
namespace DorneRix.Models;

public class FormPublicShortenDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
    public string Description { get; set; }

    public DateTimeOffset? FormStartDate { get; set; } //تاريخ افتتاح النموذج

    public DateTimeOffset? FormEndDate { get; set; } //تاريخ اغلاق النموذج

    public bool IsOpen { get; set; }

    public List<FormTemplateQuestionDto> Questions { get; set; }
}
