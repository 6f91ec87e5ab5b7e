/*
 * Maps EditLock rows in the locks table, where each lock holds an object name, a record key, a
 * user name and the time it was taken.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class EditLockConfiguration : IEntityTypeConfiguration<EditLock>
{
    public void Configure(EntityTypeBuilder<EditLock> entity)
    {
        // Names the key constraint pk_locks and makes it the clustered index.
        entity.HasKey(l => l.LockId).IsClustered().HasName("pk_locks");

        entity.ToTable("locks");

        // ValueGeneratedNever makes EF Core send LockId exactly as set on the entity, so callers
        // must assign a unique value before inserting or the key will clash.
        entity.Property(l => l.LockId)
              .HasColumnName("lockid")
              .ValueGeneratedNever();

        entity.Property(l => l.ObjectName)
              .HasColumnName("objectname")
              .HasMaxLength(255)
              .IsUnicode(false);

        entity.Property(l => l.UserName)
              .HasColumnName("username")
              .HasMaxLength(50)
              .IsUnicode(false);

        entity.Property(l => l.RecKey)
              .HasColumnName("reckey")
              .HasMaxLength(50)
              .IsUnicode(false);

        // smalldatetime keeps only minute precision, so the seconds of a LockTime are rounded away
        // when it is saved.
        entity.Property(l => l.LockTime)
              .HasColumnName("locktime")
              .HasColumnType("smalldatetime");
    }
}
