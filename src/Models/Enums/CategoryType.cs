/*
 * Form categories, numbered from 0 as BootcampForms, ExamsForms, Other.
 */
namespace DorneRix.Models.Enums
{
    public enum CategoryType
    {
        BootcampForms,
        ExamsForms,
        Other
    }
}
