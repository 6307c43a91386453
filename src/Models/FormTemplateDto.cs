/*
 * Describes a form template: title, activity flag, optional exam options, an optional nested
 * registration template, and its questions.
 */
namespace DorneRix.Models;

public class FormTemplateDto
{
    public Guid Id { get; set; }
    public string? Title { get; set; }
    public string? Description { get; set; }

    public bool IsActive { get; set; } = true;
    public Guid? ExamAdvancedOptionId { get; set; }
    public ExamAdvancedOptionDto? ExamAdvancedOption { get; set; }
    public Guid? RegistrationFormId { get; set; }
    public FormTemplateDto? RegistrationForm { get; set; }

    private readonly List<FormTemplateQuestionDto> _formTemplateQuestions = new List<FormTemplateQuestionDto>();

    /// <summary>
    /// Hands out the private list itself behind a read-only type, not a copy.
    /// </summary>
    public IReadOnlyCollection<FormTemplateQuestionDto> FormTemplateQuestions => _formTemplateQuestions;

    public DateTime CreatedAt { get; set; }

}
