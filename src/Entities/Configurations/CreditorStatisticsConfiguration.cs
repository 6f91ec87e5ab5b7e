/*
 * Maps the CreditorStatistics entity onto the CreditorStatistics view in the reporting schema
 * instead of a table, keyed by Id, with each property bound to an explicitly named column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class CreditorStatisticsConfiguration : IEntityTypeConfiguration<CreditorStatistics>
{
    public void Configure(EntityTypeBuilder<CreditorStatistics> entity)
    {
        // A key is declared even for a view so EF Core can track rows, which requires the view's
        // id column to be unique.
        entity.HasKey(a => a.Id);
        
        entity.ToView("CreditorStatistics", "reporting");
        
        entity.Property(e => e.Id).HasColumnName("id");

        entity.Property(e => e.Active).HasColumnName("Active");
        
        entity.Property(e => e.Closed).HasColumnName("Closed");
        
        entity.Property(e => e.Pending).HasColumnName("Pending");
    }
}
