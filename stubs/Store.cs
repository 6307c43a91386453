// The stand-in's in-memory store: what data.json holds, and what calls write. It uses the library's
// own models, with a few fields of the back end's that the library does not carry.
using System.Collections.Concurrent;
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

public class Registration : InitiativeRegisterDto
{
    public Guid? BookingId { get; set; }
    public string? BookingName { get; set; }
}

public class Store
{
    public List<Client> Clients { get; set; } = new();
    public List<StubUser> Users { get; set; } = new();
    public List<InitiativePublishDto> InitiativePublishes { get; set; } = new();
    public List<Registration> Registrations { get; set; } = new();
    public List<OperationTaskStudentDto> Meetings { get; set; } = new();
    public List<CertificateDto> Certificates { get; set; } = new();

    public ConcurrentDictionary<string, IssuedToken> Tokens { get; } = new();

    public InitiativePublishDto? Publish(Guid id) => InitiativePublishes.Find(p => p.Id == id);

    public StubUser? Profile(Guid userProfileId) => Users.Find(u => u.Id == userProfileId);

    /// <summary>
    /// Fills each registration's publish and profile from their ids.
    /// </summary>
    public void Link()
    {
        foreach (var registration in Registrations)
        {
            registration.InitiativePublish = Publish(registration.InitiativePublishId);
            registration.UserProfile = Profile(registration.UserProfileId);
            registration.StatusUi = registration.Status?.ToString();
        }
    }
}
