/*
 * Education level shaped as a selectable option, with further option fields attached.
 */
using Newtonsoft.Json;
using DorneRix.Models.Enums;

namespace DorneRix.Models;

public class EducationLevelDto
{
    /// <summary>
    /// Newtonsoft.Json maps Id to value and Name to label, and other serializers ignore these
    /// attributes.
    /// </summary>
    [JsonProperty("value")]
    public Guid Id { get; set; }
    [JsonProperty("label")]
    public string Name { get; set; }

    /// <summary>
    /// Defaults to true, so a payload without IsActive yields an active level.
    /// </summary>
    public bool IsActive { get; set; } = true;


    public UiOption Country { get; set; }

    public UiOption College { get; set; }

    public UiOption EducationalEntity { get; set; }

    public UiOption EducationalEntityOther { get; set; }

    public UiOption Speciality { get; set; }

    public UiOption Grade { get; set; }

    public UiOption GradeOff { get; set; }

    public UiOption RegisterYear { get; set; }

    public UiOption StillStudying { get; set; }

    public UiOption GraduationYear { get; set; }

    public UiOption IsTechnicalEducation { get; set; }
}
