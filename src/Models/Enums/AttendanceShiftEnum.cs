/*
 * Enumerates attendance shift counts, numbered from one, so zero matches no member.
 */
namespace DorneRix.Models.Enums
{
    public enum AttendanceShiftEnum
    {
        OneShift = 1,

        TwoShift,

        ThreeShift
    }
}
