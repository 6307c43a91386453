/*
 * Refit client for a user's initiative registrations: list them in full or light form, fetch one,
 * check whether a user is registered, register, list meetings and cancel.
 */
using Refit;
using System.Threading.Tasks;
using System;
using DorneRix.Commands;
using DorneRix.Models;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IOperationUserApi
    {
        /// <summary>
        /// Refit leaves null arguments out of the query string, so userProfileId and query are not
        /// sent when they are null.
        /// </summary>
        [Get("/User/GetInitiativeRegisters")]
        Task<IApiResponse<Models.ApiResponse<InitiativeRegisterDto>>> GetInitiativeRegisters(Guid? userProfileId = null, int? page = 1, int? pageSize = 10, string? query = null);

        [Get("/User/GetInitiativeRegisterLights")]
        Task<IApiResponse<Models.ApiResponse<UserInitiativeRegisterUiDto>>> GetInitiativeRegisterLights(Guid? userProfileId = null, int? page = 1, int? pageSize = 10, string? query = null);

        [Get("/User/GetInitiativeRegisterById/{id}")]
        Task<IApiResponse<RegisteredUsersPortalDetailsDto>> GetInitiativeRegisterById(Guid id);

        /// <summary>
        /// Refit binds route placeholders by parameter name, so the parameter order here differs
        /// from the path order without changing the URL.
        /// </summary>
        [Get("/User/IsUserRegisteredInInitiative/{userProfileId}/{initiativePublishId}/{initiativeCategoryId}")]
        Task<IApiResponse<Guid>> IsUserRegisteredInInitiative(Guid initiativePublishId, Guid userProfileId, Guid initiativeCategoryId);


        [Post("/User/Register")]
        Task<IApiResponse> Register(CreateInitiativeRegisterCommand command);

        [Get("/User/GetMeetings")]
        Task<IApiResponse<OperationTaskStudentDto>> GetMeetings();

        /// <summary>
        /// The registration id goes in the path, and this PUT sends no body.
        /// </summary>
        [Put("/User/CancelInitiativeRegister/{initiativeRegisterId}")]
        Task<IApiResponse> CancelInitiativeRegister(Guid initiativeRegisterId);
    }
}
