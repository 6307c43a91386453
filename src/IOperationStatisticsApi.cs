/*
 * Refit client with one call that reads dashboard statistics.
 */
using Refit;
using System.Threading.Tasks;
using DorneRix.Models;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IOperationStatisticsApi
    {
        [Get("/Statistics/Get")]
        Task<IApiResponse<DashboardDto>> GetStatistics();
    }
}
