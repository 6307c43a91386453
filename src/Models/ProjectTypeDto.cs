/*
 * Pairs a project type's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class ProjectTypeDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
