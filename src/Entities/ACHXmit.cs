/*
 * An entity with settable properties and no logic: an int XmitId plus nullable bank, creditor,
 * amount and date columns, tied to a batch by JrnlYrMo, the same year-month field that ACHJournal
 * carries.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

/// <summary>
/// One ACH payment sent to a creditor's bank account.
/// </summary>
public class ACHXmit
{
    public int XmitId { get; set; }
    public string? BankAbanum { get; set; }
    public string? BankAbanumber { get; set; }
    public string? BankAcctNum { get; set; }
    public string? CreatedBy { get; set; }
    public DateTime? CreatedDate { get; set; }
    public string? CreditorName { get; set; }
    public string? CreditorNum { get; set; }
    public string? JrnlYrMo { get; set; }
    public decimal? PayAmt { get; set; }
    public DateTime? SettlementDate { get; set; }
}
