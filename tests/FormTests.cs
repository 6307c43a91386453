/*
 * Runs public and internal form submissions through their whole life cycle and checks that a
 * template loads with its questions. Init returns a submission id, start returns the questions and
 * any earlier answers, update merges answers, and submit closes the submission. Refusals are
 * checked as status codes: 400 for another user, an already submitted form or a closed or inactive
 * form, and 404 for a wrong category or an unassigned user.
 */
using System.Net;
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace DorneRix.Tests;

public class FormTests
{
    /// <summary>
    /// These fixed user ids are shared by both submission tests: Omar owns the public submission,
    /// Sara owns the internal one, and each is also used to check that the other is refused.
    /// </summary>
    private static readonly Guid Sara = Guid.Parse("a0000000-0000-0000-0000-000000000001");
    private static readonly Guid Omar = Guid.Parse("a0000000-0000-0000-0000-000000000002");

    /// <summary>
    /// The question id is the fixed prefix with the two given hex digits appended, so "04" and "05"
    /// give two neighbouring ids.
    /// </summary>
    private static QuestionAnswer Answer(string questionId, string answer) =>
        new() { QuestionId = Guid.Parse("71000000-0000-0000-0000-0000000000" + questionId), Answer = answer };

    [Fact]
    public async Task PublicFormBySlugInitStartUpdateSubmit()
    {
        await using var standIn = await StandInHost.StartAsync();
        var forms = standIn.AsService().Api<IFormPublicSubmissionApi>();

        // The slug lookup is scoped by category, and the same slug under ExamsForms returns 404 at
        // the end of the test.
        var form = (await forms.GetFormPublicBySlug("bootcamp-application", CategoryType.BootcampForms)).Content!;
        // UserId is set by name because the other fields of the command have defaults; the closed
        // form below is initialised without it.
        var id = (await forms.InitFormPublicSubmission(new(form.Id, UserId: Omar))).Content;
        var start = (await forms.StartFormPublicSubmission(new(Omar, form.Id, id))).Content!;
        await forms.UpdateFormPublicSubmission(new(Omar, form.Id, id, [Answer("01", "To learn"), Answer("02", "Python")]));
        // The second update resends question 02 with a new value and adds 03, and the result still
        // keeps 01 from the first update, so updates merge by question id: matching answers are
        // replaced and the others are kept.
        var held = (await forms.UpdateFormPublicSubmission(new(Omar, form.Id, id, [Answer("02", "R"), Answer("03", "2")]))).Content!;
        var again = (await forms.StartFormPublicSubmission(new(Omar, form.Id, id))).Content!;

        Assert.Equal("Bootcamp application", form.Name);
        Assert.Equal(["Python", "R"], start.Questions![1].Options);
        // The form has three questions, shown two per page.
        Assert.Equal((3, 2), (start.Total, start.QuestionPerPage));
        // A new submission has no earlier answers; starting it again after the updates returns the
        // merged answers as Previous.
        Assert.Empty(start.Previous!);
        Assert.Equal(["To learn", "R", "2"], held.Select(a => a.Answer));
        Assert.Equal(["To learn", "R", "2"], again.Previous!.Select(a => a.Answer));
        // Another user starting Omar's submission gets 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await forms.StartFormPublicSubmission(new(Sara, form.Id, id))).StatusCode);

        Assert.True((await forms.SubmitFormPublicSubmission(new(Omar, form.Id, id))).IsSuccessStatusCode);
        // Once the submission is submitted, any further update is refused with 400, even one with
        // no answers.
        Assert.Equal(HttpStatusCode.BadRequest, (await forms.UpdateFormPublicSubmission(new(Omar, form.Id, id, []))).StatusCode);
        var stored = Assert.Single((await forms.GetFormPublicById(form.Id)).Content!.FormPublicFormSubmissions);
        // The single submission attached to the public form is expected to have SubmitAt set after
        // the submit.
        Assert.NotNull(stored.FormSubmission.SubmitAt);

        var closed = (await forms.GetFormPublicBySlug("bootcamp-application-2019", CategoryType.BootcampForms)).Content!;
        // The 2019 form is expected to be closed, so initialising a submission on it returns 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await forms.InitFormPublicSubmission(new(closed.Id))).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await forms.GetFormPublicBySlug("bootcamp-application", CategoryType.ExamsForms)).StatusCode);
    }

    [Fact]
    public async Task InternalFormOfItsUserInitStartUpdateSubmit()
    {
        await using var standIn = await StandInHost.StartAsync();
        var caller = standIn.AsService();
        var forms = caller.Api<IFormInternalSubmissionApi>();
        var formId = Guid.Parse("50000000-0000-0000-0000-000000000001");

        var form = (await forms.GetFormInternalById(Sara, formId)).Content!;
        // Internal init can already carry answers; the "3" given here for question 04 is replaced
        // by "5" in the update below.
        var id = (await forms.InitFormInternalSubmission(new(formId, [Answer("04", "3")], Sara))).Content;
        await forms.StartFormInternalSubmission(new(Sara, formId, id));
        var held = (await forms.UpdateFormInternalSubmission(new(Sara, formId, id, [Answer("04", "5"), Answer("05", "Statistics")]))).Content!;
        var again = (await forms.StartFormInternalSubmission(new(Sara, formId, id))).Content!;
        // The registration, read through a second API of the same caller, is expected to list this
        // form as its only internal form.
        var registration = await caller.Api<IOperationUserApi>().GetInitiativeRegisterById(Guid.Parse("e0000000-0000-0000-0000-000000000001"));

        Assert.Equal("Mid-course survey", form.FormTemplate.Title);
        // Internal forms are fetched per user, and Omar, who is not assigned this form, gets 404.
        Assert.Equal(HttpStatusCode.NotFound, (await forms.GetFormInternalById(Omar, formId)).StatusCode);
        Assert.Equal(formId, Assert.Single(registration.Content!.InitiativeRegisterFormInternals).FormInternalId);
        Assert.Equal(["5", "Statistics"], held.Select(a => a.Answer));
        Assert.Equal(["5", "Statistics"], again.Previous!.Select(a => a.Answer));
        // Total counts the two questions of this internal form, which matches the two answers
        // held.
        Assert.Equal(2, again.Total);

        Assert.True((await forms.SubmitFormInternalSubmission(new(Sara, formId, id))).IsSuccessStatusCode);
        // A second submit of the same submission is refused with 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await forms.SubmitFormInternalSubmission(new(Sara, formId, id))).StatusCode);
        // GetFormInternalByIdWait is expected to report the submission id created above.
        Assert.Equal(id, (await forms.GetFormInternalByIdWait(Sara, formId)).Content!.FormSubmissionId);
        var inactive = Guid.Parse("50000000-0000-0000-0000-000000000002");
        // Initialising a submission on the inactive form returns 400.
        Assert.Equal(HttpStatusCode.BadRequest, (await forms.InitFormInternalSubmission(new(inactive))).StatusCode);
    }

    [Fact]
    public async Task TemplateComesWithItsQuestions()
    {
        await using var standIn = await StandInHost.StartAsync();
        var templates = standIn.AsService().Api<IFormTemplateApi>();

        var template = (await templates.GetWithQuestions(Guid.Parse("70000000-0000-0000-0000-000000000002"))).Content!;

        Assert.Equal("Mid-course survey", template.Title);
        // Questions come back in the order Slider, then CheckBox, and the slider's Steps list has
        // at least six entries, with index 5 being "Clear".
        Assert.Equal([QuestionType.Slider, QuestionType.CheckBox], template.FormTemplateQuestions!.Select(q => q.QuestionType));
        Assert.Equal("Clear", template.FormTemplateQuestions![0].QuestionOptionSlider!.Steps![5]);
        // A freshly generated Guid matches no template, so the lookup gives 404.
        Assert.Equal(HttpStatusCode.NotFound, (await templates.GetWithQuestions(Guid.NewGuid())).StatusCode);
    }
}
