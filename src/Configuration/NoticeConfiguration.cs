/*
 * Maps sent notices onto the notice table in the log schema. NoticeId becomes the key by EF's
 * naming convention, and the sent time defaults on the server when left unset.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class NoticeConfiguration : IEntityTypeConfiguration<Notice>
{
    public void Configure(EntityTypeBuilder<Notice> entity)
    {
        entity.ToTable("notice", "log");

        entity.Property(e => e.NoticeId)
            .HasColumnName("notice_id");

        entity.Property(e => e.Detail)
            .IsUnicode(false)
            .HasColumnName("detail");

        // From and To are reserved words in SQL, but EF brackets column names on SQL Server, so
        // these map as given.
        entity.Property(e => e.From)
            .IsUnicode(false)
            .HasMaxLength(256)
            .HasColumnName("from");

        entity.Property(e => e.Sent)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("sent");

        entity.Property(e => e.Title)
            .IsUnicode(false)
            .HasMaxLength(64)
            .HasColumnName("title");

        entity.Property(e => e.To)
            .IsUnicode(false)
            .HasMaxLength(255)
            .HasColumnName("to");
    }
}
