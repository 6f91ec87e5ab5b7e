/*
 * Holds fee rates from an optional start date; the rates are float and the limit is decimal.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public class TrusteeFeeRate
{
    public int Id { get; set; }
    public DateTime? StartDate { get; set; }
    public float? FeeRate { get; set; }
    public decimal? FeeLimit { get; set; }
    public float? FeeRate2 { get; set; }
}
