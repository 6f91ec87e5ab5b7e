using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Tests;

public class CaseRecordTests
{
    [Fact]
    public void DisbursedChecksFindTheirCasesAndFreeNumbers()
    {
        using var db = new StandInDatabase();
        db.Seed(
            new BankruptcyCase { CaseNumber = "24-1", DebtorName = "John Doe" },
            new BankruptcyCase { CaseNumber = "24-2" },
            new Disbursed { CheckNumber = 500, DisbCaseKey = "24-1", DisbClaimNum = "001" });
        using var context = db.NewContext();

        // Check 500 is seeded, so it is taken; 501 has no row and is free.
        Assert.False(DisburedExtensions.IsIdValid(context, 500));
        Assert.True(DisburedExtensions.IsIdValid(context, 501));
        // The check's DisbCaseKey "24-1" leads to exactly one case, the one with the debtor's
        // name, and not to 24-2.
        Assert.Equal("John Doe", Assert.Single(context.Disbursed.Single().Cases(context)).DebtorName);
    }

    [Fact]
    public void CashJournalEntriesSplitTheJournalId()
    {
        using var db = new StandInDatabase();
        db.Seed(
            new CashInput { JournalYearMonth = "202403", JournalCount = "12", LineNum = 2 },
            new CashInput { JournalYearMonth = "202403", JournalCount = "12", LineNum = 1 },
            new CashInput { JournalYearMonth = "202403", JournalCount = "1", LineNum = 3 },
            new CashInput { JournalYearMonth = "202402", JournalCount = "12", LineNum = 4 });
        using var context = db.NewContext();

        Assert.Equal([1, 2], new CashJournal { Id = "20240312" }.Entries(context)!.Select(e => e.LineNum));
        // A six-character id has no count part and is rejected; with no id at all, Entries returns
        // null.
        Assert.Throws<ArgumentException>(() => new CashJournal { Id = "202403" }.Entries(context));
        Assert.Null(new CashJournal().Entries(context));
    }

    [Fact]
    public void CaseNoteCreateNumbersAfterStoredAndTrackedNotes()
    {
        using var db = new StandInDatabase();
        db.Seed(
            new CaseNote { CsNtCaseId = "24-1", CsNtClmId = "001", Csntseqnum = 4 },
            new CaseNote { CsNtCaseId = "24-1", CsNtClmId = "002", Csntseqnum = 9 });
        using var context = db.NewContext();

        var first = CaseNote.Create(context, "24-1", "001", "GEN", "Called the debtor");
        // Numbers continue per case and claim: claim 001's highest is 4, so this one gets 5, even
        // though claim 002 already has 9.
        Assert.Equal(5, first.Csntseqnum);
        context.Notes.Add(first);
        // first is only added, not saved, yet 6 follows it, so Create also counts tracked notes; a
        // case with no notes starts at 1.
        Assert.Equal(6, CaseNote.Create(context, "24-1", "001", "GEN", "Called again").Csntseqnum);
        Assert.Equal(1, CaseNote.Create(context, "24-2", "001", "GEN", "First note").Csntseqnum);

        context.SaveChanges();
        using var reader = db.NewContext();
        // Only the note added to the set is saved; the notes for 6 and for 24-2 were never added.
        Assert.Equal("Called the debtor", reader.Notes.Single(n => n.Csntseqnum == 5).CsNtText);
    }
}
