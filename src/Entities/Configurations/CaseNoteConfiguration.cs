/*
 * Maps the CaseNote entity onto the casenotesint table for Entity Framework Core, setting its
 * three-part key, its clustered index and the SQL Server type and length of each text, date and
 * amount column. Configure runs while the model is built, and the settings here decide the column
 * types used in generated schema and query parameters.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class CaseNoteConfiguration : IEntityTypeConfiguration<CaseNote>
    {
        public void Configure(EntityTypeBuilder<CaseNote> entity) 
        {
            // A note is identified only by case, claim and sequence number together; the key is
            // made nonclustered because SQL Server allows one clustered index per table, and that
            // role goes to pk_casenotes below.
            entity.HasKey(e => new { e.CsNtCaseId, e.CsNtClmId, e.Csntseqnum}).IsClustered(false);

            entity.ToTable("casenotesint");
            
            // Same three columns as the key, as a unique clustered index, so rows are physically
            // ordered by case, then claim, then sequence number.
            entity.HasIndex(e => new { e.CsNtCaseId, e.CsNtClmId, e.Csntseqnum}, "pk_casenotes").IsUnique().IsClustered();
            
            entity.Property(e => e.AssignedBy)
                .HasMaxLength(25)
                .IsUnicode(false);
            
            entity.Property(e => e.AssignedTo)
                .HasMaxLength(25)
                .IsUnicode(false);
            
            entity.Property(e => e.ComletedBy)
                .HasMaxLength(25)
                .IsUnicode(false);
            entity.Property(e => e.CompletedBy)
                .HasMaxLength(25)
                .IsUnicode(false);
            // smalldatetime keeps minute precision only, so seconds on a stored DateTime are
            // rounded to the nearest minute; this holds for every smalldatetime column in this
            // mapping.
            entity.Property(e => e.CsNtActnDate)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.CsNtAmount)
                .HasColumnType("money");
            // Non-Unicode with a fixed length maps to char(14): shorter values come back padded
            // with spaces, so a 10-character id reads back with 4 trailing spaces, which matters
            // when comparing values in memory.
            entity.Property(e => e.CsNtCaseId)
                .HasMaxLength(14)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CsNtClmId)
                .HasMaxLength(4)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CsNtCode)
                .HasMaxLength(4)
                .IsUnicode(false);
            entity.Property(e => e.CsNtDispCode)
                .HasMaxLength(4)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CsNtDispDate)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.CsNtEntryDate)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.CsNtInitial)
                .HasMaxLength(25)
                .IsUnicode(false);
            entity.Property(e => e.CsNtInternal)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CsNtJudge)
                .HasMaxLength(4)
                .IsUnicode(false);
            entity.Property(e => e.CsNtLastUpdate)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.CsNtReference)
                .HasMaxLength(16)
                .IsUnicode(false);
            entity.Property(e => e.CsNtSource)
                .HasMaxLength(1)
                .IsUnicode(false)
                .IsFixedLength();
            entity.Property(e => e.CsNtText)
                .HasMaxLength(255)
                .IsUnicode(false);
            // Explicit lower-case column name; properties without HasColumnName take their column
            // name from the property name by convention.
            entity.Property(e => e.Csntseqnum).HasColumnName("csntseqnum");
            entity.Property(e => e.DateAssigned)
                .HasColumnType("smalldatetime");
            entity.Property(e => e.DateCompleted)
                .HasColumnType("smalldatetime");
        }
    }
}
