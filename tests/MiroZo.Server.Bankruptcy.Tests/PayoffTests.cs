/*
 * Checks Payoff.Calculate on cases and claims built in memory, with no database. Payoff is built
 * from a case, a control record, a disbursement control, the claims and, optionally, a payment
 * schedule. The tests cover totals and balances per claim class, the trustee fee on what is still
 * owed, base and month figures, the projected percent, a repeated Calculate on the same instance,
 * and Amort's interest sum.
 */
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Tests;

public class PayoffTests
{
    [Fact]
    public void CalculateSumsTheClassesAndAddsTheTrusteeFee()
    {
        var control = new ControlRecord { ControlKey = "01", TrusteeRate = 0.10f, TrusteeCalcMthd = "1" };
        var bkCase = new BankruptcyCase
        {
            CaseNumber = "24-10001", Category = "B", BaseAmt = 20000m, PmtAmtTotal = 400m, Term = 50, ProjNumMonths = 30,
            ConfirmDate = new DateTime(2024, 1, 15), FiledDate = new DateTime(2023, 12, 1), TotalRcpts = 8000m,
        };
        // The third claim's lowercase "u" is still counted as unsecured, and its HoldAmt 100 is
        // what TotHeld collects.
        var claims = new List<Claim>
        {
            new() { CaseId = "24-10001", ClaimNumber = "001", ClassCd = "S", AmtToPay = 5000m, PrinPdToDate = 2000m },
            new() { CaseId = "24-10001", ClaimNumber = "002", ClassCd = "P", AmtToPay = 1000m, PrinPdToDate = 1000m },
            new() { CaseId = "24-10001", ClaimNumber = "003", ClassCd = "u", AmtToPay = 3000m, AmountAllowed = 3000m, PrinPdToDate = 500m, HoldAmt = 100m },
        };

        var payoff = new Payoff(bkCase, control, new DisburseControl(), claims);
        payoff.Calculate();

        // Principal paid is 2000 + 1000 + 500 = 3500.
        Assert.Equal((5000m, 1000m, 3000m, 3500m, 100m), (payoff.STotal, payoff.PTotal, payoff.UTotal, payoff.TotPrinPd, payoff.TotHeld));
        // Each balance is owed less paid: S is 5000 − 2000 = 3000, P is 1000 − 1000 = 0, U is 3000
        // − 500 = 2500. TotBal2 is 5500 + 611.11 = 6111.11.
        Assert.Equal((3000m, 0m, 2500m), (payoff.SBal, payoff.PBal, payoff.UBal));
        // The fee on the 5,500 still owed at 10% of the gross: 5,500 × (1/0.9 - 1).
        Assert.Equal((611.11m, 6111.11m), (payoff.TBal, payoff.TotBal2));
        // BaseBal is the base of 20000 less receipts of 8000, which gives 12000.
        Assert.Equal((12000m, 20, 30, "100.00"), (payoff.BaseBal, payoff.MosUsed, payoff.EstimatedComplete, payoff.TotalPct));
    }

    [Fact]
    public void CalculateAgainGivesTheSameFigures()
    {
        // A type B case with a minimum to unsecured, whose claims are far above its base.
        var bkCase = new BankruptcyCase { CaseNumber = "24-1", Category = "B", BaseAmt = 10000m, Mintopayunsec = 1000m, Term = 50, ProjNumMonths = 30, ConfirmDate = new DateTime(2024, 1, 15), TotalRcpts = 8000m };
        var claims = new List<Claim>
        {
            new() { CaseId = "24-1", ClaimNumber = "001", ClassCd = "S", AmtToPay = 60000m, PrinPdToDate = 2000m },
            new() { CaseId = "24-1", ClaimNumber = "002", ClassCd = "U", AmtToPay = 3000m, AmountAllowed = 3000m, PrinPdToDate = 500m },
        };
        var payoff = new Payoff(bkCase, new ControlRecord { TrusteeRate = 0.10f }, new DisburseControl(), claims);

        payoff.Calculate();
        var first = (payoff.UTotal, payoff.TBal, payoff.TotBal, payoff.InfoMessages);
        // A second run must give the same totals and messages, so Calculate cannot add onto the
        // previous run's figures.
        payoff.Calculate();
        Assert.Equal(first, (payoff.UTotal, payoff.TBal, payoff.TotBal, payoff.InfoMessages));
    }

    [Fact]
    public void ProjectedPercentIsBlankWhenThePaymentsCoverTheBase()
    {
        // Receipts of 5000 already equal the base of 5000.
        var bkCase = new BankruptcyCase { CaseNumber = "24-1", Category = "B", BaseAmt = 5000m, Term = 50, ProjNumMonths = 30, ConfirmDate = new DateTime(2024, 1, 15), TotalRcpts = 5000m };
        var claims = new List<Claim>
        {
            new() { CaseId = "24-1", ClaimNumber = "001", ClassCd = "S", AmtToPay = 5000m, PrinPdToDate = 5000m },
            new() { CaseId = "24-1", ClaimNumber = "002", ClassCd = "U", AmtToPay = 3000m, AmountAllowed = 3000m },
        };
        var payoff = new Payoff(bkCase, new ControlRecord { TrusteeRate = 0.10f }, new DisburseControl(), claims);

        payoff.Calculate();

        // When blank, ProjPct is the empty string rather than null.
        Assert.Equal("", payoff.ProjPct);
    }

    [Fact]
    public void ScheduledPaymentsProjectTheLastMonthsAmount()
    {
        var bkCase = new BankruptcyCase { CaseNumber = "24-1", Category = "B", BaseAmt = 5000m, Term = 50, ProjNumMonths = 30, ConfirmDate = new DateTime(2024, 1, 15), TotalRcpts = 300m };
        var claims = new List<Claim> { new() { CaseId = "24-1", ClaimNumber = "001", ClassCd = "S", AmtToPay = 4500m } };
        // One payment of 300 falls in February, and March holds two rows of 200 and 400.
        var schedule = new List<ScheduledPayment> { new(300m, new DateTime(2024, 2, 1)), new(200m, new DateTime(2024, 3, 1)), new(400m, new DateTime(2024, 3, 15)) };
        var payoff = new Payoff(bkCase, new ControlRecord { TrusteeRate = 0.10f }, new DisburseControl(), claims, schedule);

        payoff.Calculate();

        // March's two rows make one month of 600, which the schedule keeps paying from then on.
        Assert.Equal((5000m, 9), (payoff.TotalDebt, payoff.EstimatedComplete));
    }

    [Fact]
    public void AmortCountsTheInterestOfTheLoan()
    {
        // The empty case and claim list only give access to Amort, which takes all its figures as
        // arguments.
        var payoff = new Payoff(new BankruptcyCase(), new ControlRecord(), new DisburseControl(), []);

        // No payment given: the level payment 88.84 runs the whole term.
        Assert.Equal(66.14m, payoff.Amort(0.12, 1000m, 0m, 12));
        // A payment of 100 pays the loan off in the eleventh month, whose interest is not counted.
        Assert.Equal(58.36m, payoff.Amort(0.12, 1000m, 100m, 12));
    }
}
