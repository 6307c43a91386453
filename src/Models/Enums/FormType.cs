/*
 * Form kinds with implicit values: Registration 0, Quiz 1, Feedback 2.
 */
namespace DorneRix.Models.Enums
{
    public enum FormType
    {
        Registration,
        Quiz,
        Feedback
    }
}
