/*
 * Holds nullable values only, with no behavior, so each property may be absent and callers check
 * for null before use.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class CaseACHMaster
{
    public string? CaseNumber { get; set; }

    public string? DebtorOrSpouse { get; set; }

    public string? Status { get; set; }

    public string? BankNumber { get; set; }

    public string? BankNumberCheckDigit { get; set; }

    public string? BankAcctNum { get; set; }

    public string? BankWithdrawFreq { get; set; }

    /// <summary>
    /// This amount is a double, while the spouse record keeps its amount as decimal, so copying
    /// between them needs an explicit cast.
    /// </summary>
    public double? BankAchwithdrawalAmount { get; set; }

    public DateTime? BankWithdrawStartDate { get; set; }

    public DateTime? BankAchlastDate { get; set; }

    public byte? BankPreNoteDone { get; set; }

    public byte? BankAcctType { get; set; }

    public string? BankAchauthorizationCode { get; set; }
}
