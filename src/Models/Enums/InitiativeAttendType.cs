/*
 * Attendance modes numbered from 1, so 0 has no named value.
 */
namespace DorneRix.Models.Enums
{
    public enum InitiativeAttendType
    {
        Attending = 1,
        Online = 2,
        Both = 3
    }
}
