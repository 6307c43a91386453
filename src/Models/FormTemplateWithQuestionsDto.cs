/*
 * Pairs a form template's id and title with a plain, settable, nullable list of its questions.
 */
namespace DorneRix.Models;

public class FormTemplateWithQuestionsDto
{
    public Guid Id { get; set; }

    public string? Title { get; set; }
    /// <summary>
    /// <inheritdoc cref="FormTemplateQuestionDto"/>
    /// </summary>
    public List<FormTemplateQuestionDto>? FormTemplateQuestions { get; set; }
}
