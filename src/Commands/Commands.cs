/*
 * Immutable records carrying the ids, and optionally answers and a user, for internal form
 * submissions.
 */
using DorneRix.Models;
namespace DorneRix.Commands
{
    public record InitFormInternalSubmissionCommand(Guid FormInternalId, List<QuestionAnswer>? Form = null, Guid? UserId = null);

    public record StartFormInternalSubmissionCommand(Guid UserId, Guid FormInternalId, Guid FormSubmissionId);
}
