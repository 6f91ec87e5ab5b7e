using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Keyless in the database, but a key is declared so the view's rows are tracked and can be told
/// apart.
/// </summary>
public class EmployerStatisticsConfiguration : IEntityTypeConfiguration<EmployerStatistics>
{
    public void Configure(EntityTypeBuilder<EmployerStatistics> entity)
    {
        // Set primary_key (even though mapping is to a view)
        entity.HasKey(a => a.Id);

        // Map to corresponding SQL View
        entity.ToView("EmployerStatistics", "reporting");
        // The view's column is lower-case "id", unlike the other two columns.
        entity.Property(e => e.Id).HasColumnName("id");
        entity.Property(e => e.Active).HasColumnName("Active");
        entity.Property(e => e.Closed).HasColumnName("Closed");
    }
}
