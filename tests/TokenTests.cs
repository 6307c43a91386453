/*
 * Checks how the two registration overloads authenticate: the settings overload uses a cached
 * client token, and the url overload sends the token held in the signed-in user's cookie.
 */
namespace DorneRix.Tests;

public class TokenTests
{
    [Fact]
    public async Task SettingsOverloadAsksForOneClientTokenAndCachesIt()
    {
        await using var standIn = await StandInHost.StartAsync();
        var statistics = standIn.AsService().Api<IOperationStatisticsApi>();

        var first = await statistics.GetStatistics();
        var second = await statistics.GetStatistics();

        Assert.Equal(3, first.Content!.Users);
        Assert.True(second.IsSuccessStatusCode);
        // Two calls leading to exactly one issued token, with no user id on it, show that the
        // client token is reused rather than requested again.
        var issued = Assert.Single(standIn.Store.Tokens);
        Assert.Null(issued.Value.UserId);

        var refused = await standIn.AsService("wrong-secret").Api<IOperationStatisticsApi>().GetStatistics();
        // A wrong secret does not throw; the failure comes back in Error, wrapping an
        // HttpRequestException, and Content is null.
        Assert.IsType<HttpRequestException>(refused.Error!.InnerException);
        Assert.Null(refused.Content);
    }

    [Fact]
    public async Task UrlOverloadSendsTheSignedInUsersToken()
    {
        await using var standIn = await StandInHost.StartAsync();
        var users = (await standIn.AsUserAsync("omar")).Api<IOperationUserApi>();

        var registers = await users.GetInitiativeRegisters();

        // Only the signed-in user's registrations come back: both have FirstName "Omar".
        Assert.Equal(2, registers.Content!.Pagination.TotalCount);
        Assert.All(registers.Content.Data!, r => Assert.Equal("Omar", r.UserProfile!.FirstName));
    }
}
