/*
 * Describes one case behind a statistics figure, placed by year, month and field number, with the
 * case's status codes, key dates and debtor name.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class CaseStatisticsDetail
{
    /// <summary>
    /// Year and Month are separate nullable integers, not a single date value.
    /// </summary>
    public int? Year { get; set; }
    public int? Month { get; set; }
    public string? FieldNumber { get; set; }
    public string? CaseNumber { get; set; }
    public string? Status { get; set; }
    public string? PendingStatus { get; set; }
    public string? ConfirmCode { get; set; }
    public DateTime? FiledDate { get; set; }
    public DateTime? SetupDate { get; set; }
    public DateTime? StartPaymentDate { get; set; }
    public DateTime? ReinstatedDate { get; set; }
    public DateTime? FinalReportDate { get; set; }
    public DateTime? ConvertedInDate { get; set; }
    public string? DebtorName { get; set; }
}
