/*
 * Text is 1, so NationalId is 4 and Url 6.
 */
namespace DorneRix.Models.Enums
{
    public enum TextType
    {
        Text = 1,
        TextArea,
        Email,
        NationalId,
        Phone,
        Url
    }
}
