namespace DorneRix.Commands;

using DorneRix.Models;

/// <summary>
/// Positional record carrying user, public form and submission ids plus a required answer list.
/// </summary>
public record UpdateFormPublicSubmissionCommand(Guid UserId, Guid FormPublicId, Guid FormSubmissionId, List<QuestionAnswer> Fill);
