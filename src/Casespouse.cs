/*
 * Every property carries the Sp prefix and is nullable. There are two address groups, one with
 * SpAddress1, SpAddress2, SpCity, SpSt and SpZip and one with the SpRes counterparts, plus contact
 * and bank fields.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class Casespouse
{
    public string? SpCaseId { get; set; }

    public string? SpName { get; set; }

    public string? SpAddress1 { get; set; }

    public string? SpAddress2 { get; set; }

    public string? SpCity { get; set; }

    public string? SpZip { get; set; }

    public string? SpSsno { get; set; }

    public string? SpEin { get; set; }

    public string? SpResAddress1 { get; set; }

    public string? SpResAddress2 { get; set; }

    public string? SpResCity { get; set; }

    public string? SpResSt { get; set; }

    public string? SpResZip { get; set; }

    public string? SpSt { get; set; }

    public string? SpPhone { get; set; }

    /// <summary>
    /// Nothing in this class changes this date when other properties change.
    /// </summary>
    public DateTime? SpLastUpdate { get; set; }

    public string? SpDba { get; set; }

    public string? SpEmail { get; set; }

    public string? SpMrMs { get; set; }

    public string? SpBankNumber { get; set; }

    public string? SpBankNumberCheckDigit { get; set; }

    public string? SpBankAcctNum { get; set; }

    public string? SpBankAchauthorizationCode { get; set; }

    public string? SpBankWithdrawalFreq { get; set; }

    /// <summary>
    /// This amount is decimal, while CaseACHMaster.BankAchwithdrawalAmount is double, so moving
    /// values between them needs an explicit conversion.
    /// </summary>
    public decimal? SpBankAchwithdrawalAmount { get; set; }

    public DateTime? SpBankWithdrawStartDate { get; set; }
}
