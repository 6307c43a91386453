/*
 * Describes a nationality with two names, a national flag and an active flag.
 */
namespace DorneRix.Models;

public class NationalityDto
{
    public Guid Id { get; set; }

    public string? Name { get; set; }

    public string? NameAlt { get; set; }

    public bool IsNational { get; set; }

    public bool IsActive { get; set; }
}
