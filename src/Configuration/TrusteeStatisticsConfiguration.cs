/*
 * Maps TrusteeStatistics to the trustee_statistics view, a set of case counts that EF Core reads
 * without a key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class TrusteeStatisticsConfiguration : IEntityTypeConfiguration<TrusteeStatistics>
{
    public void Configure(EntityTypeBuilder<TrusteeStatistics> entity)
    {
        // With no key, the results are never tracked and cannot be written back through
        // SaveChanges.
        entity.HasNoKey();

        // No schema is given, so the view resolves in the context's default schema, unlike the
        // reporting schema used for receipts totals.
        entity.ToView("trustee_statistics");

        // A holds at most one non-Unicode character.
        entity.Property(e => e.A)
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("a");
        // These column names are camelCase, unlike the lower-case names in the other mappings, so
        // each string must match the view exactly.
        entity.Property(e => e.ActiveCases).HasColumnName("activeCases");
        entity.Property(e => e.ClosedLast30).HasColumnName("closedLast30");
        entity.Property(e => e.FirstMtgNext30).HasColumnName("firstMtgNext30");
        entity.Property(e => e.OpenedLast30).HasColumnName("openedLast30");
        entity.Property(e => e.PendingClosed).HasColumnName("pendingClosed");
        entity.Property(e => e.ActiveConfirmed).HasColumnName("activeConfirmed");
        entity.Property(e => e.ActiveUnconfirmed).HasColumnName("activeUnconfirmed");
        entity.Property(e => e.UnconfirmedUnder30).HasColumnName("unconfirmedUnder30");
        entity.Property(e => e.Unconfirmed30to60).HasColumnName("unconfirmed30to60");
        entity.Property(e => e.Unconfirmed60to90).HasColumnName("unconfirmed60to90");
        entity.Property(e => e.UnconfirmedOver90).HasColumnName("unconfirmedOver90");
    }
}
