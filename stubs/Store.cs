// The stand-in's in-memory store: what data.json holds, and what calls write. It uses the library's
// own models, with a few fields of the back end's that the library does not carry.
using System.Collections.Concurrent;
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace Stubs;

public record Client(string ClientId, string ClientSecret, string[] Scopes);

public record IssuedToken(Guid? UserId, DateTimeOffset Expires);

/// <summary>
/// A user's profile with the password that the password grant checks; the user name is User.UserName.
/// </summary>
public class StubUser : UserProfileDto
{
    public string Password { get; set; } = "";
}

public class Publish : InitiativePublishDto
{
    public Guid? EvaluationFormTemplateId { get; set; }
}

public record AbsentAttendance(Guid InitiativeRegisterId);

public class Registration : InitiativeRegisterDto
{
    public Guid? BookingId { get; set; }
    public string? BookingName { get; set; }
}

/// <summary>
/// A form template with its questions, its description and how many questions a page shows.
/// </summary>
public class FormTemplate : FormTemplateWithQuestionsDto
{
    public string? Description { get; set; }
    public int QuestionPerPage { get; set; }
}

public class FormPublic : FormPublicDto
{
    public CategoryType CategoryType { get; set; }
}

/// <summary>
/// A submission of a public or internal form, with the form and the user it belongs to.
/// </summary>
public class Submission : FormSubmissionDto
{
    public Guid FormId { get; set; }
    public Guid UserId { get; set; }
}

public class Store
{
    public List<Client> Clients { get; set; } = new();
    public List<StubUser> Users { get; set; } = new();
    public List<Publish> InitiativePublishes { get; set; } = new();
    public List<Registration> Registrations { get; set; } = new();
    public List<OperationTaskStudentDto> Meetings { get; set; } = new();
    public List<CertificateDto> Certificates { get; set; } = new();
    public List<FormTemplate> FormTemplates { get; set; } = new();
    public List<FormPublic> FormPublics { get; set; } = new();
    public List<FormInternalDto> FormInternals { get; set; } = new();
    public List<Submission> Submissions { get; } = new();
    public List<AbsentAttendance> AbsentAttendances { get; set; } = new();
    public List<InitiativePublishGradeBookDto> GradeBooks { get; set; } = new();
    public List<CreateInitiativeRegisterEvaluationCommand> Evaluations { get; } = new();

    public ConcurrentDictionary<string, IssuedToken> Tokens { get; } = new();

    public Publish? Publish(Guid id) => InitiativePublishes.Find(p => p.Id == id);

    public Registration? Registration(Guid id) => Registrations.Find(r => r.Id == id);

    /// <summary>
    /// The profile's registration in the publish that is not cancelled, if any.
    /// </summary>
    public Registration? LiveRegistration(Guid userProfileId, Guid initiativePublishId) =>
        Registrations.Find(r => r.UserProfileId == userProfileId && r.InitiativePublishId == initiativePublishId
                                && r.Status != InitiativeRegisterStatus.Cancelled);

    public StubUser? Profile(Guid userProfileId) => Users.Find(u => u.Id == userProfileId);

    public FormTemplate? Template(Guid id) => FormTemplates.Find(t => t.Id == id);

    private FormTemplateDto? TemplateDto(Guid id) =>
        Template(id) is { } t ? new FormTemplateDto { Id = t.Id, Title = t.Title, Description = t.Description } : null;

    /// <summary>
    /// Fills each registration's publish and profile, and each form's template, from their ids.
    /// </summary>
    public void Link()
    {
        foreach (var form in FormPublics)
            form.FormTemplate = TemplateDto(form.FormTemplateId)!;
        foreach (var form in FormInternals)
        {
            form.FormTemplate = TemplateDto(form.FormTemplateId)!;
            form.UserProfile = Profile(form.UserProfileId)!;
        }
        foreach (var registration in Registrations)
        {
            registration.InitiativePublish = Publish(registration.InitiativePublishId);
            registration.UserProfile = Profile(registration.UserProfileId);
            registration.StatusUi = registration.Status?.ToString();
        }
    }
}
