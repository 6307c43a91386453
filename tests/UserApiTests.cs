/*
 * Exercises registration, meetings, certificates and statistics. The service caller acts for
 * whatever user id is passed in, while callers from AsUserAsync are scoped to their own user.
 */
using System.Net;
using System.Text;
using DorneRix.Commands;
using DorneRix.Models.Enums;

namespace DorneRix.Tests;

public class UserApiTests
{
    /// <summary>
    /// This initiative id is shared by the registration test and the statistics test.
    /// </summary>
    private static readonly Guid Cyber = Guid.Parse("c0000000-0000-0000-0000-000000000002");

    [Fact]
    public async Task RegisterListFindAndCancel()
    {
        await using var standIn = await StandInHost.StartAsync();
        var users = standIn.AsService().Api<IOperationUserApi>();
        var lina = Guid.Parse("b0000000-0000-0000-0000-000000000003");

        // Guid.Empty is passed as the last argument both here and to IsUserRegisteredInInitiative,
        // so the lookup uses the same value as the registration.
        var registered = await users.Register(new CreateInitiativeRegisterCommand(Guid.Parse("a0000000-0000-0000-0000-000000000003"), lina, Cyber, Guid.Empty));
        // The lookup returns the registration id, or Guid.Empty when there is none, as the check
        // after cancelling shows.
        var id = (await users.IsUserRegisteredInInitiative(Cyber, lina, Guid.Empty)).Content;
        // The lower-case query is expected to find the "Cyber Security Camp" registration, listed
        // with status Submitted.
        var listed = await users.GetInitiativeRegisterLights(lina, query: "cyber");
        var found = await users.GetInitiativeRegisterById(id);
        // Registering the same user for the same initiative again is refused with 400, even though
        // the first argument differs.
        var again = await users.Register(new CreateInitiativeRegisterCommand(Guid.Empty, lina, Cyber, Guid.Empty));

        Assert.True(registered.IsSuccessStatusCode);
        Assert.Equal(id, Assert.Single(listed.Content!.Data!).Id);
        Assert.Equal(InitiativeRegisterStatus.Submitted, listed.Content.Data![0].Status);
        Assert.Equal("Cyber Security Camp", found.Content!.InitiativeTitle);
        Assert.Equal(HttpStatusCode.BadRequest, again.StatusCode);

        Assert.True((await users.CancelInitiativeRegister(id)).IsSuccessStatusCode);
        Assert.Equal(Guid.Empty, (await users.IsUserRegisteredInInitiative(Cyber, lina, Guid.Empty)).Content);
        // A freshly generated Guid matches no registration and gives 404.
        Assert.Equal(HttpStatusCode.NotFound, (await users.GetInitiativeRegisterById(Guid.NewGuid())).StatusCode);
    }

    [Fact]
    public async Task MeetingsGiveTheUsersNextOneNotEnded()
    {
        await using var standIn = await StandInHost.StartAsync();

        // Each user gets their next meeting that has not ended; Omar has none, and the call
        // returns 404 rather than an empty result.
        var sara = await (await standIn.AsUserAsync("sara")).Api<IOperationUserApi>().GetMeetings();
        var omar = await (await standIn.AsUserAsync("omar")).Api<IOperationUserApi>().GetMeetings();

        Assert.Equal("First week check-in", sara.Content!.Title);
        Assert.Equal(HttpStatusCode.NotFound, omar.StatusCode);
    }

    [Fact]
    public async Task CertificatesListVerifyAndDownload()
    {
        await using var standIn = await StandInHost.StartAsync();
        var certificates = (await standIn.AsUserAsync("sara")).Api<ICertificateCheckApi>();

        // With pageSize 1, TotalCount still reports 2 while Data holds a single certificate.
        var all = await certificates.GetCertificates(pageSize: 1);
        var cloud = await certificates.GetCertificates(query: "cloud");
        // A download is looked up by national id and verification code; Size is expected to equal
        // the byte length, and the text is expected to contain the holder's name.
        var file = (await certificates.DownloadCertificate("1000000001", "PYB-1001")).Content!;

        Assert.Equal(2, all.Content!.Pagination.TotalCount);
        Assert.Single(all.Content.Data!);
        Assert.Equal("CLD-2002", Assert.Single(cloud.Content!.Data!).VerificationCode);
        Assert.True((await certificates.VerifyCertificate("1000000001", "PYB-1001")).Content);
        // A code that does not belong to this national id verifies as false and downloads as 404.
        Assert.False((await certificates.VerifyCertificate("1000000001", "NET-3003")).Content);
        Assert.Equal(file.FileStream!.Length, file.Size);
        Assert.Contains("Sara Ali Hassan", Encoding.UTF8.GetString(file.FileStream));
        Assert.Equal(HttpStatusCode.NotFound, (await certificates.DownloadCertificate("1000000001", "NET-3003")).StatusCode);
    }

    [Fact]
    public async Task StatisticsCountARegistrationAdded()
    {
        await using var standIn = await StandInHost.StartAsync();
        var caller = standIn.AsService();

        var before = (await caller.Api<IOperationStatisticsApi>().GetStatistics()).Content!;
        // Both readings come from the same caller with only this registration between them, so
        // Registers rises by exactly 1 while Certificates stays at 3.
        await caller.Api<IOperationUserApi>().Register(new CreateInitiativeRegisterCommand(
            Guid.Parse("a0000000-0000-0000-0000-000000000001"), Guid.Parse("b0000000-0000-0000-0000-000000000001"), Cyber, Guid.Empty));
        var after = (await caller.Api<IOperationStatisticsApi>().GetStatistics()).Content!;

        Assert.Equal(before.Registers + 1, after.Registers);
        Assert.Equal(3, after.Certificates);
    }
}
