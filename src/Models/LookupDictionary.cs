/*
 * Holds one value and label string pair; the property names are lowercase.
 */
namespace DorneRix.Models
{
    public class LookupDictionary
    {
        public string? value { get; set; }

        public string? label { get; set; }

    }
}
