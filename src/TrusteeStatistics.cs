/*
 * Holds case counts: active, opened and closed in the last 30 days, first meetings due, pending
 * closure, confirmed and unconfirmed, and unconfirmed cases in age bands. Every count is a
 * nullable int, and A is a required string.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class TrusteeStatistics
{
    public string A { get; set; } = null!;

    public int? ActiveCases { get; set; }

    public int? OpenedLast30 { get; set; }

    public int? ClosedLast30 { get; set; }

    public int? FirstMtgNext30 { get; set; }

    public int? PendingClosed { get; set; }

    public int? ActiveConfirmed { get; set; }

    public int? ActiveUnconfirmed { get; set; }

    public int? UnconfirmedUnder30 { get; set; }

    public int? Unconfirmed30to60 { get; set; }

    public int? Unconfirmed60to90 { get; set; }

    public int? UnconfirmedOver90 { get; set; }
}
