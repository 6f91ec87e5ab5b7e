/*
 * The month numbers here are byte, limited to 0 through 255, while Clmspmtschedule uses int for
 * its month numbers. Cisid is a non-nullable long that defaults to 0.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class ClmsIntSchedule
{
    public string? CiscaseKey { get; set; }

    public string? Cisclaim { get; set; }

    public string? Cissplit { get; set; }

    public byte? CisatMthNum { get; set; }

    public byte? CistoMthNum { get; set; }

    public DateTime? CisstartDate { get; set; }

    public DateTime? CisendDate { get; set; }

    public decimal? CisinterestRate { get; set; }

    public string? Cistype { get; set; }

    public DateTime? CislastUpdate { get; set; }

    public long Cisid { get; set; }
}
