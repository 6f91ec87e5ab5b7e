/*
 * Holds one code entry: a required key, a description, an action, a flag and extra text fields, a
 * byte website-note setting and an int default color.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class TaxCodeList
{
    public string CodesKey { get; set; } = null!;

    public string? CodesDescrp { get; set; }

    public string? CodesAction { get; set; }

    public string? CodesExDecsrp { get; set; }

    public string? CodesExDescrp { get; set; }

    public string? CodesFlag { get; set; }

    public byte? ShowNoteOnWebsite { get; set; }

    public int? ActionCodeDefaultColor { get; set; }

    public string? Additionalcodes { get; set; }
}
