/*
 * Maps the Country entity onto the country_codes table. The key is the id column, and the other
 * columns hold the ISO 3166 names and codes, sovereignty, a subcode reference and a top-level
 * domain, all as non-Unicode text except the numeric code.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CountryConfiguration : IEntityTypeConfiguration<Country>
{
    public void Configure(EntityTypeBuilder<Country> entity)
    {
        entity.ToTable("country_codes");

        // The key is the single Id property, stored in column id.
        entity.HasKey(e => e.Id);

        entity.Property(e => e.Id).HasColumnName("id");
        entity.Property(e => e.IsoName)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("ISO_Name");
        entity.Property(e => e.Name)
            .HasMaxLength(1024)
            .IsUnicode(false)
            .HasColumnName("Name");
        entity.Property(e => e.Sovereignty)
            .HasMaxLength(64)
            .IsUnicode(false)
            .HasColumnName("Sovereignty");
        // The alpha-2 and alpha-3 codes are char(2) and char(3), which match the fixed lengths of
        // ISO 3166 codes.
        entity.Property(e => e.Iso3166A2)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("ISO3166_A2");
        entity.Property(e => e.Iso3166A3)
            .HasMaxLength(3)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("ISO3166_A3");
        // No facets are set here, so the numeric code's column type follows the property's CLR
        // type.
        entity.Property(e => e.Iso3166Num).HasColumnName("ISO3166_NUM");
        entity.Property(e => e.SubCodesReference)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("SubCodesReference");
        entity.Property(e => e.TopLevelDomain)
            .HasMaxLength(16)
            .IsUnicode(false)
            .HasColumnName("TopLevelDomain");
    }
}
