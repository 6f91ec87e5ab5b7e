/*
 * Maps the BankruptcyCase entity onto the existing "casemaster" table for Entity Framework Core,
 * so that queries and saves through the model match that table's layout. The single Configure
 * method first declares the key and the named indexes. It then pins each property to a SQL Server
 * column type: non-Unicode varchar or fixed-length char strings with explicit lengths, money
 * amounts, and smalldatetime or datetime dates. Where the table's spelling differs from the
 * property name, it also sets the column name. No state is kept; everything is recorded into the
 * builder EF Core passes in while it builds the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// EF Core runs this configuration only when it is applied to the model builder, for example
/// through ApplyConfiguration; otherwise EF falls back to its naming and type conventions for this
/// entity.
/// </summary>
public class BankruptcyCaseConfiguration : IEntityTypeConfiguration<BankruptcyCase>
{
    /// <summary>
    /// Each call records metadata on the builder and returns; nothing touches the database here, so
    /// the settings take effect only through the SQL and migrations EF generates from the model.
    /// </summary>
    public void Configure(EntityTypeBuilder<BankruptcyCase> entity)
    {
        // CaseNumber is the primary key, so EF identifies tracked cases by it, and two cases with
        // the same number cannot be attached to one context; the unique index below enforces the
        // same rule in the database.
        entity.HasKey(e => e.CaseNumber).IsClustered(false);

        // Without this call, EF would pick the table name by convention rather than using the
        // existing table.
        entity.ToTable("casemaster");

        // The second argument sets the index's database name, so generated migrations and SQL use
        // the table's existing index names rather than names EF would generate.
        entity.HasIndex(e => e.LastName, "caselastnm");

        // A second, unique clustered index on the key column mirrors the existing table, so the key
        // itself is declared nonclustered, since a table holds only one clustered index.
        entity.HasIndex(e => e.CaseNumber, "casemastidx")
            .IsUnique()
            .IsClustered();

        // These four indexes are nonunique, so duplicate debtor names, co-debtor names or social
        // security values are allowed; they only speed lookups on those columns.
        entity.HasIndex(e => e.DebtorName, "casenameidx");
        entity.HasIndex(e => e.SocSec2, "casessno2idx");
        entity.HasIndex(e => e.SocSec, "casessnoidx");
        entity.HasIndex(e => e.CoDbtrName, "casspidx");

        // IsUnicode(false) with a length maps to varchar(50) on SQL Server, one byte per
        // character; characters outside the column's code page are stored as replacements such as
        // '?', so such names or addresses do not round-trip.
        entity.Property(e => e.Address1)
            .HasMaxLength(50)
            .IsUnicode(false);

        entity.Property(e => e.Address2)
            .HasMaxLength(50)
            .IsUnicode(false);

        // money stores four decimal places, so a value such as 12.34567 is saved as 12.3457 after
        // the server rounds it.
        entity.Property(e => e.AddtlAmtToPay).HasColumnType("money");

        // smalldatetime keeps only whole minutes and covers 1900-01-01 through 2079-06-06; a time
        // of 10:15:45 is stored as 10:16, and a date outside that range fails when saved.
        entity.Property(e => e.ArchivedDate).HasColumnType("smalldatetime");

        entity.Property(e => e.AssgndTo)
            .HasMaxLength(15)
            .IsUnicode(false);

        entity.Property(e => e.AttorneyNum)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.BankAcctNum)
            .HasMaxLength(18)
            .IsUnicode(false);

        // IsFixedLength with IsUnicode(false) maps to char(2); a shorter value is padded with
        // spaces, so "Y" comes back as "Y " and a C# equality check against "Y" fails, while SQL
        // comparisons ignore the trailing space.
        entity.Property(e => e.BankStmtatFilingRcvd)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.BarDate).HasColumnType("smalldatetime");

        entity.Property(e => e.BaseAmt).HasColumnType("money");

        // The explicit name is needed because the property is spelled BcanalysisCmplt while the
        // table column is BCAnalysisCmplt; every HasColumnName in this method serves the same
        // purpose of keeping the table's own spelling in generated SQL.
        entity.Property(e => e.BcanalysisCmplt)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("BCAnalysisCmplt");

        entity.Property(e => e.BudgtExpAmt).HasColumnType("money");

        entity.Property(e => e.BudgtIncAmt).HasColumnType("money");

        entity.Property(e => e.BudgtSurplus).HasColumnType("money");

        entity.Property(e => e.BusinessType)
            .HasMaxLength(2)
            .IsUnicode(false);

        // Single-character flags like this one map to char(1); an empty string written here reads
        // back as a single space, not as empty.
        entity.Property(e => e.CaseLabels)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CaseLblsPrtd)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CaseNotDischargeable)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // IsRequired makes the key column NOT NULL; at 14 fixed characters, a shorter case number
        // is space-padded on read, so keys compared in memory must both be padded or both be
        // trimmed.
        entity.Property(e => e.CaseNumber)
            .IsRequired()
            .HasMaxLength(14)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag1)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag2)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag3)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag4)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag5)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CashFlag6)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.Category)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.Ch7ReconAmt).HasColumnType("money");

        // Chapter is char(2), so a one-character value such as "7" is read back as "7 ".
        entity.Property(e => e.Chapter)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.ChecksFlag)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.City)
            .HasMaxLength(35)
            .IsUnicode(false);

        entity.Property(e => e.ClmsOrderApprvdDate).HasColumnType("smalldatetime");

        entity.Property(e => e.CloseTypeCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.ClosedDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ClosingStatus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // This column and the following CMI columns need explicit names because the property names
        // change the capitalization; the amount is money, while CminumDep is stored as a
        // two-character text code, not as a number.
        entity.Property(e => e.Cmiamount)
            .HasColumnType("money")
            .HasColumnName("CMIAmount");

        entity.Property(e => e.CminumDep)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CMINumDep");

        entity.Property(e => e.CmioverUnder)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CMIOverUnder");

        entity.Property(e => e.Cmistate)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CMIState");

        // The AKA and DBA columns allow up to 255 non-Unicode characters; EF does not check the
        // length itself, so longer text is rejected by the database when saved.
        entity.Property(e => e.CoDbtrAka)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("CoDbtrAKA");

        // CoDbtrLastName here and CoDebtorLastName below are two distinct columns of the same
        // size; writing one leaves the other unchanged.
        entity.Property(e => e.CoDbtrLastName)
            .HasMaxLength(40)
            .IsUnicode(false);

        entity.Property(e => e.CoDbtrName)
            .HasMaxLength(100)
            .IsUnicode(false);

        // CoDbtrPmtFreq, CoDebtorPmtFreq and Copmtfreq are three separate char(1) columns; the
        // last one also needs its lowercase column name spelled out.
        entity.Property(e => e.CoDbtrPmtFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CoDebtorLastName)
            .HasMaxLength(40)
            .IsUnicode(false);

        entity.Property(e => e.CoDebtorPmtFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.CoEmployer1)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.CoEmployer2)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.CoPerdPmtAmt).HasColumnType("money");

        entity.Property(e => e.CoPmtAmtMth).HasColumnType("money");

        entity.Property(e => e.Comment)
            .HasMaxLength(255)
            .IsUnicode(false);

        entity.Property(e => e.ConfirmCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.ConfirmDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ConfirmHrgDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ConfirmHrgDateReset).HasColumnType("smalldatetime");

        entity.Property(e => e.Converted).HasColumnType("smalldatetime");

        entity.Property(e => e.ConvertedInDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ConvertedInFrom)
            .HasMaxLength(2)
            .IsUnicode(false);

        entity.Property(e => e.Convertedinout)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.Copmtfreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("copmtfreq");

        entity.Property(e => e.County)
            .HasMaxLength(64)
            .IsUnicode(false);

        // CreditCounseling and CreditCounseling2 hold dates, while the matching names ending in
        // "by" are separate text columns of up to 60 characters.
        entity.Property(e => e.CreditCounseling).HasColumnType("smalldatetime");

        entity.Property(e => e.CreditCounseling2)
            .HasColumnType("smalldatetime");

        entity.Property(e => e.CreditCounseling2by)
            .HasMaxLength(60)
            .IsUnicode(false);

        entity.Property(e => e.CreditCounselingby)
            .HasMaxLength(60)
            .IsUnicode(false);

        entity.Property(e => e.CurrRcpts).HasColumnType("money");

        entity.Property(e => e.DateFinalPmt).HasColumnType("smalldatetime");

        entity.Property(e => e.DateLastInquiry).HasColumnType("smalldatetime");

        entity.Property(e => e.DbtrCellPhone)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.DbtrDednAmt).HasColumnType("money");

        entity.Property(e => e.DbtrDednDate).HasColumnType("smalldatetime");

        entity.Property(e => e.DbtrDednFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // DbtrEmplyNum (14 characters) and DbtrEmplyeNum (10 characters) are different columns
        // with different limits; SpEmplyNum and SpEmplyeNum further down repeat the same pair of
        // sizes.
        entity.Property(e => e.DbtrEmplyNum)
            .HasMaxLength(14)
            .IsUnicode(false);

        entity.Property(e => e.DbtrEmplyeNum)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.DbtrOccupation)
            .HasMaxLength(25)
            .IsUnicode(false);

        entity.Property(e => e.DbtrPagerNum)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.DbtrPhone)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.DbtrPrPrdSgnDt).HasColumnType("smalldatetime");

        entity.Property(e => e.DbtrResPhone)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.DbtrTimeEmplyed)
            .HasMaxLength(6)
            .IsUnicode(false);

        // The work phone allows 19 characters while the cell, pager and residence phone columns
        // allow 13, so a value that fits here may not fit those columns.
        entity.Property(e => e.DbtrWorkPhone)
            .HasMaxLength(19)
            .IsUnicode(false);

        entity.Property(e => e.DebtorAka)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("DebtorAKA");

        entity.Property(e => e.DebtorDba)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("DebtorDBA");

        entity.Property(e => e.DebtorEmail)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("DebtorEMail");

        entity.Property(e => e.DebtorName)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.DedOrdDate1).HasColumnType("smalldatetime");

        entity.Property(e => e.DedOrdDate2).HasColumnType("smalldatetime");

        entity.Property(e => e.DelqAmt).HasColumnType("money");

        entity.Property(e => e.DelqDate).HasColumnType("smalldatetime");

        entity.Property(e => e.Div)
            .HasMaxLength(3)
            .IsUnicode(false);

        entity.Property(e => e.DsoclaimsExist)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("DSOClaimsExist");

        entity.Property(e => e.Dsocurrent)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("DSOCurrent");

        // Both EIN columns are varchar(14) without IsFixedLength, so unlike SocSec they are stored
        // exactly as written, with no padding.
        entity.Property(e => e.Ein)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("EIN");

        entity.Property(e => e.Ein2)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("EIN2");

        entity.Property(e => e.Employer1)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.Employer2)
            .HasMaxLength(10)
            .IsUnicode(false);

        // Only the column name is set here; the column type comes from the property's CLR type
        // through EF's default mapping.
        entity.Property(e => e.EpayOmit).HasColumnName("EPayOmit");

        entity.Property(e => e.FeeComplete)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.FiledDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FiledOther).HasColumnType("money");

        entity.Property(e => e.FiledPriority).HasColumnType("money");

        entity.Property(e => e.FiledTotSec).HasColumnType("money");

        entity.Property(e => e.FiledTotUnsec).HasColumnType("money");

        entity.Property(e => e.FiledTotUnsec9).HasColumnType("money");

        entity.Property(e => e.FinMgmtClass2By)
            .HasMaxLength(60)
            .IsUnicode(false);

        entity.Property(e => e.FinMgmtClassBy)
            .HasMaxLength(60)
            .IsUnicode(false);

        entity.Property(e => e.FinMgmtClassDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FinMgmtClassDate2).HasColumnType("smalldatetime");

        entity.Property(e => e.FinalAuditDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FinalReportDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FinalRptType)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.FinalbyCourtDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FirstMtgDate).HasColumnType("smalldatetime");

        entity.Property(e => e.FirstMtgReset).HasColumnType("smalldatetime");

        entity.Property(e => e.FirstMtgType)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // FirstName and LastName are limited to 30 characters each while DebtorName allows 100; of
        // these three, LastName is indexed as caselastnm and DebtorName as casenameidx.
        entity.Property(e => e.FirstName)
            .HasMaxLength(30)
            .IsUnicode(false);

        entity.Property(e => e.FullDelqAmt).HasColumnType("money");

        entity.Property(e => e.FundsAvail).HasColumnType("money");

        entity.Property(e => e.FundsAvailUnsecured).HasColumnType("money");

        entity.Property(e => e.FundsAvailableNoFee).HasColumnType("money");

        entity.Property(e => e.GovtBarDate).HasColumnType("smalldatetime");

        entity.Property(e => e.GuidelinesSentDate).HasColumnType("smalldatetime");

        entity.Property(e => e.HoldStatus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // InitPct is stored as money like the amounts, so it keeps four decimal places; the same
        // holds for PayPct, PctActualPaid and ProjPct below.
        entity.Property(e => e.InitPct).HasColumnType("money");

        entity.Property(e => e.Intrvnr1)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.Intrvnr2)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.Judge)
            .HasMaxLength(4)
            .IsUnicode(false);

        entity.Property(e => e.LastDisbDate).HasColumnType("smalldatetime");

        entity.Property(e => e.LastName)
            .HasMaxLength(30)
            .IsUnicode(false);

        entity.Property(e => e.LastPmtDate).HasColumnType("smalldatetime");

        entity.Property(e => e.LastTaxRtnRcvd)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // LastUpdtdBy is char(15), so a short value comes back padded with spaces up to 15
        // characters.
        entity.Property(e => e.LastUpdtdBy)
            .HasMaxLength(15)
            .IsUnicode(false)
            .IsFixedLength();

        // Unlike the other dates, this column is datetime, which keeps seconds, to about 3 ms, and
        // reaches back to 1753, so its times are not rounded to the minute.
        entity.Property(e => e.LastUpdtdDt)
            .HasColumnType("datetime");

        entity.Property(e => e.MailAddress1)
            .HasMaxLength(50)
            .IsUnicode(false);

        entity.Property(e => e.MailAddress2)
            .HasMaxLength(50)
            .IsUnicode(false);

        entity.Property(e => e.MailCity)
            .HasMaxLength(35)
            .IsUnicode(false);

        // MailState and MailZip are varchar and come back exactly as written, while State and Zip
        // further down are fixed-length char and come back padded.
        entity.Property(e => e.MailState)
            .HasMaxLength(2)
            .IsUnicode(false);

        entity.Property(e => e.MailZip)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.Mintopayunsec).HasColumnType("money");

        entity.Property(e => e.ModifctnPndDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ModifctnPndFlag)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.MortgageDocsDate).HasColumnType("smalldatetime");

        entity.Property(e => e.MrMs)
            .HasMaxLength(8)
            .IsUnicode(false);

        entity.Property(e => e.MsgCode1)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.MsgCode2)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.MsgCode3)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.MsgCode4)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.MtdactionCode)
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("MTDActionCode");

        entity.Property(e => e.Mtddate)
            .HasColumnType("smalldatetime")
            .HasColumnName("MTDDate");

        entity.Property(e => e.MtdresponseDate)
            .HasColumnType("smalldatetime")
            .HasColumnName("MTDResponseDate");

        entity.Property(e => e.MtminUnsecAmt)
            .HasColumnType("money")
            .HasColumnName("MTMinUnsecAmt");

        entity.Property(e => e.NoticeofIntentRun)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.Okay2Pay)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.PayPct).HasColumnType("money");

        entity.Property(e => e.PayStubsRcvd)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.PctActualPaid).HasColumnType("money");

        entity.Property(e => e.PendingStatus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.PerdPmtAmt).HasColumnType("money");

        entity.Property(e => e.PhysUpdtDate).HasColumnType("smalldatetime");

        entity.Property(e => e.PlanAmendedDate).HasColumnType("smalldatetime");

        entity.Property(e => e.PlanFiledDate).HasColumnType("smalldatetime");

        entity.Property(e => e.PmtAmtTotal).HasColumnType("money");

        entity.Property(e => e.PmtFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.PriorFilings)
            .HasMaxLength(255)
            .IsUnicode(false);

        // Probation is a four-character fixed-length text code, while ProbationAmount and
        // ProbationEndDate beside it are money and smalldatetime.
        entity.Property(e => e.Probation)
            .HasMaxLength(4)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.ProbationAmount).HasColumnType("money");

        entity.Property(e => e.ProbationEndDate).HasColumnType("smalldatetime");

        entity.Property(e => e.ProjPct).HasColumnType("money");

        entity.Property(e => e.ReinstateCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.Reinstated).HasColumnType("smalldatetime");

        entity.Property(e => e.ReinstatedDate).HasColumnType("smalldatetime");

        entity.Property(e => e.RetainCaseMinAmt).HasColumnType("money");

        // RoomNum341 is text of up to 8 characters, so leading zeros and letters are kept as
        // entered.
        entity.Property(e => e.RoomNum341)
            .HasMaxLength(8)
            .IsUnicode(false);

        entity.Property(e => e.SelfEmployed)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.SetupDate).HasColumnType("smalldatetime");

        entity.Property(e => e.SngJntBus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // SocSec and SocSec2 are char(11) and each has its own index; a shorter value is padded
        // with spaces, which matters for in-memory matching but not for SQL equality lookups.
        entity.Property(e => e.SocSec)
            .HasMaxLength(11)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.SocSec2)
            .HasMaxLength(11)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.SpDednAmt).HasColumnType("money");

        entity.Property(e => e.SpDednDate).HasColumnType("smalldatetime");

        entity.Property(e => e.SpDednFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.SpEmplyNum)
            .HasMaxLength(14)
            .IsUnicode(false);

        entity.Property(e => e.SpEmplyeNum)
            .HasMaxLength(10)
            .IsUnicode(false);

        entity.Property(e => e.SpOccupation)
            .HasMaxLength(25)
            .IsUnicode(false);

        entity.Property(e => e.SpPagerNum)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.SpPrPrdSgnDt).HasColumnType("smalldatetime");

        entity.Property(e => e.SpResPhone)
            .HasMaxLength(13)
            .IsUnicode(false);

        entity.Property(e => e.SpTimeEmplyed)
            .HasMaxLength(6)
            .IsUnicode(false);

        entity.Property(e => e.SpWorkPhone)
            .HasMaxLength(19)
            .IsUnicode(false);

        // SPCellPhone and SPNTCredNum need explicit names because of their capital letters; the
        // cell phone follows the same 13-character limit as the other phone columns.
        entity.Property(e => e.SpcellPhone)
            .HasMaxLength(13)
            .IsUnicode(false)
            .HasColumnName("SPCellPhone");

        entity.Property(e => e.SpntcredNum)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("SPNTCredNum");

        entity.Property(e => e.StartPmtDate).HasColumnType("smalldatetime");

        // State is char(2) while MailState above is varchar(2), so a one-letter value reads back
        // padded here but unpadded there.
        entity.Property(e => e.State)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        // Status is char(1); StatusHold below is a separate varchar(3) column, and HoldStatus
        // above is yet another char(1) column.
        entity.Property(e => e.Status)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.StatusHold)
            .HasMaxLength(3)
            .IsUnicode(false);

        entity.Property(e => e.StmtsSchRcvd)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.StorageBoxId)
            .HasMaxLength(8)
            .IsUnicode(false);

        entity.Property(e => e.TotalBalDue).HasColumnType("money");

        entity.Property(e => e.TotalCurrentInt).HasColumnType("money");

        entity.Property(e => e.TotalDebt).HasColumnType("money");

        entity.Property(e => e.TotalDisbursed).HasColumnType("money");

        entity.Property(e => e.TotalDueFromDebtor).HasColumnType("money");

        entity.Property(e => e.TotalDuetoDate).HasColumnType("money");

        entity.Property(e => e.TotalExemptAmt).HasColumnType("money");

        entity.Property(e => e.TotalIntPd).HasColumnType("money");

        entity.Property(e => e.TotalNoFeeAmt).HasColumnType("money");

        entity.Property(e => e.TotalObjectn).HasColumnType("money");

        // Only TotalPaidTRS needs its column name spelled out; the other totals around it map to
        // columns of the same name, and all of them use money.
        entity.Property(e => e.TotalPaidTrs)
            .HasColumnType("money")
            .HasColumnName("TotalPaidTRS");

        entity.Property(e => e.TotalPdDirect).HasColumnType("money");

        entity.Property(e => e.TotalPrinPd).HasColumnType("money");

        entity.Property(e => e.TotalPriorAccruedInt).HasColumnType("money");

        entity.Property(e => e.TotalRcpts).HasColumnType("money");

        entity.Property(e => e.TotalRefundAmt).HasColumnType("money");

        entity.Property(e => e.TotalSecuredBalance).HasColumnType("money");

        entity.Property(e => e.TotalUnsecPaid).HasColumnType("money");

        entity.Property(e => e.TotalUnsectoPay).HasColumnType("money");

        entity.Property(e => e.TotalUnsecuredBal).HasColumnType("money");

        // Zip is char(10), so a value such as "12345" is read back as "12345" followed by five
        // spaces, whereas MailZip keeps the value unpadded.
        entity.Property(e => e.Zip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength();
    }
}
