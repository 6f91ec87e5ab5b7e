/*
 * Holds one spouse record keyed by a case id, with mailing and residence addresses kept as
 * separate sets, identity and contact fields, and bank details for automatic withdrawals.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class CaseSpouse
{
    public string? SpCaseId { get; set; }
    public string? SpName { get; set; }
    public string? SpAddress1 { get; set; }
    public string? SpAddress2 { get; set; }
    public string? SpCity { get; set; }
    public string? SpZip { get; set; }
    public string? SpSsno { get; set; }
    public string? SpEin { get; set; }
    /// <summary>
    /// The SpRes fields form a second address apart from SpAddress1, SpAddress2, SpCity, SpSt and
    /// SpZip, and nothing here copies one set into the other.
    /// </summary>
    public string? SpResAddress1 { get; set; }
    public string? SpResAddress2 { get; set; }
    public string? SpResCity { get; set; }
    public string? SpResSt { get; set; }
    public string? SpResZip { get; set; }
    public string? SpSt { get; set; }
    public string? SpPhone { get; set; }
    public DateTime? SpLastUpdate { get; set; }
    public string? SpDba { get; set; }
    public string? SpEmail { get; set; }
    public string? SpMrMs { get; set; }
    public string? SpBankNumber { get; set; }
    public string? SpBankNumberCheckDigit { get; set; }
    public string? SpBankAcctNum { get; set; }
    public string? SpBankAchauthorizationCode { get; set; }
    public string? SpBankWithdrawalFreq { get; set; }
    public decimal? SpBankAchwithdrawalAmount { get; set; }
    public DateTime? SpBankWithdrawStartDate { get; set; }
}
