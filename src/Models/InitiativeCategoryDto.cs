/*
 * Pairs an initiative category's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class InitiativeCategoryDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
