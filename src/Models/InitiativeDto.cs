/*
 * Describes an initiative with its category, optional age band, type and level, an optional
 * registration form template, and its publications.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class InitiativeDto
{
    public Guid Id { get; set; }

    public string? Title { get; set; }

    public string? Description { get; set; }

    public string? Logo { get; set; }

    /// <summary>
    /// The category id is required here, unlike the age and type ids, which are nullable.
    /// </summary>
    public Guid InitiativeCategoryId { get; set; }

    public InitiativeCategoryDto? InitiativeCategory { get; set; }

    public Guid? InitiativeAgeId { get; set; }

    public InitiativeAgeDto? InitiativeAge { get; set; }

    public Guid? InitiativeTypeId { get; set; }

    public InitiativeTypeDto? InitiativeType { get; set; }
    public InitiativeLevel? InitiativeLevel { get; set; }

    public Guid? RegistrationFormId { get; set; }


    /// <summary>
    /// <inheritdoc cref="FormTemplateDto"/>
    /// </summary>
    public FormTemplateDto? RegistrationForm { get; set; }

    /// <summary>
    /// creation date
    /// </summary>
    public DateTimeOffset CreatedAt { get; set; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// Read through InitiativePublishes, which builds a new list copy on every access, so callers
    /// cannot change this list through it and each read allocates.
    /// </summary>
    private readonly List<InitiativePublishDto> _initiativePublishes = new List<InitiativePublishDto>();


    /// <summary>
    /// <inheritdoc cref="InitiativePublishDto"/>
    /// </summary>
    public IReadOnlyCollection<InitiativePublishDto> InitiativePublishes =>
        _initiativePublishes.ToList();
}
