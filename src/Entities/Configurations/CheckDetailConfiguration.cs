/*
 * Maps the keyless CheckDetail entity onto the CheckDetail table, setting SQL Server types and
 * lengths for its check, payee address and case-reference columns. With no key, rows can be read
 * through queries but EF Core does not track them, so they cannot be inserted, updated or deleted
 * through SaveChanges. Properties not listed here take their column type from the CLR property by
 * convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class CheckDetailConfiguration : IEntityTypeConfiguration<CheckDetail>
    {
        public void Configure(EntityTypeBuilder<CheckDetail> entity)
        {
            entity.HasNoKey();

            entity.ToTable("CheckDetail");

            // Fixed-length non-Unicode columns like this one map to char(n): a value shorter than
            // n, such as "AB" in char(3), reads back as "AB " with a trailing space.
            entity.Property(e => e.AccountType)
                .HasMaxLength(3)
                .IsUnicode(false)
                .IsFixedLength();
            // money is stored with four decimal places, so a decimal with more places loses the
            // extra digits on saving.
            entity.Property(e => e.Balance)
                .HasColumnType("money");
            entity.Property(e => e.CheckAddr1)
                .HasMaxLength(50)
                .IsUnicode(false);
            entity.Property(e => e.CheckAddr2)
                .HasMaxLength(50)
                .IsUnicode(false);
            entity.Property(e => e.CheckCity)
                .HasMaxLength(35)
                .IsUnicode(false);
            // smalldatetime keeps minute precision only.
            entity.Property(e => e.CheckDate)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.CheckName)
                .HasMaxLength(50)
                .IsUnicode(false);
            entity.Property(e => e.CheckPayType)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CheckState)
                .HasMaxLength(5)
                .IsUnicode(false);
            entity.Property(e => e.CheckZip)
                .HasMaxLength(10)
                .IsUnicode(false);
            entity.Property(e => e.ClassCd)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.ClassModify)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CurrMonthPmtDate)
                .HasColumnType("smalldatetime");
            // The explicit names from here on fix the exact spelling of the column, which differs
            // from the property name in capitalisation, as DcaseNum against DCaseNum.
            entity.Property(e => e.DCurrMthNumPaid).HasColumnName("dCurrMthNumPaid");
            // Case and claim numbers use the same fixed widths, 14 and 4 characters, as CsNtCaseId
            // and CsNtClmId in the case-note mapping.
            entity.Property(e => e.DcaseNum)
                .HasMaxLength(14)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DCaseNum");
            entity.Property(e => e.Dchapter)
                .HasMaxLength(2)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DChapter");
            entity.Property(e => e.DclmNum)
                .HasMaxLength(4)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DClmNum");
            entity.Property(e => e.DcredNumb)
                .HasMaxLength(10)
                .IsUnicode(false)
                .IsFixedLength()
                .HasColumnName("DCredNumb");
            // Like the other length-1 fixed columns in this mapping, this holds exactly one
            // non-Unicode character per row when it is not null.
            entity.Property(e => e.DtlChkPrtd)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.HistoryPosted)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
        }
    }
}
