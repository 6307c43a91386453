/*
 * Describes a named age band with optional lower and upper bounds and an active flag.
 */
namespace DorneRix.Models;

public class InitiativeAgeDto
{
    public Guid Id { get; set; }

    public string? Name { get; set; }

    public int? MinimumAge { get; set; }

    public int? MaximumAge { get; set; }

    public bool IsActive { get; set; }
}
