// The stand-in's routes for IOperationEvaluationsApi and IInitiativeRegisterApi.
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace Stubs;

public static class EvaluationRoutes
{
    public static void MapEvaluationRoutes(this WebApplication app, Store store)
    {
        string Name(UserProfileDto? profile) => $"{profile?.FirstName} {profile?.FatherName} {profile?.FamilyName}";

        // The person of a registration, as the holder of initiativeRegisterId evaluates them.
        InitiativeRegisterEvaluationsDto Evaluation(Guid initiativeRegisterId, Registration evaluated) => new()
        {
            InitiativeRegisterId = initiativeRegisterId,
            EvaluationFormTemplateId = store.Publish(evaluated.InitiativePublishId)?.EvaluationFormTemplateId,
            EvaluatedUserProfileId = evaluated.UserProfileId,
            EvaluatedName = Name(evaluated.UserProfile)
        };

        bool Submitted(Guid initiativeRegisterId, Guid evaluatedUserProfileId) =>
            store.Evaluations.Any(e => e.InitiativeRegisterId == initiativeRegisterId && e.EvaluatedUserProfileId == evaluatedUserProfileId);

        app.MapGet("/InitiativeRegisterEvaluations/GetInitiativeRegisterEvaluations", (Guid initiativeRegisterId) =>
        {
            var holder = store.Registration(initiativeRegisterId);
            if (holder == null)
                return Results.NotFound();
            return Results.Ok(store.Registrations
                .Where(r => r.InitiativePublishId == holder.InitiativePublishId && r.UserProfileId != holder.UserProfileId
                            && r.Status is InitiativeRegisterStatus.Accepted or InitiativeRegisterStatus.Enrolled)
                .Select(r => Evaluation(holder.Id, r)).ToList());
        });

        app.MapPost("/InitiativeRegisterEvaluations/Create", (CreateInitiativeRegisterEvaluationCommand command) =>
        {
            if (store.Registration(command.InitiativeRegisterId) == null || Submitted(command.InitiativeRegisterId, command.EvaluatedUserProfileId))
                return Results.BadRequest();
            store.Evaluations.Add(command);
            return Results.Ok();
        });

        app.MapGet("/InitiativeRegisterEvaluations/CheckAlreadySubmitted", (Guid initiativeRegisterId, Guid evaluatedUserProfileId) =>
            Submitted(initiativeRegisterId, evaluatedUserProfileId));

        app.MapGet("/InitiativeRegisterEvaluations/GetAbsentAttendances", (string? query) =>
            store.AbsentAttendances.Select(a => store.Registration(a.InitiativeRegisterId)).OfType<Registration>()
                .Where(r => Name(r.UserProfile).Contains(query ?? "", StringComparison.OrdinalIgnoreCase)
                            || r.UserProfile?.NationalId.Contains(query ?? "") == true)
                .Select(r => Evaluation(r.Id, r)).ToList());

        app.MapGet("/InitiativeRegisters/GetEnrolledUsersByBookingId", (Guid bookingId, int? page, int? pageSize) =>
            StandIn.Page(store.Registrations.Where(r => r.BookingId == bookingId).Select(r => new InitiativeRegisterEnrolledShortenDto
            {
                Id = r.Id,
                RegistrationDate = r.RegistrationDate,
                NationalId = r.UserProfile?.NationalId ?? "",
                FirstName = r.UserProfile?.FirstName ?? "",
                FamilyName = r.UserProfile?.FamilyName ?? "",
                Gender = r.UserProfile?.Gender!,
                Mobile = r.UserProfile?.Mobile!,
                StatusUi = r.StatusUi!,
                ValidCertificateCount = store.Certificates.Count(c => c.UserProfileId == r.UserProfileId
                                                                      && (c.ExpirationDate == null || c.ExpirationDate > DateTimeOffset.UtcNow)),
                UserProfileId = r.UserProfileId,
                BookingId = r.BookingId,
                BookingName = r.BookingName!,
                GradeBook = store.GradeBooks.Find(g => g.InitiativeRegisterId == r.Id)!
            }), page, pageSize));
    }
}
