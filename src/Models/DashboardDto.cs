/*
 * Four counts for a dashboard summary, each zero when absent.
 */
namespace DorneRix.Models;

public class DashboardDto
{
    public int Users { get; set; }
    public int Registers { get; set; }
    public int InitiativePublishes { get; set; }
    public int Certificates { get; set; }
}
