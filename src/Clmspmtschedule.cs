/*
 * CpsseqNum is a non-nullable byte, limited to 0 through 255 and defaulting to 0. The month
 * numbers are int, and Cpsid is a non-nullable int that defaults to 0.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class Clmspmtschedule
{
    public string? CpscaseKey { get; set; }

    public string? Cpsclaim { get; set; }

    public string? Cpssplit { get; set; }

    public byte CpsseqNum { get; set; }

    public int? CpsatMthNum { get; set; }

    public int? CpstoMthNum { get; set; }

    public DateTime? CpsstartDate { get; set; }

    public DateTime? CpsendDate { get; set; }

    public decimal? CpsnewPmtAmt { get; set; }

    public string? Cpstype { get; set; }

    public DateTime? CpslastUpdate { get; set; }

    public int Cpsid { get; set; }
}
