using DorneRix.Models.Enums;

namespace DorneRix.Models;

/// <summary>
/// Flattened publish that also copies category, age, type and level from its initiative, plus state
/// flags.
/// </summary>
public class InitiativePublishLightDto
{
    public Guid Id { get; set; }

    public Guid InitiativeId { get; set; }
    public InitiativeDto? Initiative { get; set; }
    /// <summary>
    /// Title and Description start empty rather than null, unlike the full publish shape.
    /// </summary>
    public string Title { get; set; } = string.Empty;

    public string Description { get; set; } = string.Empty;
    public string? Slug { get; set; }

    public DateTimeOffset? StartDate { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public DateTimeOffset? RegistrationStartDate { get; set; }

    public DateTimeOffset? RegistrationEndDate { get; set; }

    /// <summary>
    /// Has no default here, so a value missing from input stays at DateTimeOffset.MinValue.
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; }
    /// <summary>
    /// max number of attendee for the initiative
    /// </summary>
    public int? MaxAttendee { get; set; }
    /// <summary>
    /// number of accepted students 
    /// </summary>
    public int? MaxAccepted { get; set; }
    /// <summary>
    /// auto close registration after accepting max number of users
    /// </summary>
    public bool AutoCloseRegistration { get; set; }

    /// <summary>
    /// accepted student only can see the initiative
    /// </summary>
    public bool MustRegisterToAttend { get; set; }

    /// <summary>
    /// <inheritdoc cref="InitiativeAttendType"/>
    /// </summary>
    public InitiativeAttendType InitiativeAttendType { get; set; }

    public Guid? LocationId { get; set; }

    public LocationDto? Location { get; set; }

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
    /// <inheritdoc cref="InitiativePublishStreamDto"/>
    /// </summary>
    public InitiativePublishStreamDto? InitiativePublishStream { get; set; }

    /// <summary>
    /// Published and registration flags are nullable, while started, ended and time-of-day flags
    /// default to false.
    /// </summary>
    public bool? IsPublished { get; set; }
    public bool IsStarted { get; set; }

    public bool IsEnded { get; set; }

    public bool? IsRegistrationOpen { get; set; }

    public bool? IsRegistrationClosed { get; set; }

    public bool IsMorning { get; set; }

    public bool IsAfternoon { get; set; }

    public bool CanShow { get; set; }

    /// <summary>
    /// <inheritdoc cref="InitiativeAttendeeType"/>
    /// </summary>
    public InitiativeAttendeeType InitiativeAttendeeType { get; set; } = InitiativeAttendeeType.All;
    public long Counter { get; set; }

    /// <summary>
    /// The category id is required even though the nested Initiative can carry it too.
    /// </summary>
    public Guid InitiativeCategoryId { get; set; }

    public InitiativeCategoryDto? InitiativeCategory { get; set; }

    public Guid? InitiativeAgeId { get; set; }

    public InitiativeAgeDto? InitiativeAge { get; set; }

    public Guid? InitiativeTypeId { get; set; }

    public InitiativeTypeDto? InitiativeType { get; set; }
    public InitiativeLevel? InitiativeLevel { get; set; }
}
