/*
 * Maps the CaseSpouse entity onto the existing "casespouse" table for Entity Framework Core, one
 * row per case keyed by SpCaseId. Configure runs once while the model is built and fixes the key,
 * the indexes, and each column's SQL type, width and name. Most text columns are fixed-width
 * non-Unicode and are padded with spaces, while a few are variable-width.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CaseSpouseConfiguration : IEntityTypeConfiguration<CaseSpouse>
{
    public void Configure(EntityTypeBuilder<CaseSpouse> entity)
    {
        // The key is marked nonclustered because SQL Server permits only one clustered index per
        // table, and that slot goes to the named unique index on the same column below.
        entity.HasKey(e => e.SpCaseId).IsClustered(false);

        entity.ToTable("casespouse");

        entity.HasIndex(e => e.SpCaseId, "CaseSpouseidx").IsUnique().IsClustered();

        // Fixed length with non-Unicode gives char(40), so a shorter value such as "12 Elm" comes
        // back padded with 34 trailing spaces, and callers may need to trim it.
        entity.Property(e => e.SpAddress1)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpAddress2)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpBankAcctNum)
            .HasMaxLength(18)
            .IsUnicode(false)
            .IsFixedLength();
        // An explicit column name is needed wherever the property casing differs from the column,
        // because otherwise the property name would be used as the column name.
        entity.Property(e => e.SpBankAchauthorizationCode)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("SpBankACHAuthorizationCode");
        // The SQL Server money type holds four decimal places.
        entity.Property(e => e.SpBankAchwithdrawalAmount)
            .HasColumnType("money")
            .HasColumnName("SpBankACHWithdrawalAmount");
        entity.Property(e => e.SpBankNumber)
            .HasMaxLength(8)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpBankNumberCheckDigit)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpBankWithdrawStartDate).HasColumnType("datetime");
        entity.Property(e => e.SpBankWithdrawalFreq)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength();
        // As a char(14) key, a shorter case id is stored padded, and SQL Server equality ignores
        // trailing spaces.
        entity.Property(e => e.SpCaseId)
            .HasMaxLength(14)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpCity)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        // With no IsFixedLength this is varchar(40), which stores values unpadded, as with SpEmail
        // and SpMrMs.
        entity.Property(e => e.SpDba)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("SpDBA");
        entity.Property(e => e.SpEin)
            .HasMaxLength(12)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("SpEIN");
        entity.Property(e => e.SpEmail)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("SpEMail");
        // smalldatetime keeps only whole minutes, unlike the datetime start date above.
        entity.Property(e => e.SpLastUpdate).HasColumnType("smalldatetime");
        entity.Property(e => e.SpMrMs)
            .HasMaxLength(8)
            .IsUnicode(false);
        entity.Property(e => e.SpName)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpPhone)
            .HasMaxLength(13)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpResAddress1)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpResAddress2)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpResCity)
            .HasMaxLength(40)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpResSt)
            .HasMaxLength(4)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("SpResST");
        entity.Property(e => e.SpResZip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength();
        entity.Property(e => e.SpSsno)
            .HasMaxLength(12)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("SpSSNo");
        entity.Property(e => e.SpSt)
            .HasMaxLength(4)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("SpST");
        entity.Property(e => e.SpZip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength();
    }
}
