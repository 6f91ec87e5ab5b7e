/*
 * Maps ReportText onto the ReportText table. It is keyed by a report key of at most 20 characters,
 * and its body is stored as SQL Server text in a column that is also named ReportText.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class ReportTextConfiguration : IEntityTypeConfiguration<ReportText>
{
  public void Configure(EntityTypeBuilder<ReportText> entity)
  {
    entity.ToTable("ReportText")
        .HasKey(rt => rt.ReportKey);

    entity.Property(rt => rt.ReportKey)
        .HasColumnName("reportkey")
        .HasMaxLength(20);

    entity.Property(rt => rt.ReportTextValue)
      .HasColumnName("ReportText")
      .HasColumnType("text");
  }
}
