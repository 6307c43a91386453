/*
 * Refit client that pages through the users enrolled for a booking.
 */
using Refit;
using DorneRix.Models;
using System.Threading.Tasks;
using System;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IInitiativeRegisterApi
    {
        /// <summary>
        /// bookingId, page and pageSize become query parameters, and the defaults request page 1
        /// with 10 items.
        /// </summary>
        [Get("/InitiativeRegisters/GetEnrolledUsersByBookingId")]
        Task<IApiResponse<Models.ApiResponse<InitiativeRegisterEnrolledShortenDto>>> GetEnrolledUsersByBookingId(Guid bookingId, int? page = 1, int? pageSize = 10);
    }
}
