// The stand-in's routes for IFormPublicSubmissionApi, IFormInternalSubmissionApi and IFormTemplateApi.
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace Stubs;

public static class FormRoutes
{
    /// <summary>
    /// What the submission steps need of a public or an internal form. Owner is the user an
    /// internal form is assigned to.
    /// </summary>
    private record FormView(Guid Id, Guid TemplateId, DateTimeOffset? EndDate, bool Open, Guid? Owner, Action<Submission> Attach);

    public static void MapFormRoutes(this WebApplication app, Store store)
    {
        app.MapGet("/FormTemplates/GetWithQuestions", (Guid formTemplateId) =>
            store.Template(formTemplateId) is { } template ? Results.Ok(template) : Results.NotFound());

        FormPublic? Public(Guid id) => store.FormPublics.Find(f => f.Id == id);

        FormView? PublicView(Guid id) => Public(id) is not { } f ? null : new FormView(f.Id, f.FormTemplateId, f.FormEndDate,
            f.IsOpen && (f.FormStartDate ?? DateTimeOffset.MinValue) <= DateTimeOffset.UtcNow && (f.FormEndDate ?? DateTimeOffset.MaxValue) >= DateTimeOffset.UtcNow,
            null, s => f.FormPublicFormSubmissions.Add(new FormPublicFormSubmissionDto { FormPublicId = f.Id, FormSubmissionId = s.Id, FormSubmission = s }));

        // An internal form is found for the user it is assigned to, when a user is named.
        FormInternalDto? Internal(Guid id, Guid? userId) => store.FormInternals.Find(f => f.Id == id && (userId == null || f.UserId == userId));

        FormView? InternalView(Guid id, Guid? userId = null) => Internal(id, userId) is not { } f ? null : new FormView(f.Id, f.FormTemplateId, f.EndOn,
            f.Active && f.StartOn <= DateTimeOffset.UtcNow && (f.EndOn ?? DateTimeOffset.MaxValue) >= DateTimeOffset.UtcNow,
            f.UserId, s => (f.FormSubmissionId, f.FormSubmission) = (s.Id, s));

        IResult GetPublic(Guid id) => Public(id) is { } f ? Results.Ok<FormPublicDto>(f) : Results.NotFound();
        app.MapGet("/FormPublics/Get/{id}", GetPublic);
        app.MapGet("/FormPublics/Wait/{id}", GetPublic);

        app.MapGet("/FormPublics/GetBySlug/{slug}/{categoryType}", (string slug, CategoryType categoryType) =>
        {
            var f = store.FormPublics.Find(f => f.Slug == slug && f.CategoryType == categoryType);
            if (f == null)
                return Results.NotFound();
            var template = store.Template(f.FormTemplateId);
            return Results.Ok(new FormPublicShortenDto
            {
                Id = f.Id,
                Name = template?.Title ?? "",
                Description = template?.Description ?? "",
                FormStartDate = f.FormStartDate,
                FormEndDate = f.FormEndDate,
                IsOpen = f.IsOpen,
                Questions = template?.FormTemplateQuestions ?? new()
            });
        });

        IResult GetInternal(Guid userId, Guid id) => Internal(id, userId) is { } f ? Results.Ok(f) : Results.NotFound();
        app.MapGet("/FormInternals/Get/{userId}/{id}", GetInternal);
        app.MapGet("/FormInternals/Wait/{userId}/{id}", GetInternal);

        IResult Init(FormView? form, List<QuestionAnswer>? answers, Guid? userId)
        {
            if (form == null)
                return Results.NotFound();
            if (!form.Open)
                return Results.BadRequest();
            var submission = new Submission
            {
                Id = Guid.NewGuid(),
                FormId = form.Id,
                UserId = userId ?? form.Owner ?? Guid.Empty,
                FormTemplateId = form.TemplateId,
                Fill = new Fill { Form = answers ?? new() },
                CreatedAt = DateTimeOffset.UtcNow
            };
            store.Submissions.Add(submission);
            form.Attach(submission);
            return Results.Ok(submission.Id);
        }

        // The submission a step names: 404 when it or its form is unknown, 400 when it is of another form or user.
        IResult? Find(FormView? form, Guid userId, Guid submissionId, out Submission submission)
        {
            submission = store.Submissions.Find(s => s.Id == submissionId)!;
            if (form == null || submission == null)
                return Results.NotFound();
            return submission.FormId != form.Id || submission.UserId != userId ? Results.BadRequest() : null;
        }

        IResult Start(FormView? form, Guid userId, Guid submissionId)
        {
            if (Find(form, userId, submissionId, out var submission) is { } refused)
                return refused;
            var template = store.Template(form!.TemplateId);
            var questions = template?.FormTemplateQuestions ?? new();
            submission.StartAt ??= DateTimeOffset.UtcNow;
            return Results.Ok(new StartFormPublicExamDto
            {
                Previous = submission.Fill.Form,
                Questions = questions.Select(q => new QuestionAnswer
                {
                    QuestionId = q.Id,
                    Question = q.Question,
                    Options = (q.QuestionOptionSingleChoice?.Options ?? q.QuestionOptionMultipleChoice?.Options)?.ToList()
                }).ToList(),
                Total = questions.Count,
                QuestionPerPage = template?.QuestionPerPage ?? 0,
                EndDate = form.EndDate
            });
        }

        IResult Update(FormView? form, Guid userId, Guid submissionId, List<QuestionAnswer> fill)
        {
            if (Find(form, userId, submissionId, out var submission) is { } refused)
                return refused;
            if (submission.SubmitAt != null)
                return Results.BadRequest();
            var answers = submission.Fill.Form!;
            foreach (var answer in fill)
            {
                var index = answers.FindIndex(a => a.QuestionId == answer.QuestionId);
                if (index < 0)
                    answers.Add(answer);
                else
                    answers[index] = answer;
            }
            return Results.Ok(answers);
        }

        IResult Submit(FormView? form, Guid userId, Guid submissionId)
        {
            if (Find(form, userId, submissionId, out var submission) is { } refused)
                return refused;
            if (submission.SubmitAt != null)
                return Results.BadRequest();
            submission.SubmitAt = DateTimeOffset.UtcNow;
            return Results.Ok();
        }

        app.MapPost("/FormPublics/InitFormPublicSubmission", (InitFormPublicSubmissionCommand c) =>
            Init(PublicView(c.FormPublicId), c.Form, c.UserId));
        app.MapPost("/FormPublics/StartFormPublicSubmission", (StartFormPublicSubmissionCommand c) =>
            Start(PublicView(c.FormPublicId), c.UserId, c.FormSubmissionId));
        app.MapPost("/FormPublics/UpdateFormPublicSubmission", (UpdateFormPublicSubmissionCommand c) =>
            Update(PublicView(c.FormPublicId), c.UserId, c.FormSubmissionId, c.Fill));
        app.MapPut("/FormPublics/SubmitFormPublicSubmission", (SubmitFormPublicSubmissionCommand c) =>
            Submit(PublicView(c.FormPublicId), c.UserId, c.FormSubmissionId));

        app.MapPost("/FormInternals/InitFormInternalSubmission", (InitFormInternalSubmissionCommand c) =>
            Init(InternalView(c.FormInternalId, c.UserId), c.Form, c.UserId));
        app.MapPost("/FormInternals/StartFormInternalSubmission", (StartFormInternalSubmissionCommand c) =>
            Start(InternalView(c.FormInternalId), c.UserId, c.FormSubmissionId));
        app.MapPost("/FormInternals/UpdateFormInternalSubmission", (UpdateFormInternalSubmissionCommand c) =>
            Update(InternalView(c.FormInternalId), c.UserId, c.FormSubmissionId, c.Fill));
        app.MapPut("/FormInternals/SubmitFormInternalSubmission", (SubmitFormInternalSubmissionCommand c) =>
            Submit(InternalView(c.FormInternalId), c.UserId, c.FormSubmissionId));
    }
}
