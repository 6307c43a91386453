/*
 * Describes a task with an optional time span, an optional assigned user by id and name, an
 * optional registration link and a slug.
 */
namespace DorneRix.Models;

public class OperationTaskStudentDto
{
    public Guid Id { get; set; }

    public string? Title { get; set; }

    public DateTimeOffset? StartDate { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public Guid? AssignedUserId { get; set; }

    public string? AssignedUserName { get; set; }

    public Guid? InitiativeRegisterId { get; set; }

    public string? Slug { get; set; }
}
