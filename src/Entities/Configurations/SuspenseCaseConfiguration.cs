/*
 * Maps SuspenseCase onto the suspensecases table with lowercase column names. The case number,
 * limited to 12 characters, is the single key, and the description holds up to 255 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class SuspenseCaseConfiguration : IEntityTypeConfiguration<SuspenseCase>
{
  public void Configure(EntityTypeBuilder<SuspenseCase> entity)
  {
    entity.ToTable("suspensecases")
        .HasKey(sc => sc.CaseNum);

    entity.Property(sc => sc.CaseNum)
        .HasColumnName("casenum")
        .HasMaxLength(12);

    entity.Property(sc => sc.Description)
      .HasColumnName("description")
      .HasMaxLength(255);
  }
}
