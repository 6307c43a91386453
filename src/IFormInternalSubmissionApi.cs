/*
 * Declares a Refit client for the internal form submission flow: fetch a form for a user, init a
 * submission to get its Guid, start it, update answers, then submit. Each call returns an
 * IApiResponse, so error statuses come back inside the wrapper instead of being thrown, and
 * callers must check it.
 */
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using DorneRix.Commands;
using DorneRix.Models;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IFormInternalSubmissionApi
    {
        /// <summary>
        /// Refit fills {userId} and {id} from the parameters of the same name.
        /// </summary>
        [Get("/FormInternals/Get/{userId}/{id}")]
        Task<IApiResponse<FormInternalDto>> GetFormInternalById(Guid userId, Guid id);

        [Get("/FormInternals/Wait/{userId}/{id}")]
        Task<IApiResponse<FormInternalDto>> GetFormInternalByIdWait(Guid userId, Guid id);

        [Post("/FormInternals/InitFormInternalSubmission")]
        Task<IApiResponse<Guid>> InitFormInternalSubmission(InitFormInternalSubmissionCommand command);

        [Post("/FormInternals/StartFormInternalSubmission")]
        Task<IApiResponse<StartFormInternalExamDto>> StartFormInternalSubmission(StartFormInternalSubmissionCommand command);

        [Post("/FormInternals/UpdateFormInternalSubmission")]
        Task<IApiResponse<List<QuestionAnswer>>> UpdateFormInternalSubmission(UpdateFormInternalSubmissionCommand command);

        [Put("/FormInternals/SubmitFormInternalSubmission")]
        Task<IApiResponse> SubmitFormInternalSubmission(SubmitFormInternalSubmissionCommand command);
    }
}
