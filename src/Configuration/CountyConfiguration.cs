/*
 * Maps the County entity onto the statecounties table, where each row pairs a state code with a
 * county name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CountyConfiguration : IEntityTypeConfiguration<County>
{
    public void Configure(EntityTypeBuilder<County> entity)
    {
        entity.ToTable("statecounties");

        // A county name may repeat across states, but each state and county pair must be unique.
        entity.HasKey(e => new { e.StateCode, e.CountyName });

        entity.Property(e => e.StateCode)
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("statecode");
        entity.Property(e => e.CountyName)
            .IsUnicode(false)
            .HasColumnName("county");
    }
}
