/*
 * Radio is 1 and Dropdown 2, so the default value 0 is unnamed.
 */
namespace DorneRix.Models.Enums
{
    public enum SingleChoiceType
    {
        Radio = 1,
        Dropdown,
    }
}
