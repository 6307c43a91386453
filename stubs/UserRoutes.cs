// The stand-in's routes for IOperationUserApi, ICertificateCheckApi and IOperationStatisticsApi.
using System.Text;
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace Stubs;

public static class UserRoutes
{
    public static void MapUserRoutes(this WebApplication app, Store store)
    {
        // The registrations of userProfileId, else of the token's user, whose publish title holds query.
        IEnumerable<Registration> Select(HttpContext context, Guid? userProfileId, string? query) =>
            store.Registrations.Where(r => userProfileId != null ? r.UserProfileId == userProfileId : r.UserId == StandIn.UserOf(context))
                .Where(r => query == null || r.InitiativePublish?.Title?.Contains(query, StringComparison.OrdinalIgnoreCase) == true);

        app.MapGet("/User/GetInitiativeRegisters", (HttpContext context, Guid? userProfileId, int? page, int? pageSize, string? query) =>
            StandIn.Page<InitiativeRegisterDto>(Select(context, userProfileId, query), page, pageSize));

        app.MapGet("/User/GetInitiativeRegisterLights", (HttpContext context, Guid? userProfileId, int? page, int? pageSize, string? query) =>
            StandIn.Page(Select(context, userProfileId, query).Select(r => new UserInitiativeRegisterUiDto
            {
                Id = r.Id,
                InitiativePublishId = r.InitiativePublishId,
                InitiativeId = r.InitiativePublish?.InitiativeId ?? Guid.Empty,
                Title = r.InitiativePublish?.Title ?? "",
                Description = r.InitiativePublish?.Description ?? "",
                Slug = r.InitiativePublish?.Slug,
                StartDate = r.InitiativePublish?.StartDate,
                EndDate = r.InitiativePublish?.EndDate,
                InitiativeAttendType = r.InitiativePublish?.InitiativeAttendType ?? default,
                LocationId = r.InitiativePublish?.LocationId,
                InitiativeAttendeeType = r.InitiativePublish?.InitiativeAttendeeType ?? InitiativeAttendeeType.All,
                UserId = r.UserId,
                UserProfileId = r.UserProfileId,
                FirstName = r.UserProfile?.FirstName ?? "",
                FatherName = r.UserProfile?.FatherName ?? "",
                FamilyName = r.UserProfile?.FamilyName ?? "",
                FirstNameEn = r.UserProfile?.FirstNameEn ?? "",
                FatherNameEn = r.UserProfile?.FatherNameEn ?? "",
                FamilyNameEn = r.UserProfile?.FamilyNameEn ?? "",
                Gender = r.UserProfile?.Gender,
                Birthdate = r.UserProfile?.Birthdate,
                Status = r.Status,
                RegistrationDate = r.RegistrationDate,
                StatusUi = r.StatusUi
            }), page, pageSize));

        app.MapGet("/User/GetInitiativeRegisterById/{id}", (Guid id) =>
        {
            var r = store.Registration(id);
            if (r == null)
                return Results.NotFound();
            return Results.Ok(new RegisteredUsersPortalDetailsDto
            {
                Id = r.Id,
                RegistrationDate = r.RegistrationDate,
                StatusUi = r.StatusUi,
                InitiativeTitle = r.InitiativePublish?.Title ?? "",
                InitiativeDescription = r.InitiativePublish?.Description ?? "",
                InitiativeStartDate = r.InitiativePublish?.StartDate ?? default,
                InitiativeEndDate = r.InitiativePublish?.EndDate ?? default,
                InitiativeRegisterFormInternals = store.FormInternals
                    .Where(f => r.InitiativeRegisterFormInternals.Any(j => j.FormInternalId == f.Id))
                    .Select(f => new InitiativeRegisterFormInternalPortalDetailsDto
                    {
                        FormInternalId = f.Id, FormInternalStartOn = f.StartOn, FormInternalEndOn = f.EndOn ?? default
                    }).ToList()
            });
        });

        app.MapGet("/User/IsUserRegisteredInInitiative/{userProfileId}/{initiativePublishId}/{initiativeCategoryId}",
            (Guid userProfileId, Guid initiativePublishId) =>
                store.LiveRegistration(userProfileId, initiativePublishId)?.Id ?? Guid.Empty);

        app.MapPost("/User/Register", (CreateInitiativeRegisterCommand command) =>
        {
            var publish = store.Publish(command.InitiativePublishId);
            if (publish == null || store.LiveRegistration(command.UserProfileId, publish.Id) != null)
                return Results.BadRequest();
            var submission = command.Fill == null ? null : new FormSubmissionDto
            {
                Id = Guid.NewGuid(),
                FormTemplateId = command.FormTemplateId ?? Guid.Empty,
                Fill = new Fill { Form = command.Fill },
                CreatedAt = DateTimeOffset.UtcNow
            };
            var registration = new Registration
            {
                Id = Guid.NewGuid(),
                InitiativePublishId = publish.Id,
                InitiativePublish = publish,
                FormSubmissionId = submission?.Id,
                FormSubmission = submission,
                UserId = command.UserId,
                UserProfileId = command.UserProfileId,
                UserProfile = store.Profile(command.UserProfileId),
                RegistrationDate = DateTimeOffset.UtcNow,
                Status = InitiativeRegisterStatus.Submitted,
                StatusUi = nameof(InitiativeRegisterStatus.Submitted)
            };
            store.Registrations.Add(registration);
            return Results.Ok(registration.Id);
        });

        app.MapGet("/User/GetMeetings", (HttpContext context) =>
        {
            var meeting = store.Meetings
                .Where(m => m.AssignedUserId == StandIn.UserOf(context) && (m.EndDate ?? m.StartDate) > DateTimeOffset.UtcNow)
                .OrderBy(m => m.StartDate)
                .FirstOrDefault();
            return meeting == null ? Results.NotFound() : Results.Ok(meeting);
        });

        app.MapPut("/User/CancelInitiativeRegister/{initiativeRegisterId}", (Guid initiativeRegisterId) =>
        {
            var r = store.Registration(initiativeRegisterId);
            if (r == null)
                return Results.NotFound();
            r.Status = InitiativeRegisterStatus.Cancelled;
            r.StatusUi = nameof(InitiativeRegisterStatus.Cancelled);
            return Results.Ok();
        });

        app.MapGet("/User/GetCertificates", (HttpContext context, int? page, int? pageSize, string? query) =>
            StandIn.Page(store.Certificates.Where(c => c.UserId == StandIn.UserOf(context)
                                                       && (query == null || c.CertificateName.Contains(query, StringComparison.OrdinalIgnoreCase))),
                page, pageSize));

        CertificateDto? Certificate(string nationalId, string verificationCode) =>
            store.Certificates.Find(c => c.NationalId == nationalId && c.VerificationCode == verificationCode);

        app.MapGet("/Public/VerifyCertificate/{nationalId}/{verificationCode}", (string nationalId, string verificationCode) =>
            Certificate(nationalId, verificationCode) != null);

        app.MapGet("/Public/DownloadCertificate/{nationalId}/{verificationCode}", (string nationalId, string verificationCode) =>
        {
            var c = Certificate(nationalId, verificationCode);
            if (c == null)
                return Results.NotFound();
            var document = Encoding.UTF8.GetBytes(
                $"Certificate: {c.CertificateName}\nHolder: {c.FullName} ({c.NationalId})\nIssued: {c.IssueDate:yyyy-MM-dd}\nVerification code: {c.VerificationCode}\n");
            return Results.Ok(new GetFileStorageResponse
            {
                FileName = $"certificate-{c.VerificationCode}.txt",
                FileType = "text/plain",
                Size = document.Length,
                FileStream = document
            });
        });

        app.MapGet("/Statistics/Get", () => new DashboardDto
        {
            Users = store.Users.Count,
            Registers = store.Registrations.Count,
            InitiativePublishes = store.InitiativePublishes.Count,
            Certificates = store.Certificates.Count
        });
    }
}
