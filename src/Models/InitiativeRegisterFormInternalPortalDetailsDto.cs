/*
 * Gives an internal form's id and the window in which it opens and closes.
 */
namespace DorneRix.Models;


public class InitiativeRegisterFormInternalPortalDetailsDto
{
    public Guid FormInternalId { get; set; }
    public DateTimeOffset FormInternalStartOn { get; set; }

    public DateTimeOffset FormInternalEndOn { get; set; }

   
 
}
