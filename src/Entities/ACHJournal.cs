namespace MiroZo.Server.Bankruptcy.Entities;

/// <summary>
/// An ACH journal: the batch of a year-month, its total, and who created it when.
/// </summary>
public class ACHJournal
{
    public int JrnlId { get; set; }
    public DateTime? JrnlCreatedDate { get; set; }
    public decimal? JrnlTotal { get; set; }
    public string? JrnlUserId { get; set; }
    public string? JrnlYrMo { get; set; }
}
