/*
 * Refit client for initiative register evaluations: create one, check whether one was already
 * submitted for a user, and list the evaluations or absent attendances for a register.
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
    public interface IOperationEvaluationsApi
    {
        /// <summary>
        /// The command is sent as the request body, and the untyped IApiResponse carries only
        /// status and error.
        /// </summary>
        [Post("/InitiativeRegisterEvaluations/Create")]
        Task<IApiResponse> Create(CreateInitiativeRegisterEvaluationCommand command);

        [Get("/InitiativeRegisterEvaluations/CheckAlreadySubmitted")]
        Task<IApiResponse<bool>> CheckAlreadySubmitted(Guid initiativeRegisterId, Guid evaluatedUserProfileId);

        [Get("/InitiativeRegisterEvaluations/GetInitiativeRegisterEvaluations")]
        Task<IApiResponse<List<InitiativeRegisterEvaluationsDto>>> GetInitiativeRegisterEvaluations(Guid initiativeRegisterId);

        /// <summary>
        /// The string argument is sent as a single query parameter named query.
        /// </summary>
        [Get("/InitiativeRegisterEvaluations/GetAbsentAttendances")]
        Task<IApiResponse<List<InitiativeRegisterEvaluationsDto>>> GetAbsentAttendances(string query);
    }
}
