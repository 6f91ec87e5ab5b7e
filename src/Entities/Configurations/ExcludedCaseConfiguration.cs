/*
 * Maps ExcludedCase to the excludedcases table, keyed by a case number of up to 12 characters,
 * with a reason of up to 255.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Configures the ExcludedCase entity mappings for Entity Framework Core.
/// </summary>
public class ExcludedCaseConfiguration : IEntityTypeConfiguration<ExcludedCase>
{
    public void Configure(EntityTypeBuilder<ExcludedCase> entity)
    {
        entity.ToTable("excludedcases");

        // Because the case number is the primary key, each case can be excluded once; inserting a
        // second row for the same case fails.
        entity.HasKey(ec => ec.CaseNum);

        entity.Property(ec => ec.CaseNum)
            .HasColumnName("casenum")
            .HasMaxLength(12);

        entity.Property(ec => ec.Reason)
            .HasColumnName("reason")
            .HasMaxLength(255);
    }
}
