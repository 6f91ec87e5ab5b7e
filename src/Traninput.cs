/*
 * Holds one transaction input line. It has a required journal year-month and count, then nullable
 * line data such as date, case, claim, class and check number, principal and interest amounts,
 * trustee fee and accrued interest, and many single-value flags held as strings.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class Traninput
{
    /// <summary>
    /// Both journal parts use null! and must be assigned before they are read.
    /// </summary>
    public string TwjrnlYrMo { get; set; } = null!;

    public string TwjrnlCnt { get; set; } = null!;

    /// <summary>
    /// The line number is held as a string, while the check number is an int.
    /// </summary>
    public string? TwlineNum { get; set; }

    public DateTime? Twdate { get; set; }

    public string? TwcaseNum { get; set; }

    public string? TwclaimNum { get; set; }

    public string? TwclassCode { get; set; }

    public string? TwtypeFunds { get; set; }

    public int? TwcheckNum { get; set; }

    public decimal? TwprincipalAmt { get; set; }

    public decimal? TwinterestAmt { get; set; }

    public string? TwuserId { get; set; }

    public string? TwpostedTran { get; set; }

    public string? TwpostedHist { get; set; }

    public decimal? TwtruFee { get; set; }

    public string? Twclosed { get; set; }

    public string? Twchapter { get; set; }

    public string? TwwriteChk { get; set; }

    public string? TwconfirmCd { get; set; }

    public string? TwposPayXmt { get; set; }

    public string? Twrecon { get; set; }

    public decimal? TwaccruedInt { get; set; }

    public string? Twcreditor { get; set; }

    public string? Twdescrp { get; set; }

    public string? TwholdCode { get; set; }

    public string? TwpmtSeq { get; set; }

    public string? Twmodify { get; set; }

    public string? TwclerkFlag { get; set; }

    public string? TwholdFunds { get; set; }

    public string? TwholdClaim { get; set; }

    public string? TwholdClaimSubStatus { get; set; }

    public string? TwcurrMthPaid { get; set; }
}
