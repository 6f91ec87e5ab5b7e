/*
 * Stores one text value under a report key.
 */
namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class ReportText
    {
        public string? ReportKey { get; set; }

        public string? ReportTextValue { get; set; }
    }
}
