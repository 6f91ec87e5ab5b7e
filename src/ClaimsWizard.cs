/*
 * PrimaryKey is a non-nullable int that defaults to 0, and every other property may be null.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class ClaimsWizard
{
    public int PrimaryKey { get; set; }

    public string? ClaimClass { get; set; }

    public string? Modify { get; set; }

    public string? PmtSeq { get; set; }

    public string? TypeCode { get; set; }

    public string? HoldCode { get; set; }

    /// <summary>
    /// This is decimal here while Claim.DisbPct is float, so copying one into the other needs an
    /// explicit cast.
    /// </summary>
    public decimal? DisbPct { get; set; }

    public string? Description { get; set; }

    public string? FixedPmtCode { get; set; }

    public string? HoldCodeSubStatus { get; set; }

    public string? DispCode { get; set; }
}
