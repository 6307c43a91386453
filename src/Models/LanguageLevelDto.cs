/*
 * Pairs a language level's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class LanguageLevelDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
