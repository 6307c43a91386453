namespace DorneRix.Commands;

using DorneRix.Models;

/// <summary>
/// Positional record holding a public form id, with optional answers and user id.
/// </summary>
public record InitFormPublicSubmissionCommand(Guid FormPublicId, List<QuestionAnswer>? Form = default, Guid? UserId = default);
