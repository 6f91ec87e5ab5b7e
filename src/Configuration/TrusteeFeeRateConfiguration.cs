/*
 * Maps TrusteeFeeRate to the trusteefeerate table, with an Id key, a start date, two fee rates and
 * a fee limit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class TrusteeFeeRateConfiguration : IEntityTypeConfiguration<TrusteeFeeRate>
{
    public void Configure(EntityTypeBuilder<TrusteeFeeRate> entity)
    {
        entity.ToTable("trusteefeerate");

        entity.HasKey(t => t.Id);

        entity.Property(t => t.Id)
            .HasColumnName("id");

        entity.Property(t => t.StartDate)
            .HasColumnName("startdate");
        // Both rates use the SQL real type, a single-precision float, while the limit uses money,
        // so rate arithmetic is not exact decimal.
        entity.Property(t => t.FeeRate)
            .HasColumnName("feerate")
            .HasColumnType("real");

        // FeeLimit is stored in a column named feeratelimit, not feelimit.
        entity.Property(t => t.FeeLimit)
            .HasColumnName("feeratelimit")
            .HasColumnType("money");

        entity.Property(t => t.FeeRate2)
            .HasColumnName("feerate2")
            .HasColumnType("real");
    }
}
