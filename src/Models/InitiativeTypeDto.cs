/*
 * Pairs an initiative type's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class InitiativeTypeDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
