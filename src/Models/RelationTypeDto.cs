/*
 * Describes a relation type with two names, a verified flag and an active flag.
 */
namespace DorneRix.Models;

public class RelationTypeDto
{
    public Guid Id { get; set; }

    public string? Name { get; set; }

    public string? NameAlt { get; set; }

    public bool IsVerified { get; set; }

    public bool IsActive { get; set; }
}
