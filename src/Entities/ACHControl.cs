namespace MiroZo.Server.Bankruptcy.Entities;

/// <summary>
/// The ACH file settings: the bank's and the IRS's ids and names for the trustee, and where ACH
/// check numbers start.
/// </summary>
public class ACHControl
{
    public int ControlId { get; set; }
    public int? AchcheckNumRangeStart { get; set; }
    public string? BankAchbankName { get; set; }
    public string? BankAchcompanyEntryDescription { get; set; }
    public string? BankAchcompanyId { get; set; }
    public string? BankAchimmedDestination { get; set; }
    public string? BankAchline5DateFormat { get; set; }
    public string? BankAchtrusteeIdNumber { get; set; }
    public string? BankAchtrusteeName { get; set; }
    public string? BankAchtrusteeName16 { get; set; }
    public string? Irsachrtnnumber { get; set; }
    public string? IrsachtrusteeId { get; set; }
    public string? IrsachtrusteeName { get; set; }
    public string? IrscreditorNumber { get; set; }
}
