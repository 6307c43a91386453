namespace DorneRix.Models;

/// <summary>
/// The identity user; Id is a string, as UserProfileDto.UserId is.
/// </summary>
public class UserIdentityDto
{
    public string Id { get; set; }

    public string UserName { get; set; }
}
