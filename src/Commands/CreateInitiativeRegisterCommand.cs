/*
 * Carries the ids needed to register a user profile for a published initiative in a category. It
 * can also carry an optional form template and optional question answers.
 */
namespace DorneRix.Commands;

using DorneRix.Models;

public class CreateInitiativeRegisterCommand
{
    /// <summary>
    /// FormTemplateId and Fill default to null, so callers can register without supplying a form.
    /// </summary>
    public CreateInitiativeRegisterCommand(Guid userId, Guid userProfileId, Guid initiativePublishId, Guid initiativeCategoryId, Guid? formTemplateId = default,  List<QuestionAnswer>? fill = default)
    {
        UserId = userId;
        UserProfileId = userProfileId;
        InitiativePublishId = initiativePublishId;
        InitiativeCategoryId = initiativeCategoryId;
        FormTemplateId = formTemplateId;
        Fill = fill;
    }

    public Guid UserId { get; set; }
    public Guid UserProfileId { get; set; }
    public Guid InitiativePublishId { get; set; }
    public Guid InitiativeCategoryId { get; set; }
    public Guid? FormTemplateId { get; set; }
    public List<QuestionAnswer>? Fill { get; set; }
}
