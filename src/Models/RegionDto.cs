/*
 * Pairs a region's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class RegionDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
