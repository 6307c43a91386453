/*
 * City with its region. The names start empty and Region starts as a new, non-null instance.
 */
namespace DorneRix.Models;

public class CityDto
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string NameAlt { get; set; } = "";

    public Guid RegionId { get; set; }

    public RegionDto Region { get; set; } = new RegionDto();

    public bool IsActive { get; set; }
}
