using MiroZo.Server.Bankruptcy.Posting;

namespace MiroZo.Server.Bankruptcy.Tests;

public class CashFeeCalculatorTests
{
    [Fact]
    public void ResolvesRatesAndSplitsTheFeeAtTheLimit()
    {
        // Method "3" turns percentages into shares of the gross: 10% gives 0.0909, 3% gives 0.0291.
        var rates = CashFeeCalculator.ResolveRates(10m, 3m, 1000m, "3");
        Assert.Equal(new TrusteeFeeRates(0.0909m, 0.0291m, 1000m), rates);

        var receipt = new FeeCalculationInput { PaymentAmount = 100m, Rate = 0.10m, Rate2 = 0.03m, RateLimit = 1000m, TotalReceipts = 1050m };

        // The 50 past the limit costs 3%, the 50 below it 10%.
        var split = CashFeeCalculator.Calculate(receipt);
        Assert.Equal(new FeeCalculationResult(6.50m, "Fee of $1.5 taken on $50 at reduced 3%", 50m), split);

        // Receipts already past the limit before this payment: all of it at the reduced rate.
        var past = CashFeeCalculator.Calculate(receipt with { TotalReceipts = 1200m });
        Assert.Equal(new FeeCalculationResult(3.00m, "Full fee taken at reduced 3%", 100m), past);

        // A negative line with no case is a disbursement and takes the line's own rate.
        var disbursement = CashFeeCalculator.Calculate(receipt with { PaymentAmount = -100m, PaidCaseNumber = "-", LineFeeRate = 0.05m, RateLimit = 0m });
        Assert.Equal(-5.00m, disbursement.FeeAmount);
        Assert.Null(disbursement.Description);
    }
}
