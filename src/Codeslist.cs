/*
 * CodesKey has a non-nullable type but starts null until assigned. CodesExDecsrp and CodesExDescrp
 * are two separate properties, so setting one leaves the other unchanged.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class Codeslist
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
