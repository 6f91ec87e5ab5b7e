/*
 * Holds a journal header: a required id, the user, an optional posted date, a total and a status.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class Tranjournal
{
    public string JrnlId { get; set; } = null!;

    public string? JrnlUserId { get; set; }

    public DateTime? JrnlPosted { get; set; }

    public decimal? JrnlTotal { get; set; }

    public string? Status { get; set; }
}
