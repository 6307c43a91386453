/*
 * Pairs a job location's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class JobLocationDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
