/*
 * Summarizes one registration for a portal view with status text, the initiative's title,
 * description and dates, and its internal form windows.
 */
namespace DorneRix.Models;

public class RegisteredUsersPortalDetailsDto
{
    public Guid Id { get; set; }

    public DateTimeOffset RegistrationDate { get; set; }

    public string? StatusUi { get; set; }

    public string InitiativeTitle { get; set; }

    public string InitiativeDescription { get; set; }
    public DateTimeOffset InitiativeStartDate { get; set; }
    public DateTimeOffset InitiativeEndDate { get; set; }
    /// <summary>
    /// Starts empty, not null.
    /// </summary>
    public List<InitiativeRegisterFormInternalPortalDetailsDto> InitiativeRegisterFormInternals { get; set; } = new();
}
