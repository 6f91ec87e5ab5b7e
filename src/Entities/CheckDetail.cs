/*
 * Records one payment line on a check: the creditor and its sequence, the case and claim paid,
 * principal and interest totals, run period, payee name and address, and flag strings for posting
 * and printing.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class CheckDetail
{
    public int? CheckNo { get; set; }
    public string? DcredNumb { get; set; }
    public short? DcredSeq { get; set; }
    public string? DcaseNum { get; set; }
    public string? DclmNum { get; set; }
    public decimal? TotPrin { get; set; }
    public decimal? TotInt { get; set; }
    public string? ClassCd { get; set; }
    public string? PmtSeq { get; set; }
    /// <summary>
    /// RunYear and RunMth are strings, unlike CheckDate, so any comparison on them is textual.
    /// </summary>
    public string? RunYear { get; set; }
    public string? RunMth { get; set; }
    public DateTime? CheckDate { get; set; }
    public string? ReconPosted { get; set; }
    public string? HistoryPosted { get; set; }
    public string? Dchapter { get; set; }
    public string? DtlChkPrtd { get; set; }
    /// <summary>
    /// TimeStamp is kept as raw bytes rather than as a date.
    /// </summary>
    public byte[]? TimeStamp { get; set; }
    public string? AccountType { get; set; }
    public decimal? Balance { get; set; }
    public decimal? TotalAmount { get; set; }
    public string? CheckName { get; set; }
    public string? CheckAddr1 { get; set; }
    public string? CheckAddr2 { get; set; }
    public string? CheckCity { get; set; }
    public string? CheckZip { get; set; }
    public string? CheckState { get; set; }
    public string? ClassModify { get; set; }
    public string? CheckPayType { get; set; }
    public int? DCurrMthNumPaid { get; set; }
    public DateTime? CurrMonthPmtDate { get; set; }
}
