namespace MiroZo.Server.Bankruptcy.Entities;

/// <summary>
/// A row of the ActiveCreditors table, which holds the creditors' columns. It is a class of its
/// own: deriving from Creditor would make EF map it as a sub-type of Creditor.
/// </summary>
public class ActiveCreditor
{
    public string? Id { get; set; }
    public string? Name { get; set; }
    public string? Address1 { get; set; }
    public string? Address2 { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    public string? Zip { get; set; }
    public string? Contact { get; set; }
    public string? Phone { get; set; }
    public string? Fax { get; set; }
    public string? CheckTo { get; set; }
    public string? PayType { get; set; }
    public string? AccountNumber { get; set; }
    public string? Comment { get; set; }
    public string? Type { get; set; }
    public string? Email { get; set; }
    public string? NDCNumber { get; set; }
    public DateTime? LastUpdated { get; set; }
    public string? LastUpdatedBy { get; set; }
    public short? CrSeqNum { get; set; }
    public string? AlphaSort { get; set; }
    public string? SortOnAddress1 { get; set; }
    public string? SingleChecks { get; set; }
    public string? BusinessTypeCode { get; set; }
    public DateTime? I9Expiration { get; set; }
    public DateTime? DateLastI9 { get; set; }
    public string? ABANumber { get; set; }
    public string? ABACheckDigit { get; set; }
    public byte? BankPreNoteDone { get; set; }
    public string? Email2 { get; set; }
    public string? PayToEmail { get; set; }
    public string? TaxId { get; set; }
    public string? BankAccountType { get; set; }
    public string? IATAccount { get; set; }
}
