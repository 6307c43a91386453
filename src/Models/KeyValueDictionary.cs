/*
 * Holds one pair of nullable string key and value, not a dictionary.
 */
namespace DorneRix.Models;

public class KeyValueDictionary
{
    public string? Key { get; set; }

    public string? Value { get; set; }
}
