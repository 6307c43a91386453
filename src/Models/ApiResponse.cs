/*
 * Paged API reply holding pagination details plus an optional list of items.
 */
namespace DorneRix.Models;

public class ApiResponse<T> where T : class, new()
{
    public Pagination Pagination { get; set; }
    public List<T>? Data { get; set; }
}
