/*
 * Named educational entity with an id and an active flag.
 */
namespace DorneRix.Models;

public class EducationalEntityDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public bool IsActive { get; set; }
}
