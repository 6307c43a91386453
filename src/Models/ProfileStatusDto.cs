/*
 * Reports how complete a user's profile is, whether they can register, and which sections are done
 * or missing; both lists start empty.
 */
namespace DorneRix.Models;


public class ProfileStatusDto
{
    public string UserId { get; set; } = default!;

    public Guid UserProfileId { get; set; } = default!;

    public bool IsCompleted { get; set; } = false;

    public bool CanRegister { get; set; } = false;

    public decimal Complete { get; set; } = 0;

    public List<string> CompletedSections { get; set; } = new List<string>();

    public List<string> MissingSections { get; set; } = new List<string>();
}
