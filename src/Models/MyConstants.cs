/*
 * Holds string keys, each equal to its own constant name except Health_HasProblemDescription.
 */
namespace DorneRix.Models;

public class MyConstants
{
    public const string Social_Github = nameof(Social_Github);

    public const string Social_Twitter = nameof(Social_Twitter);

    public const string Social_LinkedIn = nameof(Social_LinkedIn);

    public const string Social_StackOverFlow = nameof(Social_StackOverFlow);

    public const string Social_Personal = nameof(Social_Personal);

    public const string Health_HasProblem = nameof(Health_HasProblem);

    /// <summary>
    /// Unlike its name, the value has no "Has", and as a literal it does not follow renames.
    /// </summary>
    public const string Health_HasProblemDescription = "Health_ProblemDescription";

    public const string MotherSaudiId = "MotherSaudiId";

    public const string IsSaudiMother = "IsSaudiMother";
}
