/*
 * Two values with implicit numbers: Male is 0, Female 1.
 */
namespace DorneRix.Models.Enums
{
    public enum Gender
    {
        Male,
        Female
    }
}
