/*
 * AssetId is a non-nullable int that defaults to 0, and CaseNumber and ClaimNumber start null
 * despite their non-nullable types until they are assigned.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class ClaimAsset
{
    public int AssetId { get; set; }

    public string CaseNumber { get; set; } = null!;

    public string ClaimNumber { get; set; } = null!;

    public string? Description { get; set; }

    public string? Address1 { get; set; }

    public string? Address2 { get; set; }

    public string? City { get; set; }

    public string? State { get; set; }

    public string? Zip { get; set; }
}
