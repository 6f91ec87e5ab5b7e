/*
 * Maps the journal entity to the ACHJournals table for Entity Framework Core, naming its primary
 * key constraint and setting SQL Server column types and fixed-length non-Unicode widths.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class ACHJournalConfiguration : IEntityTypeConfiguration<ACHJournal>
    {
        public void Configure(EntityTypeBuilder<ACHJournal> entity)
        {
            entity.HasKey(e => e.JrnlId)
                .HasName("PK_ACHJournals_JrnlId");

            entity.ToTable("ACHJournals");

            entity.Property(e => e.JrnlCreatedDate).HasColumnType("smalldatetime");
            entity.Property(e => e.JrnlTotal).HasColumnType("money");
            entity.Property(e => e.JrnlUserId).IsUnicode(false).IsFixedLength(true).HasMaxLength(10);
            // Exactly six non-Unicode characters, mapped as char(6) on SQL Server.
            entity.Property(e => e.JrnlYrMo).IsUnicode(false).IsFixedLength(true).HasMaxLength(6);
        }
    }
}
