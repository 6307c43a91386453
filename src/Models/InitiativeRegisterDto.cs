/*
 * Records a user's registration to an initiative publication, with its optional form submission,
 * profile, status and linked internal forms; a second class joins a registration to one internal
 * form.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;


public class InitiativeRegisterDto
{
    public Guid Id { get; set; }

    public Guid InitiativePublishId { get; set; }

    public InitiativePublishDto? InitiativePublish { get; set; }

    public Guid? FormSubmissionId { get; set; }

    public FormSubmissionDto? FormSubmission { get; set; }

    public Guid UserId { get; set; }

    public Guid UserProfileId { get; set; }

    public UserProfileDto? UserProfile { get; set; }

    public DateTimeOffset RegistrationDate { get; set; }

    public string? StatusUi { get; set; }

    /// <summary>
    /// <inheritdoc cref="InitiativeRegisterStatus"/>
    /// </summary>
    public InitiativeRegisterStatus? Status { get; set; }
    /// <summary>
    /// Starts empty, not null, so callers can add or iterate without a null check.
    /// </summary>
    public List<InitiativeRegisterFormInternalDto> InitiativeRegisterFormInternals { get; set; } = new();
}


/// <summary>
/// Join entry pairing one registration with one internal form by their ids.
/// </summary>
public class InitiativeRegisterFormInternalDto
{
    public Guid InitiativeRegisterId { get; set; }

    public InitiativeRegisterDto? InitiativeRegister { get; set; }

    public Guid FormInternalId { get; set; }

    public FormInternalDto? FormInternal { get; set; }
}
