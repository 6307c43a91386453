/*
 * Refit client that fetches a form template with its questions.
 */
using Refit;
using System.Threading.Tasks;
using System;
using DorneRix.Models;

namespace DorneRix
{
    [Headers("Authorization: Bearer", "Accept: application/json")]
    public interface IFormTemplateApi
    {
        /// <summary>
        /// formTemplateId has no route placeholder, so Refit sends it in the query string.
        /// </summary>
        [Get("/FormTemplates/GetWithQuestions")]
        Task<IApiResponse<FormTemplateWithQuestionsDto>> GetWithQuestions(Guid formTemplateId);
    }
}
