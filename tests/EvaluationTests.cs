/*
 * Checks the evaluation and enrolment endpoints of the library against a StandInHost started for
 * each test. Calls go through the caller returned by AsService. Each test starts its own host, so
 * a change made in one test, such as a created evaluation, is not seen by another.
 */
using System.Net;
using DorneRix.Commands;

namespace DorneRix.Tests;

public class EvaluationTests
{
    [Fact]
    public async Task EvaluateTheOthersOfThePublishOnce()
    {
        // The await using disposes the host when the test ends.
        await using var standIn = await StandInHost.StartAsync();
        var evaluations = standIn.AsService().Api<IOperationEvaluationsApi>();
        var sara = Guid.Parse("e0000000-0000-0000-0000-000000000001");

        var others = (await evaluations.GetInitiativeRegisterEvaluations(sara)).Content!;
        var omar = others[0];
        // The flag is read before Create, so the later check shows that this submission is what
        // turns it true.
        var before = (await evaluations.CheckAlreadySubmitted(sara, omar.EvaluatedUserProfileId)).Content;
        // The template id comes from the listed evaluation itself, and the answers map one
        // question id to the string "5".
        var command = new CreateInitiativeRegisterEvaluationCommand(omar.EvaluatedUserProfileId, sara, omar.EvaluationFormTemplateId!.Value,
            new() { [Guid.Parse("71000000-0000-0000-0000-000000000006")] = "5" });
        var created = await evaluations.Create(command);

        Assert.Equal(["Omar Saad Nasser", "Lina Fahad Qasim"], others.Select(o => o.EvaluatedName));
        Assert.Equal(Guid.Parse("70000000-0000-0000-0000-000000000003"), omar.EvaluationFormTemplateId);
        Assert.False(before);
        Assert.True(created.IsSuccessStatusCode);
        Assert.True((await evaluations.CheckAlreadySubmitted(sara, omar.EvaluatedUserProfileId)).Content);
        // Sending the identical command a second time is expected to return 400, so a repeat
        // evaluation of the same pair is refused.
        Assert.Equal(HttpStatusCode.BadRequest, (await evaluations.Create(command)).StatusCode);
    }

    [Fact]
    public async Task AbsentAttendancesMatchNameOrNationalId()
    {
        await using var standIn = await StandInHost.StartAsync();
        var evaluations = standIn.AsService().Api<IOperationEvaluationsApi>();

        // One search term matches either a name or a national id; the lower-case name is expected
        // to find one entry, and a term matching nothing gives an empty list rather than an error.
        var byName = (await evaluations.GetAbsentAttendances("lina")).Content!;
        var byNationalId = (await evaluations.GetAbsentAttendances("1000000002")).Content!;
        var none = (await evaluations.GetAbsentAttendances("nobody")).Content!;

        Assert.Equal(Guid.Parse("e0000000-0000-0000-0000-000000000003"), Assert.Single(byName).InitiativeRegisterId);
        Assert.Equal("Omar Saad Nasser", Assert.Single(byNationalId).EvaluatedName);
        Assert.Empty(none);
    }

    [Fact]
    public async Task EnrolledUsersByBookingArePaged()
    {
        await using var standIn = await StandInHost.StartAsync();
        var registers = standIn.AsService().Api<IInitiativeRegisterApi>();
        var booking = Guid.Parse("f0000000-0000-0000-0000-000000000001");

        // Pages are 1-based: with a page size of 2 and three enrolled users, page 1 holds two
        // users, page 2 holds the remaining one, and TotalCount reports 3.
        var first = (await registers.GetEnrolledUsersByBookingId(booking, 1, 2)).Content!;
        var second = (await registers.GetEnrolledUsersByBookingId(booking, 2, 2)).Content!;

        Assert.Equal((1, 2, 3), (first.Pagination.Page, first.Pagination.PageSize, first.Pagination.TotalCount));
        Assert.Equal(["Sara", "Omar"], first.Data!.Select(e => e.FirstName));
        // Per-user extras such as the certificate count, grade book and booking name are expected
        // to be filled in on each paged item.
        Assert.Equal(1, first.Data![0].ValidCertificateCount);
        Assert.Equal(81.5, first.Data[1].GradeBook.TotalGrade);
        Assert.Equal("Morning group", first.Data[1].BookingName);
        Assert.Equal("Lina", Assert.Single(second.Data!).FirstName);
    }
}
