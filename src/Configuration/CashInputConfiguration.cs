/*
 * Maps the CashInput entity onto the SQL Server table cashinput with EF Core's fluent API. It sets
 * a three-part key of journal year-month, journal count and line number, adds two indexes, and
 * gives each property a column name and storage type. EF Core calls Configure while it builds the
 * model, not on each query. Text columns are non-Unicode, and many are fixed-length, so they
 * become char(n) or varchar(n); amounts use money.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CashInputConfiguration : IEntityTypeConfiguration<CashInput>
{
    public void Configure(EntityTypeBuilder<CashInput> entity)
    {
        // The key is marked nonclustered so that the clustered slot is left to the named index
        // below. SQL Server allows only one clustered index per table, so marking both as
        // clustered would make the generated schema fail.
        entity.HasKey(e => new { e.JournalYearMonth, e.JournalCount, e.LineNum }).IsClustered(false);

        entity.ToTable("cashinput");

        // This unique clustered index covers the same three columns as the key, so rows are stored
        // physically in year-month, count and line order.
        entity.HasIndex(e => new { e.JournalYearMonth, e.JournalCount, e.LineNum }, "cashinpttidx")
            .IsUnique()
            .IsClustered();

        // This non-unique index speeds lookups on the check number column only.
        entity.HasIndex(e => e.CheckNumber, "cwchknumissued");

        // Single-character fields such as this one are stored as char(1). This mapping does not
        // define which values they may hold.
        entity.Property(e => e.ACH)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWACH");
        entity.Property(e => e.BankNumber)
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("CWBankNum");
        entity.Property(e => e.CaseNumber)
            .HasMaxLength(14)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWCaseNum");
        entity.Property(e => e.Chapter)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWChapter");
        // A fixed length of 16 means shorter check numbers are stored padded with spaces. SQL
        // Server equality ignores trailing spaces, but the value read back into .NET keeps them.
        entity.Property(e => e.CheckNumber)
            .HasMaxLength(16)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWCheckNum");
        // With no facets set, this column's type comes from the property's CLR type by convention.
        entity.Property(e => e.ChkNumberIssued).HasColumnName("CWChkNumIssued");
        entity.Property(e => e.Closed)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWClosed");
        entity.Property(e => e.Confirm)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWConfirm");
        entity.Property(e => e.DailyPost)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWDailyPost");
        // smalldatetime keeps only minutes, so seconds are rounded away. Its range is limited to
        // the years 1900 to 2079.
        entity.Property(e => e.Date)
            .HasColumnType("smalldatetime")
            .HasColumnName("CWDate");
        entity.Property(e => e.Description)
            .HasMaxLength(80)
            .IsUnicode(false)
            .HasColumnName("CWDescr");
        entity.Property(e => e.EmployerId)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("cwempid");
        entity.Property(e => e.EnteredDate)
            .HasColumnType("smalldatetime")
            .HasColumnName("CWEnterDate");
        // The money type holds four decimal places.
        entity.Property(e => e.FeeRate)
            .HasColumnType("money")
            .HasColumnName("CWFeeRate");
        entity.Property(e => e.FeeTakenAmount)
            .HasColumnType("money")
            .HasColumnName("CWFeeTakenAmt");
        entity.Property(e => e.ImageFile)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("cwimagefile");
        entity.Property(e => e.ImageIndexed).HasColumnName("cwimageindexed");
        entity.Property(e => e.Sequence)
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWInputSeqNum");
        entity.Property(e => e.JournalCount)
            .HasMaxLength(4)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWJrnlCnt");
        // The year-month and count key parts are character columns, so the clustered index sorts
        // them as text. For example, "10" sorts before "9" unless both values have the same width.
        entity.Property(e => e.JournalYearMonth)
            .HasMaxLength(6)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWJrnlYrMo");
        entity.Property(e => e.LineNum).HasColumnName("CWLineNum");
        entity.Property(e => e.NoFee)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWNofee");
        entity.Property(e => e.PayOnCaseAmount)
            .HasColumnType("money")
            .HasColumnName("CWPayOnCaseAmt");
        entity.Property(e => e.Payee)
            .HasMaxLength(100)
            .IsUnicode(false)
            .HasColumnName("CWPayee");
        // Unlike CaseNumber's char(14), this column is varchar(14) and is not padded.
        entity.Property(e => e.PaidCaseNumber)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("CWPdCaseNum");
        entity.Property(e => e.PostedCash)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWPostedCash");
        entity.Property(e => e.ReceiptAmount)
            .HasColumnType("money")
            .HasColumnName("CWReceiptAmt");
        entity.Property(e => e.RegisterPrint)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWRegPrt");
        // This column is not fixed-length, so it is varchar(1), unlike the char(1) columns around
        // it.
        entity.Property(e => e.TransactionCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("CWTranCode");
        entity.Property(e => e.FundsType)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWTypeFunds");
        entity.Property(e => e.UserId)
            .HasMaxLength(8)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("CWUserID");
        entity.Property(e => e.PositivePayBatch).HasColumnName("pospaybatch");
    }
}
