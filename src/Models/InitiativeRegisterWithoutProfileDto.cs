/*
 * Records a registration like the full registration model, but with lighter publication and
 * profile models and no internal form list.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class InitiativeRegisterWithoutProfileDto
{
    public Guid Id { get; set; }

    public Guid InitiativePublishId { get; set; }

    /// <summary>
    /// Uses the light publication model, which also carries state flags and category data.
    /// </summary>
    public InitiativePublishLightDto? InitiativePublish { get; set; }

    public Guid? FormSubmissionId { get; set; }

    public FormSubmissionDto? FormSubmission { get; set; }

    public Guid UserId { get; set; }

    public Guid UserProfileId { get; set; }

    public UserProfileLightDto? UserProfile { get; set; }

    public DateTimeOffset RegistrationDate { get; set; }

    public string? StatusUi { get; set; }

    /// <summary>
    /// <inheritdoc cref="InitiativeRegisterStatus"/>
    /// </summary>
    public InitiativeRegisterStatus? Status { get; set; }
}
