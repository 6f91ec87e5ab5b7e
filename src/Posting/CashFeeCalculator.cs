/*
 * Computes the fee taken from a cash payment. ResolveRates turns stored rates into fractions and
 * converts them further under calc method "3". Calculate picks the batch rate or the line rate
 * through EffectiveRate. Once receipts reach a positive RateLimit, Calculate charges the part of
 * the payment over the limit at Rate2. Amounts are rounded through MoneyRounding.Decimal2.
 */
using System;
using System.Globalization;

namespace MiroZo.Server.Bankruptcy.Posting;

public readonly record struct TrusteeFeeRates(decimal Rate, decimal Rate2, decimal Limit);

public readonly record struct FeeCalculationInput
{
    public decimal PaymentAmount { get; init; }
    public decimal Rate { get; init; }
    public decimal Rate2 { get; init; }
    public decimal RateLimit { get; init; }
    public decimal TotalReceipts { get; init; }
    public decimal DirectFee { get; init; }
    public decimal LineFeeRate { get; init; }
    public string? PaidCaseNumber { get; init; }
}

public readonly record struct FeeCalculationResult(
    decimal FeeAmount,
    string? Description,
    decimal GrossOverRate1);

public static class CashFeeCalculator
{
    public static decimal Decimal2(decimal value)
    {
        return MoneyRounding.Decimal2(value);
    }

    public static decimal NormalizeRate(decimal rate)
    {
        // Values of 1 or more are read as percentages: 10 gives 0.10 and 1 gives 0.01, while 0.05
        // stays 0.05.
        return rate >= 1.0m ? rate / 100m : rate;
    }

    public static decimal ApplyCalcMethod3(decimal rate)
    {
        // Rounds to four places with ties going to the even digit, so 0.10 gives 1 - 1/1.1 =
        // 0.0909.
        return Math.Round(1.0m - 1.0m / (1.0m + rate), 4, MidpointRounding.ToEven);
    }

    public static TrusteeFeeRates ResolveRates(
        decimal? feeRate,
        decimal? feeRate2,
        decimal? feeRateLimit,
        string? trusteeCalcMethod)
    {
        var rate = NormalizeRate(feeRate ?? 0m);
        var rate2 = NormalizeRate(feeRate2 ?? 0m);
        // The limit is an amount rather than a rate, so it is not normalized.
        var limit = feeRateLimit ?? 0m;

        if (trusteeCalcMethod == "3")
        {
            rate = ApplyCalcMethod3(rate);
            if (rate2 > 0m)
            {
                rate2 = ApplyCalcMethod3(rate2);
            }
        }

        return new TrusteeFeeRates(rate, rate2, limit);
    }

    public static decimal EffectiveRate(
        decimal paymentAmount,
        decimal batchRate,
        decimal lineFeeRate,
        string? paidCaseNumber)
    {
        var caseNum = paidCaseNumber ?? "";
        // A null case number counts as empty, but a whitespace-only one is neither empty nor "-"
        // after Trim, so it keeps the batch rate.
        var isDisbursement = paymentAmount < 0m &&
                             (caseNum.Length == 0 || caseNum.Trim() == "-");
        return isDisbursement ? lineFeeRate : batchRate;
    }

    public static FeeCalculationResult Calculate(FeeCalculationInput input)
    {
        var effectiveRate = EffectiveRate(
            input.PaymentAmount,
            input.Rate,
            input.LineFeeRate,
            input.PaidCaseNumber);
        var feeAmount = Decimal2(input.PaymentAmount * effectiveRate);
        string? description = null;
        var grossOver = 0.00m;
        var jrnlDirFee = input.DirectFee > 0m
            ? input.DirectFee * effectiveRate
            : 0m;

        // This branch is entered only when a positive limit has been reached by receipts plus the
        // direct fee, less the fee share of that direct fee.
        if (input.TotalReceipts - jrnlDirFee + input.DirectFee >= input.RateLimit && input.RateLimit > 0m)
        {
            // Receipts before this payment were under the limit, so the payment straddles it. For
            // example, with limit 1000, receipts 1100, payment 300 and no direct fee, prior
            // receipts are 800 and tierAmount is 100, so the fee is 100*Rate2 plus
            // 200*effectiveRate.
            if (input.TotalReceipts - input.PaymentAmount + input.DirectFee - jrnlDirFee < input.RateLimit)
            {
                var tierAmount = input.PaymentAmount
                    - (input.RateLimit - (input.TotalReceipts + input.DirectFee - jrnlDirFee - input.PaymentAmount));
                feeAmount = Decimal2(tierAmount * input.Rate2);
                // The description is built before the lower-tier fee is added, so it reports only
                // the Rate2 portion.
                description = "Fee of $" + FormatCurrency(feeAmount) + 
                    " taken on $" + FormatCurrency(tierAmount) + " at reduced 3%";

                var overAmount = input.PaymentAmount - tierAmount;
                grossOver = tierAmount;
                feeAmount += Decimal2(overAmount * effectiveRate);
            }
            else
            {
                feeAmount = Decimal2(input.PaymentAmount * input.Rate2);
                grossOver = input.PaymentAmount;
                description = "Full fee taken at reduced 3%";
            }
        }

        return new FeeCalculationResult(feeAmount, description, grossOver);
    }

    internal static string FormatCurrency(decimal value)
    {
        return value.ToString("0.####", CultureInfo.InvariantCulture);
    }
}
