/*
 * Kinds of file to accept, numbered from 0 starting at Any.
 */
namespace DorneRix.Models.Enums
{
    public enum FileAcceptType
    {
        Any,
        Images,
        Documents,
        Audio,
        Video,
        Compressions
    }
}
