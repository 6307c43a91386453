/*
 * Tests computed properties of the profile DTOs without starting a host: extra values are read by
 * key, and one rule decides whether a profile is a minor.
 */
using DorneRix.Models;

namespace DorneRix.Tests;

public class ModelRuleTests
{
    [Fact]
    public void LightProfileReadsExtraByExactKeyAndOnlyTrueIsTrue()
    {
        var profile = new UserProfileLightDto
        {
            Extra =
            [
                new() { Key = "social_github", Value = "lower" },
                new() { Key = "Social_Github", Value = "first" },
                new() { Key = "Social_Github", Value = "second" },
                new() { Key = "Health_HasProblem", Value = "True" },
                new() { Key = "IsSaudiMother", Value = "true" }
            ]
        };

        // The key lookup is case-sensitive and the first duplicate wins, so "social_github" is
        // skipped, and of the two "Social_Github" entries "first" is returned.
        Assert.Equal("first", profile.Social_Github);
        // "True" reads as false while "true" reads as true, so only the lower-case text counts as
        // true.
        Assert.False(profile.Health_HasProblem);
        Assert.True(profile.IsSaudiMother);
        Assert.Null(profile.Social_Twitter);

        var bare = new UserProfileLightDto();
        Assert.Null(bare.Social_Github);
        Assert.False(bare.IsSaudiMother);
    }

    [Fact]
    public void IsMinorCountsTheFullAge()
    {
        var eighteenYearsAgo = DateOnly.FromDateTime(DateTime.Today).AddYears(-18);

        // A birthdate one day less than 18 years ago still counts as a minor, exactly 18 years ago
        // does not, and a missing birthdate counts as not a minor.
        Assert.True(new UserProfileDto { Birthdate = eighteenYearsAgo.AddDays(1) }.IsMinor);
        Assert.False(new UserProfileDto { Birthdate = eighteenYearsAgo }.IsMinor);
        Assert.False(new UserProfileDto().IsMinor);
    }
}
