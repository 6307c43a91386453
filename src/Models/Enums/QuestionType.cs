/*
 * Number is 1, so File becomes 6 and Slider 7.
 */
namespace DorneRix.Models.Enums
{
    public enum QuestionType
    {
        Number = 1,
        Text,
        Radio,
        CheckBox,
        Date,
        File,
        Slider
    }
}
