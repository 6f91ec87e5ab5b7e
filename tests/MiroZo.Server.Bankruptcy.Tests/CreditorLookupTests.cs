/*
 * Checks the creditor queries against a fresh database per test. Rows are saved through Seed and
 * then read back through a separate context, so each query reads what the database returns rather
 * than entities the context is tracking. The tests cover SearchFor's single-match rule and its
 * attorney and inactive filters, IsIdValid, the Claims list, Disbursements merged per check, and
 * Statistics counted per case state.
 */
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Tests;

public class CreditorLookupTests
{
    [Fact]
    public void SearchForFindsTheOneCreditorThatMatches()
    {
        using var db = new StandInDatabase();
        // The two Acme rows differ only in street and zip, so the name alone cannot single one
        // out. "LAW" counts as an attorney only because the case names it in AttorneyNum. "OLD"
        // carries Type "I", which the asserts below treat as inactive.
        db.Seed(
            new Creditor { Id = "ACME", Name = "Acme Bank", Address1 = "1 Main St", City = "Springfield", State = "IL", Zip = "62701" },
            new Creditor { Id = "ACME2", Name = "Acme Bank", Address1 = "9 Oak Ave", City = "Springfield", State = "IL", Zip = "62702" },
            new Creditor { Id = "LAW", Name = "Lawyer & Co", City = "Springfield" },
            new Creditor { Id = "OLD", Name = "Old Lender", City = "Springfield", Type = "I" },
            new BankruptcyCase { CaseNumber = "24-1", AttorneyNum = "LAW" });
        using var context = db.NewContext();

        // The parsed name is lowercase yet still finds "Acme Bank", and the street and zip pick
        // ACME over ACME2.
        Assert.Equal("ACME", Creditor.ParseCriteria("acme bank, 1 Main St, Springfield, IL 62701")!.SearchFor(context)?.Id);
        // Several matches give null, like none.
        Assert.Null(new Creditor { City = "Springfield" }.SearchFor(context));
        // Four creditors are in Springfield, but attorneyOnly keeps just the one a case names as
        // its attorney, so a single match remains.
        Assert.Equal("LAW", new Creditor { City = "Springfield" }.SearchFor(context, attorneyOnly: true)?.Id);
        // Without includeInactive, "Old Lender" is hidden and the search returns null. With it, as
        // in the next assert, the same criteria find OLD.
        Assert.Null(new Creditor { Name = "Old" }.SearchFor(context));
        Assert.Equal("OLD", new Creditor { Name = "Old" }.SearchFor(context, includeInactive: true)?.Id);
    }

    [Fact]
    public void IsIdValidOnlyForAnUnusedId()
    {
        using var db = new StandInDatabase();
        db.Seed(new Creditor { Id = "ACME" });
        using var context = db.NewContext();

        // IsIdValid answers whether an Id is free to use, so a taken Id gives false and an unknown
        // one gives true.
        Assert.False(CreditorExtensions.IsIdValid(context, "ACME"));
        Assert.True(CreditorExtensions.IsIdValid(context, "NEW"));
    }

    [Fact]
    public void ClaimsNameTheCreditorInAnyOfItsColumns()
    {
        using var db = new StandInDatabase();
        // ACME sits in a different creditor column on each of cases 24-1 to 24-6, and 24-6 names
        // it in two columns. 24-7 names only OTHER.
        db.Seed(
            new Claim { CaseId = "24-1", ClaimNumber = "001", SplitCode = "", Creditor = "ACME" },
            new Claim { CaseId = "24-2", ClaimNumber = "001", SplitCode = "", Creditor342c = "ACME" },
            new Claim { CaseId = "24-3", ClaimNumber = "001", SplitCode = "", Creditor342e = "ACME" },
            new Claim { CaseId = "24-4", ClaimNumber = "001", SplitCode = "", Creditor342f = "ACME" },
            new Claim { CaseId = "24-5", ClaimNumber = "001", SplitCode = "", CreditorFrbp7004 = "ACME" },
            new Claim { CaseId = "24-6", ClaimNumber = "001", SplitCode = "", CreditorPetn = "ACME", Creditor = "ACME" },
            new Claim { CaseId = "24-7", ClaimNumber = "001", SplitCode = "", Creditor = "OTHER" });
        using var context = db.NewContext();

        // Six claims come back for six cases, so the claim naming ACME twice appears once. The
        // expected order runs from the highest case number down.
        Assert.Equal(["24-6", "24-5", "24-4", "24-3", "24-2", "24-1"], new Creditor { Id = "ACME" }.Claims(context).Select(c => c.CaseId));
    }

    [Fact]
    public void DisbursementsGiveOneRowPerCheckWithinFiveYears()
    {
        using var db = new StandInDatabase();
        var today = DateTime.Today;
        // Check 500 is split over two claims, and check 400 is dated one day before the five-year
        // cutoff. Check 502 belongs to another creditor.
        db.Seed(
            new Disbursed { CheckNumber = 500, DisbCaseKey = "24-1", DisbClaimNum = "001", DisbCreditor = "ACME", DisbTrDate = today.AddDays(-3), DisbPrinAmt = 100m, DisbIntAmt = 1.25m },
            new Disbursed { CheckNumber = 500, DisbCaseKey = "24-1", DisbClaimNum = "002", DisbCreditor = "ACME", DisbTrDate = today.AddDays(-2), DisbPrinAmt = 50m, DisbIntAmt = 0m },
            new Disbursed { CheckNumber = 501, DisbCaseKey = "24-2", DisbClaimNum = "001", DisbCreditor = "ACME", DisbTrDate = today.AddDays(-1), DisbPrinAmt = 10m },
            new Disbursed { CheckNumber = 400, DisbCaseKey = "19-1", DisbClaimNum = "001", DisbCreditor = "ACME", DisbTrDate = today.AddYears(-5).AddDays(-1), DisbPrinAmt = 70m },
            new Disbursed { CheckNumber = 502, DisbCaseKey = "24-2", DisbClaimNum = "002", DisbCreditor = "OTHER", DisbTrDate = today, DisbPrinAmt = 5m });
        using var context = db.NewContext();

        var checks = new Creditor { Id = "ACME" }.Disbursements(context);

        // Check 500's rows merge into one: principal 100 + 50 = 150, interest 1.25 + 0 = 1.25, and
        // the date is the earlier one, three days back. 501 sets no interest yet shows 0. Newest
        // comes first, so 501 (one day back) precedes 500. Check 400 is too old and check 502 is
        // OTHER's, so neither appears.
        Assert.Equal([(501, 10m, 0m, today.AddDays(-1)), (500, 150m, 1.25m, today.AddDays(-3))],
            checks.Select(c => (c.CheckNumber, c.DisbPrinAmt, c.DisbIntAmt, c.DisbTrDate)).ToList<(int?, decimal?, decimal?, DateTime?)>());
    }

    [Fact]
    public void StatisticsCountTheCreditorsCasesByState()
    {
        using var db = new StandInDatabase();
        // Case 24-1 is open and holds two ACME claims. 24-2 has a ClosedDate and 24-3 has
        // PendingStatus "D", giving one case in each state.
        db.Seed(
            new BankruptcyCase { CaseNumber = "24-1" },
            new BankruptcyCase { CaseNumber = "24-2", ClosedDate = new DateTime(2024, 5, 1) },
            new BankruptcyCase { CaseNumber = "24-3", PendingStatus = "D" },
            new Claim { CaseId = "24-1", ClaimNumber = "001", SplitCode = "", Creditor = "ACME" },
            new Claim { CaseId = "24-1", ClaimNumber = "002", SplitCode = "", Creditor = "ACME" },
            new Claim { CaseId = "24-2", ClaimNumber = "001", SplitCode = "", Creditor = "ACME" },
            new Claim { CaseId = "24-3", ClaimNumber = "001", SplitCode = "", Creditor = "ACME" });
        using var context = db.NewContext();

        var statistics = new Creditor { Id = "ACME" }.Statistics(context)!;
        // The counts are of cases, not claims: 24-1's two claims count as one active case.
        Assert.Equal((1, 1, 1), (statistics.Active, statistics.Closed, statistics.Pending));
        // A creditor on no case gets an empty row.
        Assert.Null(new Creditor { Id = "NONE" }.Statistics(context)!.Active);
    }
}
