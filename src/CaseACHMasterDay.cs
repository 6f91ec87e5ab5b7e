/*
 * CaseNumber and DebtorOrSpouse have non-nullable types but start null until assigned, and
 * DaySequenceNumber defaults to 0 within its byte range of 0 to 255.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class CaseACHMasterDay
{
    public string CaseNumber { get; set; } = null!;

    public string DebtorOrSpouse { get; set; } = null!;

    public byte DaySequenceNumber { get; set; }

    public string? Status { get; set; }

    public string? BankAchwithdrawalDays { get; set; }

    public string? BankAchtempWithdrawalDays { get; set; }
}
