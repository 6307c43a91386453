/*
 * Plain data carriers for a user's identity links, initiative registrations and profile, each
 * foreign id kept beside an optional navigation object of the matching DTO. UserProfileDto is the
 * full profile: its component lists start empty and IsMinor is worked out from Birthdate on every
 * read. UserProfileLightDto keeps social, health and mother fields inside the Extra key/value list
 * and exposes them only through read-only getters. Component DTOs point back to their owner
 * through UserProfileId and a nullable UserProfile reference, so a graph with both directions set
 * contains cycles.
 */
using DorneRix.Models.Enums;

namespace DorneRix.Models;
/// <summary>
/// Links one user to one container and one application; each navigation object starts as a new
/// empty instance, so it is non-null after construction, and UserId is a string here while
/// IdsApplicationId is a long.
/// </summary>
public class UserIdentitySelectedContainerDto
{
    public string UserId { get; set; } = "";
    public UserIdentityDto User { get; set; } = new();

    public Guid IdsContainerId { get; set; }
    public IdsContainerDto IdsContainer { get; set; } = new();

    public long IdsApplicationId { get; set; }
    public IdsApplicationDto IdsApplication { get; set; } = new();
}

public class UserIdentityUserClaimDto
{
    public string? Id { get; set; }
    public string? UserId { get; set; }
    public string? ClaimType { get; set; }
    public string? ClaimValue { get; set; }
}
public class UserIdentityUserRoleDto
{
    public string? UserId { get; set; }
    public string? RoleId { get; set; }
}

/// <summary>
/// Flattened registration row in which display texts such as Location or InitiativeCategory are
/// carried next to their ids rather than looked up, so whoever maps it must fill both.
/// </summary>
public class UserInitiativeRegisterUiDto
{
    public Guid Id { get; set; }

    public Guid InitiativePublishId { get; set; }

    public Guid InitiativeId { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string? Slug { get; set; }
    public DateTimeOffset? StartDate { get; set; }
    public DateTimeOffset? EndDate { get; set; }

    public InitiativeAttendType InitiativeAttendType { get; set; }

    public Guid? LocationId { get; set; }
    public string? Location { get; set; }

    public string? StreamThumbnail { get; set; }
    public string? StreamBroadcastUrl { get; set; }

    /// <summary>
    /// A mapper that leaves this unset yields All.
    /// </summary>
    public InitiativeAttendeeType InitiativeAttendeeType { get; set; } = InitiativeAttendeeType.All;
    public Guid InitiativeCategoryId { get; set; }
    public string? InitiativeCategory { get; set; }

    public Guid? InitiativeAgeId { get; set; }
    public string? InitiativeAge { get; set; }

    public Guid? InitiativeTypeId { get; set; }
    public string? InitiativeType { get; set; }

    public InitiativeLevel? InitiativeLevel { get; set; }

    public Guid UserId { get; set; }

    public Guid UserProfileId { get; set; }

    public string FirstName { get; set; } = "";
    public string FatherName { get; set; } = "";
    public string FamilyName { get; set; } = "";

    public string FirstNameEn { get; set; } = "";
    public string FatherNameEn { get; set; } = "";
    public string FamilyNameEn { get; set; } = "";
    public string? Gender { get; set; }
    public DateOnly? Birthdate { get; set; }

    public InitiativeRegisterStatus? Status { get; set; }

    public DateTimeOffset RegistrationDate { get; set; }

    /// <summary>
    /// Nothing in this class derives it from Status, so the two can disagree if only one is
    /// updated.
    /// </summary>
    public string? StatusUi { get; set; }
}

/// <summary>
/// Full profile view with a string UserId; every reference to lookup data is nullable and can be
/// absent even when its id is set.
/// </summary>
public class UserProfileDto
{
    public Guid Id { get; set; }

    public string UserId { get; set; } = "";
    public UserIdentityDto User { get; set; } = new();

    public string FirstName { get; set; } = "";
    public string FatherName { get; set; } = "";
    public string FamilyName { get; set; } = "";

    public string FirstNameEn { get; set; } = "";
    public string FatherNameEn { get; set; } = "";
    public string FamilyNameEn { get; set; } = "";

    public string NationalId { get; set; } = "";
    public string? Gender { get; set; }
    public DateOnly? Birthdate { get; set; }

    /// <summary>
    /// Computed on each read from the local clock through DateTime.Today, so the same profile can
    /// change from minor to adult between two reads.
    /// </summary>
    public bool IsMinor
    {
        get
        {
            if (Birthdate is null)
                return false;

            // The full age counts: a birthday not reached yet this year takes one year off, so a
            // person born in December 2008 is still 17, a minor, in January 2026. When Birthdate
            // is null the profile is treated as an adult.
            var today = DateOnly.FromDateTime(DateTime.Today);
            var age = today.Year - Birthdate.Value.Year;
            // today.AddYears(-age) is today's date moved back to the birth year; a birth date
            // later than it means this year's birthday is still ahead, and in a non-leap year a
            // leap-day birthday counts as reached only on the following day.
            if (Birthdate.Value > today.AddYears(-age))
                age--;
            // On the 18th birthday itself age is 18 and the result is false.
            return age < 18;
        }
    }

    public Guid? NationalityId { get; set; }
    public NationalityDto? Nationality { get; set; }

    public Guid? CityId { get; set; }
    public CityDto? City { get; set; }

    public Guid? RegionId { get; set; }
    public RegionDto? Region { get; set; }

    public Guid? CountryId { get; set; }
    public CountryDto? Country { get; set; }

    public Guid? RelationTypeId { get; set; }
    public RelationTypeDto? RelationType { get; set; }

    public Guid? UserProfileGuardianId { get; set; }
    public UserProfileGuardianDto? UserProfileGuardian { get; set; }

    public string? UserGuardianId { get; set; }
    public UserIdentityDto? UserGuardian { get; set; }

    public string? Avatar { get; set; }
    public string? Mobile { get; set; }

    public bool IsPublic { get; set; }
    public bool IsActive { get; set; }

    public string? Social_Github { get; set; }
    public string? Social_Twitter { get; set; }
    public string? Social_LinkedIn { get; set; }
    public string? Social_StackOverFlow { get; set; }
    public string? Social_Personal { get; set; }

    public string[]? Social_ExtraMobile { get; set; }

    /// <summary>
    /// Nullable flags that start as false, so null appears only when assigned explicitly and
    /// readers must handle three states.
    /// </summary>
    public bool? IsSaudiMother { get; set; } = false;
    public string? MotherSaudiId { get; set; }

    public string? Health_ProblemDescription { get; set; }
    public bool? Health_HasProblem { get; set; } = false;

    /// <summary>
    /// Kept beside the typed Social_ and Health_ properties; this class does not copy between them,
    /// unlike UserProfileLightDto, which reads those fields from Extra alone.
    /// </summary>
    public List<KeyValueDictionary>? Extra { get; set; }

    /// <summary>
    /// Component lists start empty, not null, so callers can add or enumerate without a null check
    /// unless one is assigned null.
    /// </summary>
    public List<UserProfileEducationDto> UserProfileEducations { get; set; } = new();
    public List<UserProfileExperienceDto> UserProfileExperiences { get; set; } = new();
    public List<UserProfileLanguageDto> UserProfileLanguages { get; set; } = new();
    public List<UserProfileTrainingDto> UserProfileTrainings { get; set; } = new();
    public List<UserProfileProgrammingSkillDto> UserProfileProgrammingSkills { get; set; } = new();
    public List<UserProfileProjectDto> UserProfileProjects { get; set; } = new();

    public ProfileStatusDto? ProfileStatus { get; set; }
}

// Components
public class UserProfileEducationDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// Setting this reference while the profile also lists this item in its collection creates a
    /// cycle.
    /// </summary>
    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    public Guid? EducationLevelId { get; set; }
    public EducationLevelDto? EducationLevel { get; set; }

    public Guid? CountryId { get; set; }
    public CountryDto? Country { get; set; }

    public Guid? EducationalEntityId { get; set; }
    public EducationalEntityDto? EducationalEntity { get; set; }

    /// <summary>
    /// education entity if not exists and user provider add manually
    /// </summary>
    public string? EducationalEntityOther { get; set; }

    public string? College { get; set; }
    public string? Speciality { get; set; }

    public decimal Grade { get; set; }

    public decimal GradeOff { get; set; }

    public int RegisterYear { get; set; }

    public bool StillStudying { get; set; }

    public int? GraduationYear { get; set; }

    public bool IsTechnicalEducation { get; set; }
}

public class UserProfileExperienceDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    /// <summary>
    /// The null! initialisers only silence the nullable warning: a new instance holds null in
    /// Employer and JobTitle until they are assigned.
    /// </summary>
    public string Employer { get; set; } = null!;
    public string JobTitle { get; set; } = null!;

    public bool InsideKingdom { get; set; }
    public bool IsGovernance { get; set; }
    public Guid JobLocationId { get; set; }
    public JobLocationDto? JobLocation { get; set; }

    public DateOnly StartDate { get; set; }

    /// <summary>
    /// StillWorking is nullable and independent of EndDate, so any of its three states can appear
    /// with or without an end date.
    /// </summary>
    public bool? StillWorking { get; set; }

    public DateOnly? EndDate { get; set; }

    public string? JobDescription { get; set; }
}

/// <summary>
/// Guardian details are tied to the profile by UserProfileId alone, with no back reference object,
/// so no cycle forms through this class.
/// </summary>
public class UserProfileGuardianDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }

    public string? FirstName { get; set; }

    public string? FatherName { get; set; }
    public string? FamilyName { get; set; }

    public string? NationalId { get; set; }

    public string? EmailAddress { get; set; }

    public string? Mobile1 { get; set; }

    public string? Mobile2 { get; set; }
    public Guid? RelationTypeId { get; set; }
    public RelationTypeDto? RelationType { get; set; }

    /// <summary>
    /// Plain Guids, so an unset nationality or country reads as Guid.Empty, whereas CityId and
    /// RelationTypeId can be null.
    /// </summary>
    public Guid NationalityId { get; set; }
    public NationalityDto? Nationality { get; set; }

    public Guid CountryId { get; set; }
    public CountryDto? Country { get; set; }

    public Guid? CityId { get; set; }
    public CityDto? City { get; set; }
}
public class UserProfileLanguageDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    public Guid LanguageId { get; set; }
    public LanguageDto? Language { get; set; }

    public Guid LanguageLevelId { get; set; }
    public LanguageLevelDto? LanguageLevel { get; set; }
}

/// <summary>
/// Compact profile view in which UserId and UserGuardianId are Guids while UserProfileDto uses
/// strings, and ProfileStatus always starts as a new instance.
/// </summary>
public class UserProfileLightDto
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }
    public UserIdentityDto User { get; set; } = new();

    public string FirstName { get; set; } = "";

    public string FatherName { get; set; } = "";

    public string FamilyName { get; set; } = "";

    public string FirstNameEn { get; set; } = "";

    public string FatherNameEn { get; set; } = "";

    public string FamilyNameEn { get; set; } = "";

    public string NationalId { get; set; } = "";
    public string? Gender { get; set; }
    public DateOnly? Birthdate { get; set; }

    public Guid? NationalityId { get; set; }

    public Guid? CityId { get; set; }

    public Guid? RegionId { get; set; }

    public Guid? CountryId { get; set; }

    /// <summary>
    /// Starts as an empty string, not null, unlike the nullable Avatar of the full profile.
    /// </summary>
    public string Avatar { get; set; } = "";

    public Guid? UserProfileGuardianId { get; set; }
    public Guid? RelationTypeId { get; set; }
    public string? Mobile { get; set; }
    public string? EmergencyMobile { get; set; }

    public bool IsPublic { get; set; }
    public bool IsActive { get; set; }

    public Guid? UserGuardianId { get; set; }
    public UserIdentityDto? UserGuardian { get; set; }

    /// <summary>
    /// Each getter scans Extra twice, with Any and then FirstOrDefault, and returns the Value of
    /// the first entry whose Key matches by ordinal, case-sensitive comparison, or null when Extra
    /// is null or lacks the key; with two Social_Github entries valued a and b, the result is a.
    /// </summary>
    public string? Social_Github => Extra?.Any(s => s.Key == "Social_Github") == true ? Extra?.FirstOrDefault(s => s.Key == "Social_Github")?.Value : null;
    public string? Social_Twitter => Extra?.Any(s => s.Key == "Social_Twitter") == true ? Extra?.FirstOrDefault(s => s.Key == "Social_Twitter")?.Value : null;
    public string? Social_LinkedIn => Extra?.Any(s => s.Key == "Social_LinkedIn") == true ? Extra?.FirstOrDefault(s => s.Key == "Social_LinkedIn")?.Value : null;
    public string? Social_StackOverFlow => Extra?.Any(s => s.Key == "Social_StackOverFlow") == true ? Extra?.FirstOrDefault(s => s.Key == "Social_StackOverFlow")?.Value : null;
    public string? Social_Personal => Extra?.Any(s => s.Key == "Social_Personal") == true ? Extra?.FirstOrDefault(s => s.Key == "Social_Personal")?.Value : null;

    /// <summary>
    /// True only when the first matching Value is exactly the lowercase string true; True, 1, a
    /// null Value, a missing key or a null Extra all give false.
    /// </summary>
    public bool Health_HasProblem => Extra?.Any(s => s.Key == "Health_HasProblem") == true ? Extra?.FirstOrDefault(s => s.Key == "Health_HasProblem")?.Value == "true" : false;

    /// <summary>
    /// Same exact lowercase match as Health_HasProblem, so these flags are plain bools here, not
    /// the three-state bool? of the full profile.
    /// </summary>
    public bool IsSaudiMother => Extra?.Any(s => s.Key == "IsSaudiMother") == true ? Extra?.FirstOrDefault(s => s.Key == "IsSaudiMother")?.Value == "true" : false;
    public string? MotherSaudiId => Extra?.Any(s => s.Key == "MotherSaudiId") == true ? Extra?.FirstOrDefault(s => s.Key == "MotherSaudiId")?.Value : null;

    public string? Health_ProblemDescription => Extra?.Any(s => s.Key == "Health_ProblemDescription") == true ? Extra?.FirstOrDefault(s => s.Key == "Health_ProblemDescription")?.Value : null;

    /// <summary>
    /// Sole source for the getters above, which have no setters, so changing one of those values
    /// means editing or replacing this list.
    /// </summary>
    public List<KeyValueDictionary>? Extra { get; set; }

    public DateTimeOffset CreatedAt { get; set; }

    public ProfileStatusDto ProfileStatus { get; set; } = new();
}


public class UserProfileProgrammingSkillDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    public Guid TechnicalId { get; set; }
    public TechnicalDto? Technical { get; set; }

    public int Years { get; set; } = 0;

    public Guid TechnicalLevelId { get; set; }
    public TechnicalLevelDto? TechnicalLevel { get; set; }
}

public class UserProfileProjectDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    /// <summary>
    /// ProjectName, Sector and ProjectTechnical use null!, so they are null on a new instance until
    /// assigned.
    /// </summary>
    public string ProjectName { get; set; } = null!;

    public bool IsPrivate { get; set; }

    public string Sector { get; set; } = null!;

    public Guid ProjectTypeId { get; set; }
    public ProjectTypeDto? ProjectType { get; set; }

    public int TeamMembersCount { get; set; }

    public string? ProjectUrl { get; set; }

    public string ProjectTechnical { get; set; } = null!;

    public string? ProjectDescription { get; set; }
}

public class UserProfileTrainingDto
{
    public Guid Id { get; set; }

    public Guid UserProfileId { get; set; }
    public UserProfileDto? UserProfile { get; set; }

    /// <summary>
    /// Name and Trainer are null on a new instance despite their non-nullable types, because of the
    /// null! initialisers.
    /// </summary>
    public string Name { get; set; } = null!;
    public string Trainer { get; set; } = null!;

    public DateOnly StartDate { get; set; }

    public DateOnly? EndDate { get; set; }
}
