namespace DorneRix.Commands;

using DorneRix.Models;

/// <summary>
/// Positional record carrying user, internal form and submission ids plus a required answer list.
/// </summary>
public record UpdateFormInternalSubmissionCommand(Guid UserId, Guid FormInternalId, Guid FormSubmissionId, List<QuestionAnswer> Fill);
