/*
 * Holds the active, closed and pending case counts for one creditor, matched to that creditor by
 * Id.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class CreditorStatistics
    {
        public string? Id { get; set; }

        public int? Active { get; set; }

        public int? Closed { get; set; }

        public int? Pending { get; set; }
    }
}
