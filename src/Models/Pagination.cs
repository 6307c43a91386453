namespace DorneRix.Models;

/// <summary>
/// Describes one page of a paged list: its number (from 1), its size and the count of all items.
/// </summary>
public class Pagination
{
    public int Page { get; set; }

    public int PageSize { get; set; }

    public int TotalCount { get; set; }
}
