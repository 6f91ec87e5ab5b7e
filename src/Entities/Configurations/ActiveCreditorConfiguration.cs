/*
 * Maps the creditor entity to the ActiveCreditors table for EF Core, renaming many properties to
 * their column names and sizing each as non-Unicode text. The primary key is nonclustered, while a
 * separate unique index on the same column is clustered. Many fixed-length text columns get a
 * value converter that trims trailing spaces both when reading and when writing, so padded char
 * values come back without padding.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class ActiveCreditorConfiguration : IEntityTypeConfiguration<ActiveCreditor>
    {
        public void Configure(EntityTypeBuilder<ActiveCreditor> entity)
        {
            // Declared nonclustered so that the named unique index credidx below, rather than the
            // key constraint, can be the clustered index.
            entity.HasKey(e => e.Id).IsClustered(false);

            entity.ToTable("ActiveCreditors");

            // Clustered and unique over the key column; SQL Server allows only one clustered index
            // per table, which is why the key above opts out.
            entity.HasIndex(e => e.Id, "credidx").IsClustered().IsUnique();
            // Non-unique, so several creditors may share a name.
            entity.HasIndex(e => e.Name, "crednameidx");

            entity.Property(e => e.AccountNumber).IsUnicode(false).HasMaxLength(64).HasColumnName("AccountNum");
            // The converter trims trailing spaces in both directions and passes null through
            // unchanged; for example, "12 Main St   " is read and saved as "12 Main St". Leading
            // spaces are kept.
            entity.Property(e => e.Address1).IsUnicode(false).HasMaxLength(40).HasColumnName("Address1").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.Address2).IsUnicode(false).HasMaxLength(40).HasColumnName("Address2").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.AlphaSort).IsUnicode(false).HasMaxLength(30).HasColumnName("AlphaSort");
            // A fixed length of 64 means char(64) on SQL Server, so stored values are padded; the
            // trim converter removes that padding on read.
            entity.Property(e => e.ABANumber).IsUnicode(false).IsFixedLength(true).HasMaxLength(64).HasColumnName("BankABANumber").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.ABACheckDigit).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasColumnName("BankABANumberCheckDigit").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.BankAccountType).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasColumnName("BankAcctType");
            entity.Property(e => e.BusinessTypeCode).IsUnicode(false).HasMaxLength(26);
            entity.Property(e => e.CheckTo).IsUnicode(false).IsFixedLength(true).HasMaxLength(8).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            // City uses Trim rather than TrimEnd, so leading spaces are removed too: "
            // Springfield " becomes "Springfield" on read and write.
            entity.Property(e => e.City).IsUnicode(false).HasMaxLength(25).HasConversion(v => v == null ? null : v.Trim(), v => v == null ? null : v.Trim());
            entity.Property(e => e.Comment).IsUnicode(false).HasMaxLength(50);
            // Also trimmed on both ends, like City and unlike the other converted columns.
            entity.Property(e => e.Contact).IsUnicode(false).HasMaxLength(50).HasConversion(v => v == null ? null : v.Trim(), v => v == null ? null : v.Trim());
            // Mapped to the column CrLastUpdate and stored as smalldatetime, which keeps only
            // minute precision.
            entity.Property(e => e.LastUpdated).HasColumnType("smalldatetime").HasColumnName("CrLastUpdate");
            entity.Property(e => e.LastUpdatedBy).IsUnicode(false).HasMaxLength(178).HasColumnName("CrLastUpdateBy");
            entity.Property(e => e.NDCNumber).IsUnicode(false).HasMaxLength(12).HasColumnName("CrNDCNum");
            entity.Property(e => e.Type).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasColumnName("CredType").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            // The key property maps to CreditorNum as char(10); because its converter trims,
            // tracked key values are unpadded, e.g. "A123" stored padded to ten characters comes
            // back as "A123".
            entity.Property(e => e.Id).IsUnicode(false).IsFixedLength(true).HasMaxLength(10).HasColumnName("CreditorNum").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.I9Expiration).HasColumnType("smalldatetime").HasColumnName("DateI9Expires");
            entity.Property(e => e.DateLastI9).HasColumnType("smalldatetime");
            entity.Property(e => e.Email).IsUnicode(false).HasMaxLength(255).HasColumnName("EMailAddr");
            entity.Property(e => e.Email2).IsUnicode(false).HasMaxLength(255).HasColumnName("EmailAddr2");
            entity.Property(e => e.PayToEmail).IsUnicode(false).HasMaxLength(255).HasColumnName("EMailAddrPAyTo");
            entity.Property(e => e.Fax).IsUnicode(false).IsFixedLength(true).HasMaxLength(13).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.IATAccount).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasColumnName("IATAccount").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.Name).IsUnicode(false).HasMaxLength(50).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.PayType).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.Phone).IsUnicode(false).IsFixedLength(true).HasMaxLength(20).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.SingleChecks).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.SortOnAddress1).IsUnicode(false).IsFixedLength(true).HasMaxLength(1).HasColumnName("sortaddr1").HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.State).IsUnicode(false).IsFixedLength(true).HasMaxLength(2).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
            entity.Property(e => e.TaxId).IsUnicode(false).HasMaxLength(32).HasColumnName("TaxIDNumber");
            // Zip is char(10) and trimmed, so a five-digit zip stored with padding reads back as
            // five characters.
            entity.Property(e => e.Zip).IsUnicode(false).IsFixedLength(true).HasMaxLength(10).HasConversion(v => v == null ? null : v.TrimEnd(), v => v == null ? null : v.TrimEnd());
        }
    }
}
