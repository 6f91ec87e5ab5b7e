/*
 * Maps application settings as key-value rows keyed by the pair of application name and key name,
 * so a key name is unique only within one application; an extra index covers the application name
 * alone.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class ApplicationSettingConfiguration : IEntityTypeConfiguration<ApplicationSetting>
    {
        public void Configure(EntityTypeBuilder<ApplicationSetting> entity)
        {
            entity.HasKey(e => new { e.ApplicationName, e.KeyName })
                .HasName("PK_ApplicationSettings_ApplicationName_KeyName");

            entity.HasIndex(e => e.ApplicationName, "IX_ApplicationName");

            entity.Property(e => e.ApplicationName).IsUnicode(false).HasMaxLength(64);
            entity.Property(e => e.KeyName).IsUnicode(false).HasMaxLength(64);
            entity.Property(e => e.KeyValue).IsUnicode(false).HasMaxLength(255);
        }
    }
}
