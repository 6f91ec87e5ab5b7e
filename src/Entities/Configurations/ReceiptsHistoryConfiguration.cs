/*
 * Maps the Receipt entity to the rcptshist table. Each row is identified by the combination of
 * journal id, journal line and case key. That composite key is nonclustered, while a non-unique
 * clustered index on the case key stores each case's receipts together. Amounts use the money
 * type. Dates mix datetime and smalldatetime, and one- or two-character codes are fixed-length
 * char columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class ReceiptsHistoryConfiguration : IEntityTypeConfiguration<Receipt>
{
    public void Configure(EntityTypeBuilder<Receipt> entity)
    {
        entity.ToTable("rcptshist");

        entity.HasKey(e => new { e.RcptHistJrnlId, e.RcptHistJrnlLine, e.RcptHistCaseKey }).IsClustered(false);

        entity.HasIndex(e => e.RcptHistCaseKey, "rcptshistidx").IsClustered();

        entity.Property(e => e.RcptHistAmt)
            .HasColumnType("money");

        // The case key is char(14) with no trim converter, so values read back carry trailing
        // spaces up to 14 characters.
        entity.Property(e => e.RcptHistCaseKey)
            .HasMaxLength(14)
            .IsUnicode(false)
            .IsFixedLength()
            .ValueGeneratedNever()
            .IsRequired();

        entity.Property(e => e.RcptHistDescr)
            .HasMaxLength(40)
            .IsUnicode(false);

        entity.Property(e => e.RcptHistDocId)
            .HasMaxLength(16)
            .IsUnicode(false);

        entity.Property(e => e.RcptHistDocLink)
            .HasMaxLength(16)
            .IsUnicode(false);

        entity.Property(e => e.RcptHistEnterDate)
            .HasColumnType("datetime");

        entity.Property(e => e.RcptHistFeeTakenAmt)
            .HasColumnType("money");

        entity.Property(e => e.RcptHistInputId)
            .HasMaxLength(16)
            .IsUnicode(false);

        entity.Property(e => e.RcptHistJrnlId)
            .HasMaxLength(10)
            .IsUnicode(false)
            .ValueGeneratedNever()
            .IsRequired();

        // The line number is never generated by EF Core or the database; the caller must set it.
        entity.Property(e => e.RcptHistJrnlLine)
            .ValueGeneratedNever()
            .IsRequired();

        entity.Property(e => e.RcptHistLastUpdate)
            .HasColumnType("smalldatetime");

        entity.Property(e => e.RcptHistNoFeeCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.RcptHistOriginalDate)
            .HasColumnType("smalldatetime");

        entity.Property(e => e.RcptHistSrcType)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.RcptHistToAccount)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.RcptHistTrType)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength();

        entity.Property(e => e.RcptHistTranDate)
            .HasColumnType("smalldatetime");

        entity.Property(e => e.RcpthistDisbursed)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();

        // This column is variable-length, so unlike RcptHistCaseKey its values are stored and read
        // without padding.
        entity.Property(e => e.Rcpthistempid)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("rcpthistempid");

        entity.Property(e => e.Rcpthiststatus)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("rcpthiststatus");
    }
}
