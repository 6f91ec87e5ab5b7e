/*
 * Maps MediaType to the mediatypes table, using lowercase column names such as extension_filter
 * for ExtensionFilter, with Id as the key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Configures the MediaType entity mappings for Entity Framework Core.
/// </summary>
public class MediaTypeConfiguration : IEntityTypeConfiguration<MediaType>
{
    public void Configure(EntityTypeBuilder<MediaType> entity)
    {
        entity.ToTable("mediatypes");

        entity.HasKey(mt => mt.Id);

        entity.Property(mt => mt.Id)
            .HasColumnName("id");

        // The maximum lengths become the column sizes. A value longer than 20 here, or longer than
        // the limits below, is rejected by SQL Server when saved, not by EF Core.
        entity.Property(mt => mt.Extensions)
            .HasColumnName("extensions")
            .HasMaxLength(20);

        entity.Property(mt => mt.Description)
            .HasColumnName("description")
            .HasMaxLength(60);

        entity.Property(mt => mt.StorageFolder)
            .HasColumnName("storagefolder")
            .HasMaxLength(255);

        entity.Property(mt => mt.ExtensionFilter)
            .HasColumnName("extension_filter")
            .HasMaxLength(100);
    }
}
