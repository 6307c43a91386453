/*
 * Pairs a technical level's Guid Id with its Name string, nothing more.
 */
namespace DorneRix.Models;

public class TechnicalLevelDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
