/*
 * Maps log events onto the event table in the log schema. No key is set here, so EF's naming
 * convention (type name plus Id) picks EventId, and the server fills the occurred time when an
 * insert leaves it out.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class EventConfiguration : IEntityTypeConfiguration<Event>
{
    public void Configure(EntityTypeBuilder<Event> entity)
    {
        entity.ToTable("event", "log");

        entity.Property(e => e.EventId)
            .HasColumnName("event_id");

        entity.Property(e => e.Detail)
            .IsUnicode(false)
            .HasColumnName("detail");

        // getdate() applies only when EF omits the column on insert, which it does when Occurred
        // still holds its CLR default value.
        entity.Property(e => e.Occurred)
            .HasDefaultValueSql("(getdate())")
            .HasColumnType("datetime")
            .HasColumnName("occurred");

        entity.Property(e => e.Severity)
            .HasColumnName("severity");

        entity.Property(e => e.Source)
            .IsUnicode(false)
            .HasMaxLength(256)
            .HasColumnName("source");

        entity.Property(e => e.Title)
            .IsUnicode(false)
            .HasMaxLength(64)
            .HasColumnName("title");
    }
}
