/*
 * Pairs a Guid Id with a Name string and carries nothing else.
 */
namespace DorneRix.Models;

public class TechnicalDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
