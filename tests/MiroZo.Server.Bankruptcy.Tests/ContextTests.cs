using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using MiroZo.Server.Bankruptcy.Contexts;
using MiroZo.Server.Bankruptcy.Entities;
using Stubs;

namespace MiroZo.Server.Bankruptcy.Tests;

public class ContextTests
{
    [Fact]
    public void EverySetSavesAndReadsBack()
    {
        using var db = new StandInDatabase();
        using (var context = db.NewContext())
        {
            // Only types with a key and a table can be inserted; keyless settings rows and views
            // are skipped.
            foreach (var entityType in context.Model.GetEntityTypes().Where(e => e.FindPrimaryKey() is not null && e.GetTableName() is not null))
            {
                var row = Activator.CreateInstance(entityType.ClrType)!;
                // A row needs its key values unless the database generates them (0 is
                // ValueGenerated.Never), and every required string; other columns stay at their
                // defaults.
                foreach (var property in entityType.GetProperties().Where(p => (p.IsKey() && p.ValueGenerated == 0) || (!p.IsNullable && p.ClrType == typeof(string))))
                {
                    property.PropertyInfo!.SetValue(row, Sample(property.ClrType));
                }

                context.Add(row);
            }

            // All types go in one save, so a single bad mapping fails the whole test.
            context.SaveChanges();
        }

        using var reader = db.NewContext();
        // DbContext.Set<T>() is called by reflection because each entity type is known only at run
        // time.
        foreach (var entityType in reader.Model.GetEntityTypes())
        {
            // Keyless sets are read from their tables and views; the others hold the row saved above.
            var rows = ((IQueryable<object>)typeof(DbContext).GetMethod(nameof(DbContext.Set), Type.EmptyTypes)!
                .MakeGenericMethod(entityType.ClrType).Invoke(reader, null)!).ToList();
            // Keyed types mapped to tables must hold exactly the one row saved above; the entity's
            // name is the failure message.
            Assert.True(entityType.FindPrimaryKey() is null || entityType.GetViewName() is not null || rows.Count == 1, entityType.DisplayName());
        }

        // The log's time comes from the database's getdate() when the row gives none.
        Assert.Equal(DateTime.Today, reader.Events.Single().Occurred.Date);
    }

    /// <summary>
    /// Nullable types are unwrapped first, so int? also gets 1; strings get "1", DateTime a fixed
    /// date, and other types the number 1 converted to them.
    /// </summary>
    private static object Sample(Type type) => (Nullable.GetUnderlyingType(type) ?? type) switch
    {
        var t when t == typeof(string) => "1",
        var t when t == typeof(DateTime) => new DateTime(2024, 1, 1),
        var t => Convert.ChangeType(1, t),
    };

    [Fact]
    public void SaveChangesWritesTheHistoryOfEachEdit()
    {
        using var db = new StandInDatabase();
        db.Seed(
            new Creditor { Id = "ACME", Name = "Acme Bank" },
            new Employer { Id = "E1", Phone = "555-0100" },
            new Employer { Id = "E2" },
            new Disbursed { CheckNumber = 500, DisbCaseKey = "24-1", DisbClaimNum = "001", DisbPrinAmt = 100.25m });

        // Two rounds in separate contexts: alice renames the creditor and sets E1's phone to
        // 555-0199, bob renames again and sets it back, and the amount rises by 1 each time.
        foreach (var (user, name) in new[] { ("alice", "Acme Bank NA"), ("bob", "Acme Bank USA") })
        {
            using var context = db.NewContext();
            context.Creditors.Single().Name = name;
            context.Employers.Single(e => e.Id == "E1").Phone = name == "Acme Bank NA" ? "555-0199" : "555-0100";
            context.Disbursed.Single().DisbPrinAmt += 1m;
            context.SaveChanges(user);
        }

        using var reader = db.NewContext();
        // History lists the newest change first, so bob's row comes before alice's.
        var creditorHistory = new Creditor { Id = "ACME" }.History(reader);
        Assert.Equal([("bob", "Name", "Acme Bank NA", "Acme Bank USA"), ("alice", "Name", "Acme Bank", "Acme Bank NA")],
            creditorHistory.Select(c => (c.UserName, c.FieldName, c.OldValue, c.NewValue)));

        // FieldName holds the column name EmpPhone, not the property name Phone.
        Assert.Equal([("bob", "EmpPhone", "555-0199", "555-0100"), ("alice", "EmpPhone", "555-0100", "555-0199")],
            new Employer { Id = "E1" }.History(reader).Select(c => (c.UserName, c.FieldName, c.OldValue, c.NewValue)));
        // An employer with no history still gets one blank row.
        Assert.Null(Assert.Single(new Employer { Id = "E2" }.History(reader)).TableName);

        // Decimals are stored as invariant text: 100.25 becomes 101.25, then 102.25.
        Assert.Equal([("bob", "DisbPrinAmt", "101.25", "102.25"), ("alice", "DisbPrinAmt", "100.25", "101.25")],
            new Disbursed { CheckNumber = 500 }.History(reader).Select(c => (c.UserName, c.FieldName, c.OldValue, c.NewValue)));
    }

    [Fact]
    public void ControlRecordIsReadOnceUntilInvalidated()
    {
        using var db = new StandInDatabase();
        db.Seed(new ControlRecord { ControlKey = "01", Trusteeid = "T1", TrusteeName = "Jane Roe", CourtName = "District Court", DivisionName = "East", Chapter = "13" });

        using var context = db.NewContext();
        // Trustee takes its id, name, division, court and chapter from the control record.
        var trustee = new Trustee(context.ControlRecord!);
        Assert.Equal(("T1", "Jane Roe", "East", "District Court", "13"), (trustee.Id, trustee.Name, trustee.Division, trustee.Court, trustee.Chapter));

        context.ControlRecord!.TrusteeName = "John Roe";
        // The edit and its history row.
        Assert.Equal(2, context.SaveControlRecord("alice"));
        var cached = context.ControlRecord!;

        // A separate context reads the database, so it sees John Roe, then saves Ann Roe without
        // touching the first context's cached record.
        using (var other = db.NewContext())
        {
            Assert.Equal("John Roe", other.ControlRecord!.TrusteeName);
            other.ControlRecord.TrusteeName = "Ann Roe";
            other.SaveControlRecord("bob");
        }

        // The first context still returns its cached instance with the old name; only
        // InvalidateControlRecord makes the next read fetch Ann Roe.
        Assert.Same(cached, context.ControlRecord);
        Assert.Equal("John Roe", cached.TrusteeName);
        context.InvalidateControlRecord();
        Assert.Equal("Ann Roe", context.ControlRecord!.TrusteeName);
    }

    [Fact]
    public void TrusteeStatisticsCountTheCases()
    {
        using var db = new StandInDatabase();
        var today = DateTime.Today;
        // Filed 10, 45 and 100 days ago, plus two a year ago, one of them closed 5 days ago and
        // one with PendingStatus "D".
        db.Seed(
            new BankruptcyCase { CaseNumber = "24-1", FiledDate = today.AddDays(-10), ConfirmDate = today.AddDays(-2) },
            new BankruptcyCase { CaseNumber = "24-2", FiledDate = today.AddDays(-45), FirstMtgDate = today.AddDays(10) },
            new BankruptcyCase { CaseNumber = "24-3", FiledDate = today.AddDays(-100) },
            new BankruptcyCase { CaseNumber = "23-1", FiledDate = today.AddYears(-1), ClosedDate = today.AddDays(-5) },
            new BankruptcyCase { CaseNumber = "23-2", FiledDate = today.AddYears(-1), PendingStatus = "D" });

        using var context = db.NewContext();
        var s = context.TrusteeStatistics!;

        // Four cases have no ClosedDate, yet only three are active: the pending 23-2 is counted as
        // PendingClosed instead. Only 24-1 was filed in the last 30 days, 23-1 closed in them, and
        // 24-2 has its first meeting in the next 30.
        Assert.Equal((3, 1, 1, 1, 1), (s.ActiveCases, s.OpenedLast30, s.ClosedLast30, s.FirstMtgNext30, s.PendingClosed));
        // 24-1 is the confirmed one; the unconfirmed 24-2 (45 days) and 24-3 (100 days) fall into
        // 30 to 60 and over 90, leaving under 30 and 60 to 90 at zero.
        Assert.Equal((1, 2, 0, 1, 0, 1), (s.ActiveConfirmed, s.ActiveUnconfirmed, s.UnconfirmedUnder30, s.Unconfirmed30to60, s.Unconfirmed60to90, s.UnconfirmedOver90));
    }

    [Fact]
    public void MissingDivisionColumnsAreLeftOutOfTheModel()
    {
        using var db = new StandInDatabase();
        using (var command = db.Connection.CreateCommand())
        {
            // The table is rebuilt with six columns and without DistrictState, which the model
            // maps.
            command.CommandText = """
                DROP TABLE Divisions;
                CREATE TABLE Divisions (Divname TEXT, ClerkCode TEXT, Division TEXT, Address1 TEXT, LaddressLine1 TEXT, DistrictName TEXT);
                INSERT INTO Divisions VALUES ('East', 'EC', 'E', '1 Court St', '1 Court St', 'Eastern');
                """;
            command.ExecuteNonQuery();
        }

        using var told = db.NewContext();
        // The name is added before the first query builds the model; the upper-case name still
        // matches the column DistrictState.
        told.MissingDivisionColumns.Add("DISTRICTSTATE");
        var division = told.Divisions.Single();
        // Division1 reads the column named Division, and the ignored DistrictState stays null.
        Assert.Equal(("East", "E", null), (division.Divname, division.Division1, division.DistrictState));

        using var untold = db.NewContext();
        // A context told nothing maps DistrictState, and SQLite's error names the column it can't
        // find.
        Assert.Contains("DistrictState", Assert.Throws<SqliteException>(() => untold.Divisions.ToList()).Message);
    }

    [Fact]
    public void CaseHeadersComeFromTheCaseSearchView()
    {
        using var db = new StandInDatabase();
        db.Seed(new BankruptcyCase { CaseNumber = "24-1", DebtorName = "John Doe", CoDbtrName = "Jane Doe", SocSec = "123-45-6789", SocSec2 = "987-65-4321", BaseAmt = 21000m });

        using var context = db.NewContext();
        var header = context.CaseHeaders.Single();

        Assert.Equal(("24-1", "John Doe", "Jane Doe", "6789", "4321", 21000m), (header.CaseNumber, header.DebtorName, header.CodebtorName, header.Ssn, header.Ssn2, header.BaseAmt));
    }

    [Fact]
    public void SqlServerTablesHaveOneClusteredIndexEach()
    {
        // The connection-string constructor targets SQL Server; generating the script needs no
        // connection.
        using var context = new BankruptcyContext("Server=localhost;Database=Bankruptcy;Integrated Security=true");
        var script = context.Database.GenerateCreateScript();

        // SQL Server clusters a primary key that isn't declared NONCLUSTERED.
        var clusteredKeys = Regex.Matches(script, @"CREATE TABLE \[(\w+)\][^;]*PRIMARY KEY (?!NONCLUSTERED)").Select(m => m.Groups[1].Value);
        // The lookbehind skips NONCLUSTERED indexes; the group captures the table name.
        var clusteredIndexes = Regex.Matches(script, @"(?<!NON)CLUSTERED INDEX \[\w+\] ON \[(\w+)\]").Select(m => m.Groups[1].Value).ToList();
        Assert.Contains("creditors", clusteredIndexes);
        // creditors has a clustered index, so its key must be nonclustered; no table may have both
        // a clustered key and a clustered index.
        Assert.Empty(clusteredKeys.Intersect(clusteredIndexes));
    }

    [Fact]
    public void MicrosoftContextReadsCreditorsAndEmployers()
    {
        using var db = new StandInDatabase();
        db.Seed(new Creditor { Id = "ACME", Name = "Acme Bank" }, new Employer { Id = "E1", Name = "Widgets" });

        using var context = new BankruptcyContextMicrosoft(SqlServerStandIn.Options<BankruptcyContextMicrosoft>(db.Connection), null!);

        Assert.Equal("Acme Bank", context.Creditors.Single().Name);
        Assert.Equal("Widgets", context.Employers.Single().Name);
    }
}
