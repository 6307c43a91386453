using DorneRix.Models.Enums;

namespace DorneRix.Models;

/// <summary>
/// One question of a form template. Only the option object of its QuestionType is set.
/// </summary>
public class FormTemplateQuestionDto
{
    public Guid Id { get; set; }

    public string? Question { get; set; }

    public QuestionType QuestionType { get; set; }

    public QuestionOptionNumberDto? QuestionOptionNumber { get; set; }
    public QuestionOptionTextDto? QuestionOptionText { get; set; }
    public QuestionOptionSingleChoiceDto? QuestionOptionSingleChoice { get; set; }
    public QuestionOptionMultipleChoiceDto? QuestionOptionMultipleChoice { get; set; }
    public QuestionOptionFileDto? QuestionOptionFile { get; set; }
    public QuestionOptionSliderDto? QuestionOptionSlider { get; set; }
}
