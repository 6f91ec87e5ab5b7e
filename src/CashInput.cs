/*
 * Rows are read through BankruptcyContext.CashInputs, and CashJournalExtensions.Entries picks the
 * rows whose JournalYearMonth and JournalCount match the two parts of a journal Id, without
 * tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MiroZo.Server.Bankruptcy;

public partial class CashInput
{
    /// <summary>
    /// Entries sorts by this value, so it sets the order in which a journal's lines are returned.
    /// </summary>
    public int LineNum { get; set; }

    public DateTime? Date { get; set; }

    public string? CaseNumber { get; set; }

    public string? FundsType { get; set; }

    public string? CheckNumber { get; set; }

    public decimal? ReceiptAmount { get; set; }

    public decimal? PayOnCaseAmount { get; set; }

    public string? Sequence { get; set; }

    public string? Description { get; set; }

    public string? UserId { get; set; }

    public string? Closed { get; set; }

    public string? PostedCash { get; set; }

    public string? RegisterPrint { get; set; }

    public string? Confirm { get; set; }

    public string? Chapter { get; set; }

    public string? DailyPost { get; set; }

    public string? BankNumber { get; set; }

    public int? ChkNumberIssued { get; set; }

    public string? PaidCaseNumber { get; set; }

    public string? EmployerId { get; set; }

    public DateTime? EnteredDate { get; set; }

    public int? PositivePayBatch { get; set; }

    public string? ACH { get; set; }

    public string? ImageFile { get; set; }

    public int? ImageIndexed { get; set; }

    public decimal? FeeRate { get; set; }

    public decimal? FeeTakenAmount { get; set; }

    public string? NoFee { get; set; }

    public string? TransactionCode { get; set; }

    public string? Payee { get; set; }

    /// <summary>
    /// Defaults to empty rather than null, and an empty value never matches because Entries
    /// compares against slices of at least one character. Leading zeros count, so "42" does not
    /// match "042".
    /// </summary>
    public string JournalYearMonth { get; set; } = "";

    public string JournalCount { get; set; } = "";
}
