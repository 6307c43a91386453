/*
 * Country with its regions. Regions starts as an empty list, and NameAlt may be null.
 */
namespace DorneRix.Models;

public class CountryDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";

    public string? NameAlt { get; set; }
    public bool IsActive { get; set; }
    public bool IsNational { get; set; }

    public List<RegionDto> Regions { get; set; } = new();
}
