using DorneRix.Models.Enums;

namespace DorneRix.Models;

/// <summary>
/// A published run of an initiative; when built in code, CreatedAt defaults to the current UTC time
/// and MaxAccepted to 1.
/// </summary>
public class InitiativePublishDto
{
    public Guid Id { get; set; }

    public Guid InitiativeId { get; set; }
    /// <summary>
    /// The parent initiative also lists its publishes, so filling both sides makes a reference loop
    /// when serialized.
    /// </summary>
    public InitiativeDto? Initiative { get; set; }
    public string? Title { get; set; }

    public string? Description { get; set; }
    public string? Slug { get; set; }

    /// <summary>
    /// Run dates and registration dates are separate nullable pairs; nothing here keeps start
    /// before end.
    /// </summary>
    public DateTimeOffset? StartDate { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public DateTimeOffset? RegistrationStartDate { get; set; }

    public DateTimeOffset? RegistrationEndDate { get; set; }

    /// <summary>
    /// max number of attendee for the initiative
    /// </summary>
    public int? MaxAttendee { get; set; }

    /// <summary>
    /// accepted student only can see the initiative
    /// </summary>
    public bool MustRegisterToAttend { get; set; }

    /// <summary>
    /// is registration open
    /// </summary>
    public bool IsOpen { get; set; }

    /// <summary>
    /// registration closed date
    /// </summary>
    public DateTimeOffset? RegistrationClosedDate { get; set; }

    /// <summary>
    /// auto close registration after accepting max number of users
    /// </summary>
    public bool AutoCloseRegistrationOnMaxAttendee { get; set; }


    /// <summary>
    /// <inheritdoc cref="InitiativeAttendType"/>
    /// </summary>
    public InitiativeAttendType InitiativeAttendType { get; set; }

    /// <summary>
    /// <inheritdoc cref="InitiativeAttendeeType"/>
    /// </summary>
    public InitiativeAttendeeType InitiativeAttendeeType { get; set; }
    /// <summary>
    /// LocationId and Location are both optional and set independently.
    /// </summary>
    public Guid? LocationId { get; set; }

    public LocationDto? Location { get; set; }

    /// <summary>
    /// creation date
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// number of accepted students 
    /// </summary>
    public int? MaxAccepted { get; set; } = 1;
}
