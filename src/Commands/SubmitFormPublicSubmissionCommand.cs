namespace DorneRix.Commands;

/// <summary>
/// Positional record naming the user, public form and submission to submit.
/// </summary>
public record SubmitFormPublicSubmissionCommand(Guid UserId, Guid FormPublicId, Guid FormSubmissionId);
