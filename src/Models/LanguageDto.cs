/*
 * Pairs a language's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class LanguageDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
