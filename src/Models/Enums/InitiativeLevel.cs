/*
 * Only Beginner is set to 1, and the rest follow as 2, 3, 4.
 */
namespace DorneRix.Models.Enums
{
    public enum InitiativeLevel
    {
        Beginner = 1,
        Intermediate,
        Advanced,
        Expert
    }
}
