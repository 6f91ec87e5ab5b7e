/*
 * Holds a receipts amount for a month and year, with Id and EmpId.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class ReceiptsTotal
{
    public int? Id { get; set; }

    public int? Month { get; set; }

    public int? Year { get; set; }

    public decimal? Receipts { get; set; }

    public string? EmpId { get; set; }
}
