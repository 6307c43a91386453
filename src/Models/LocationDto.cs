/*
 * Pairs a location's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class LocationDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
