/*
 * Numbering starts at 3, and after Filtered = 4 the values run from Accepted 5 to Cancelled 8.
 */
namespace DorneRix.Models.Enums
{
    public enum InitiativeRegisterStatus
    {
        Submitted = 3,
        Filtered = 4,
        Accepted,
        Enrolled,
        Rejected,
        Cancelled
    }
}
