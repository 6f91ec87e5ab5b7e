/*
 * Maps suspense transactions onto the Suspense table, with non-Unicode text columns, a money
 * amount and a transaction date stored to the minute.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class SuspenseTransactionConfiguration : IEntityTypeConfiguration<SuspenseTransaction>
{
  public void Configure(EntityTypeBuilder<SuspenseTransaction> entity)
  {
    // Case key, transaction date and input id together identify a row. Because smalldatetime keeps
    // only minutes, entries for one case and input id at 10:15:10 and 10:15:25 both store 10:15
    // and share a key.
    entity.ToTable("Suspense")
        .HasKey(e => new { e.SuspCaseKey, e.SuspTranDate, e.SuspInputId });

    entity.Property(e => e.SuspCaseKey)
        .HasMaxLength(14)
        .IsUnicode(false).IsFixedLength();

    entity.Property(e => e.SuspTranDate).HasColumnType("smalldatetime");

    entity.Property(e => e.SuspInputId)
        .HasMaxLength(16)
        .IsUnicode(false);

    entity.Property(e => e.SuspAmt).HasColumnType("money");

    entity.Property(e => e.SuspTrType)
        .HasMaxLength(2)
        .IsUnicode(false).IsFixedLength();

    entity.Property(e => e.SuspSrcType)
        .HasMaxLength(2)
        .IsUnicode(false).IsFixedLength();

    entity.Property(e => e.SuspDescr)
        .HasMaxLength(40)
        .IsUnicode(false);
  }
}
