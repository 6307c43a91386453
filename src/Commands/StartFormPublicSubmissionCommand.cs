namespace DorneRix.Commands;

/// <summary>
/// Positional record naming the user, public form and submission to start.
/// </summary>
public record StartFormPublicSubmissionCommand(Guid UserId, Guid FormPublicId, Guid FormSubmissionId);
