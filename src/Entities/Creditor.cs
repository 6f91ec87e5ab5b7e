/*
 * Models a creditor record with contact, payment and bank fields, and turns a comma-separated
 * search string into a partial creditor that holds only name and address parts.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class Creditor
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

    /// <summary>
    /// Returns null for blank input or input without a comma, so null means no address criteria
    /// were given, while comma input that is malformed throws FormatException instead.
    /// </summary>
    public static Creditor? ParseCriteria(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
        {
            return null;
        }

        if (!input.Contains(","))
        {
            return null;
        }
        
        // The trimmed split must yield exactly four parts, so a name or address with its own comma
        // makes five parts and throws, while an empty part such as "N,,C,ST 12345" stays as an
        // empty string.
        var parts = input.Split(',', StringSplitOptions.TrimEntries);
        if (parts.Length != 4)
        {
            throw new FormatException("Input string is not in the expected format");
        }

        var name = parts[0];
        var address = parts[1];
        var city = parts[2];
        var stateZip = parts[3];

        // The last part needs exactly one state token and one zip token: "ST 12345" gives State ST
        // and Zip 12345, but a two-word state or a zip with a space inside it throws.
        var stateAndZip = stateZip.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (stateAndZip.Length != 2)
        {
            throw new FormatException("State and zip part are not in expected format");
        }

        var state = stateAndZip[0];
        var zip = stateAndZip[1];

        return new Creditor()
        {
            Name = name,
            Address1 = address,
            City = city,
            State = state,
            Zip = zip
        };
    }
}
