/*
 * Internal form assignment linking a template, a user and profile, an optional initiative publish
 * and an optional submission, each by id and by object.
 */
namespace DorneRix.Models;

public class FormInternalDto
{
    public Guid Id { get; set; }

    public Guid FormTemplateId { get; set; } //قالب النموذج للنوع النموذج

    public FormTemplateDto FormTemplate { get; set; }

    public DateTimeOffset StartOn { get; set; }

    public DateTimeOffset? EndOn { get; set; }

    public Guid UserId { get; set; }

    public UserIdentityDto User { get; set; }

    public Guid UserProfileId { get; set; }

    public UserProfileDto UserProfile { get; set; }

    /// <summary>
    /// Nullable ids mark optional links, and the matching object may then be null.
    /// </summary>
    public Guid? InitiativePublishId { get; set; }

    public InitiativePublishDto InitiativePublish { get; set; }

    public bool Active { get; set; }

    public FormSubmissionDto FormSubmission { get; set; }

    public Guid? FormSubmissionId { get; set; }
}
