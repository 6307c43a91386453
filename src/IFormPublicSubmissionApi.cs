/*
 * Declares a Refit client for public form submissions that follows the internal flow without a
 * user id: look up a form by id or slug, init a submission for its Guid, start it, update answers,
 * then submit. Every method returns an IApiResponse wrapper, so failed statuses must be checked on
 * the result.
 */
using Refit;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using DorneRix.Commands;
using DorneRix.Models;
using DorneRix.Models.Enums;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IFormPublicSubmissionApi
    {
        [Get("/FormPublics/Get/{id}")]
        Task<IApiResponse<FormPublicDto>> GetFormPublicById(Guid id);

        /// <summary>
        /// Refit's URL parameter formatter writes the CategoryType value into its path segment,
        /// alongside the slug string.
        /// </summary>
        [Get("/FormPublics/GetBySlug/{slug}/{categoryType}")]
        Task<IApiResponse<FormPublicShortenDto>> GetFormPublicBySlug(string slug, CategoryType categoryType);

        [Get("/FormPublics/Wait/{id}")]
        Task<IApiResponse<FormPublicDto>> GetFormPublicByIdWait(Guid id);

        [Post("/FormPublics/InitFormPublicSubmission")]
        Task<IApiResponse<Guid>> InitFormPublicSubmission(InitFormPublicSubmissionCommand command);

        [Post("/FormPublics/StartFormPublicSubmission")]
        Task<IApiResponse<StartFormPublicExamDto>> StartFormPublicSubmission(StartFormPublicSubmissionCommand command);

        [Post("/FormPublics/UpdateFormPublicSubmission")]
        Task<IApiResponse<List<QuestionAnswer>>> UpdateFormPublicSubmission(UpdateFormPublicSubmissionCommand command);

        [Put("/FormPublics/SubmitFormPublicSubmission")]
        Task<IApiResponse> SubmitFormPublicSubmission(SubmitFormPublicSubmissionCommand command);
    }
}
