namespace DorneRix.Commands;

/// <summary>
/// Positional record naming the user, internal form and submission to submit.
/// </summary>
public record SubmitFormInternalSubmissionCommand(Guid UserId, Guid FormInternalId, Guid FormSubmissionId);
