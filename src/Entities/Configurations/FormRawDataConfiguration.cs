/*
 * Maps FormRawData to the FormRawData table, one row per case number. For each of nine forms it
 * stores three things: the raw content as non-Unicode text, the reviewer's name of up to 100
 * characters, and the review time as datetime. The properties are configured in three groups:
 * content, reviewer, then review time.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class FormRawDataConfiguration : IEntityTypeConfiguration<FormRawData>
{
    public void Configure(EntityTypeBuilder<FormRawData> entity)
    {
        entity.ToTable("FormRawData");

        entity.HasKey(e => e.CaseNumber);

        // The case number is char(14). On write the value passes unchanged and the database pads
        // it. On read, trailing spaces are trimmed, so "ABC" stored as "ABC" plus eleven spaces
        // comes back as "ABC".
        entity.Property(e => e.CaseNumber)
            .HasMaxLength(14)
            .IsFixedLength()
            .IsUnicode(false)
            .HasConversion(
                v => v,
                v => v.TrimEnd());

        // No maximum length is set on the content columns, so on SQL Server EF Core maps them to
        // varchar(max), which is wide enough to hold a whole form's raw text.
        entity.Property(e => e.Form101).IsUnicode(false);
        entity.Property(e => e.Form106Sum).IsUnicode(false);
        entity.Property(e => e.Form106AB).IsUnicode(false);
        entity.Property(e => e.Form106D).IsUnicode(false);
        entity.Property(e => e.Form106EF).IsUnicode(false);
        entity.Property(e => e.Form106I).IsUnicode(false);
        entity.Property(e => e.Form106J).IsUnicode(false);
        entity.Property(e => e.Form107).IsUnicode(false);
        entity.Property(e => e.Form309I).IsUnicode(false);

        // The reviewer columns are each capped at 100 characters; a longer name is rejected by SQL
        // Server on save, not truncated by EF Core.
        entity.Property(e => e.Form101ReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106SumReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106ABReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106DReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106EFReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106IReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form106JReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form107ReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        entity.Property(e => e.Form309IReviewedBy)
            .HasMaxLength(100)
            .IsUnicode(false);

        // datetime keeps review times to roughly 3 ms precision, unlike the minute-rounded
        // smalldatetime columns used in other tables.
        entity.Property(e => e.Form101ReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106SumReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106ABReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106DReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106EFReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106IReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form106JReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form107ReviewedOn)
            .HasColumnType("datetime");

        entity.Property(e => e.Form309IReviewedOn)
            .HasColumnType("datetime");
    }
}
