/*
 * Holds the active and closed case counts for one employer, keyed by Id.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class EmployerStatistics
    {
        public string? Id { get; set; }

        public int? Active { get; set; }

        public int? Closed { get; set; }
    }
}
