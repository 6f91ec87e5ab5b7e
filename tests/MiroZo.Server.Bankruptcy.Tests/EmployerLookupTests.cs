/*
 * Checks the employer queries against a fresh database per test: SearchFor with its partial
 * address match and optional fuzzy retry, IsIdValid, and the case list, monthly receipt totals and
 * statistics for one employer. These differ from the creditor ones in two ways. Several search
 * matches yield the first active one by name instead of null. An employer on no case still gets
 * placeholder rows, while Statistics gives null.
 */
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Tests;

public class EmployerLookupTests
{
    [Fact]
    public void SearchForMatchesTheAddressThenRetriesWithoutIt()
    {
        using var db = new StandInDatabase();
        // E2 and E3 share a street, and E3's Type is a lowercase "i" yet is still passed over as
        // inactive. E4 keeps its street only in Address2.
        db.Seed(
            new Employer { Id = "E1", Name = "Acme Widgets", Address1 = "100 Factory Rd", City = "Springfield" },
            new Employer { Id = "E2", Name = "Beta Co", Address1 = "200 Mill St", City = "Springfield" },
            new Employer { Id = "E3", Name = "Alpha Closed", Address1 = "200 Mill St", City = "Springfield", Type = "i" },
            new Employer { Id = "E4", Name = "Gamma Inc", Address2 = "Suite 5, 7 Elm St", City = "Shelbyville" });
        using var context = db.NewContext();

        // "Factory" is only a fragment of "100 Factory Rd", so the address is matched by contained
        // text. The city then narrows the result.
        Assert.Equal("E1", new Employer { Address1 = "Factory", City = "Springfield" }.SearchFor(context)?.Id);
        // Address1 is also looked for in Address2.
        Assert.Equal("E4", new Employer { Address1 = "Elm St" }.SearchFor(context)?.Id);
        // Of several matches the first active one by name: the inactive "Alpha Closed" is passed over.
        Assert.Equal("E2", new Employer { Address1 = "Mill" }.SearchFor(context)?.Id);

        // No employer is at "1 New Rd", so the plain search finds nothing. With useFuzzyLogic, the
        // retry drops the address and matches on Shelbyville alone, which only E4 has.
        var moved = new Employer { Address1 = "1 New Rd", City = "Shelbyville" };
        Assert.Null(moved.SearchFor(context));
        Assert.Equal("E4", moved.SearchFor(context, useFuzzyLogic: true)?.Id);
    }

    [Fact]
    public void IsIdValidOnlyForAnUnusedId()
    {
        using var db = new StandInDatabase();
        db.Seed(new Employer { Id = "E1" });
        using var context = db.NewContext();

        Assert.False(EmployerExtensions.IsIdValid(context, "E1"));
        Assert.True(EmployerExtensions.IsIdValid(context, "E9"));
    }

    [Fact]
    public void CasesReceiptsAndStatisticsOfAnEmployer()
    {
        using var db = new StandInDatabase();
        // E1 fills a different employer column on each case: Employer1 on open 24-1, CoEmployer2
        // on closed 24-2, and CoEmployer1 on pending 24-3.
        db.Seed(
            new BankruptcyCase { CaseNumber = "24-1", DebtorName = "Zed Doe", Employer1 = "E1" },
            new BankruptcyCase { CaseNumber = "24-2", DebtorName = "Amy Roe", CoEmployer2 = "E1", ClosedDate = new DateTime(2024, 6, 1) },
            new BankruptcyCase { CaseNumber = "24-3", DebtorName = "Bob Poe", Employer2 = "E2", CoEmployer1 = "E1", PendingStatus = "D" },
            new Receipt { RcptHistJrnlId = "2024031", RcptHistJrnlLine = 1, RcptHistCaseKey = "24-1", Rcpthistempid = "E1", RcptHistTranDate = new DateTime(2024, 3, 5), RcptHistAmt = 100.5m },
            new Receipt { RcptHistJrnlId = "2024032", RcptHistJrnlLine = 1, RcptHistCaseKey = "24-1", Rcpthistempid = "E1", RcptHistTranDate = new DateTime(2024, 3, 20), RcptHistAmt = 50m },
            new Receipt { RcptHistJrnlId = "2024041", RcptHistJrnlLine = 1, RcptHistCaseKey = "24-1", Rcpthistempid = "E1", RcptHistTranDate = new DateTime(2024, 4, 2), RcptHistAmt = 70m },
            new Receipt { RcptHistJrnlId = "2024041", RcptHistJrnlLine = 2, RcptHistCaseKey = "24-3", Rcpthistempid = "E2", RcptHistTranDate = new DateTime(2024, 4, 2), RcptHistAmt = 9m });
        using var context = db.NewContext();
        var employer = new Employer { Id = "E1" };
        var none = new Employer { Id = "E9" };

        // The cases are sorted by debtor name: Amy Roe (24-2), Bob Poe (24-3), then Zed Doe
        // (24-1).
        Assert.Equal(["24-2", "24-3", "24-1"], employer.Cases(context).Select(c => c.CaseNumber));
        // E1's receipts are grouped by transaction month: March is 100.5 + 50 = 150.5 and April is
        // 70. E2's 9 in April is left out.
        Assert.Equal([(2024, 3, 150.5m), (2024, 4, 70m)], employer.Receipts(context).Select(r => (r.Year, r.Month, r.Receipts)).ToList<(int?, int?, decimal?)>());
        var statistics = employer.Statistics(context)!;
        // Open 24-1 counts as Active and 24-2, with its ClosedDate, as Closed. Pending 24-3 adds
        // to neither.
        Assert.Equal((1, 1), (statistics.Active, statistics.Closed));

        // An employer on no case gets one blank case and one blank total, and no statistics.
        Assert.Null(Assert.Single(none.Cases(context)).CaseNumber);
        Assert.Null(Assert.Single(none.Receipts(context)).Receipts);
        Assert.Null(none.Statistics(context));
    }
}
