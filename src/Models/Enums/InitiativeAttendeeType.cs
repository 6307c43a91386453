/*
 * Starts at 1, so default(InitiativeAttendeeType) is 0 and unnamed.
 */
namespace DorneRix.Models.Enums
{
    public enum InitiativeAttendeeType
    {
        Male = 1,
        Female = 2,
        All = 3
    }
}
