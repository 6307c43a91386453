/*
 * Pairs an exam advanced option's Guid Id with its Name string.
 */
namespace DorneRix.Models;

public class ExamAdvancedOptionDto
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
