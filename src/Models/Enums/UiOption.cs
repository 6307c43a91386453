/*
 * The members are listed in descending order, but their values run Hide 1, Optional 2, MustFill 3.
 */
namespace DorneRix.Models.Enums
{
    public enum UiOption
    {
        MustFill = 3,
        Optional = 2,
        Hide = 1
    }
}
