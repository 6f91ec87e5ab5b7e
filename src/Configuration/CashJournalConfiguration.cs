/*
 * Maps the CashJournal entity onto the cashjournals table, keyed by a fixed-width journal id.
 * Names, lengths and SQL Server types are given for its batch, posting time, source, total, user
 * and status columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CashJournalConfiguration : IEntityTypeConfiguration<CashJournal>
{
    public void Configure(EntityTypeBuilder<CashJournal> entity)
    {
        // Naming the constraint makes migrations use pk_cashjournals_jrnlid instead of EF Core's
        // default key name.
        entity.HasKey(e => e.Id).HasName("pk_cashjournals_jrnlid");

        entity.ToTable("cashjournals");

        // The id is char(10), so shorter ids come back padded with trailing spaces.
        entity.Property(e => e.Id)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("JrnlId");
        entity.Property(e => e.BatchId)
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("JrnlBatchId");
        // Posted uses datetime rather than smalldatetime, so it keeps seconds and fractions of a
        // second.
        entity.Property(e => e.Posted)
            .HasColumnType("datetime")
            .HasColumnName("JrnlPosted");
        entity.Property(e => e.Source)
            .HasMaxLength(64)
            .IsUnicode(false)
            .HasColumnName("JrnlSource");
        entity.Property(e => e.Total)
            .HasColumnType("money")
            .HasColumnName("JrnlTotal");
        entity.Property(e => e.UserId)
            .HasMaxLength(178)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("JrnlUserId");
        // Status is stored as a single char in a column whose name is lower-case.
        entity.Property(e => e.Status)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("status");
    }
}
