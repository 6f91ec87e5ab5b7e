/*
 * Maps the ReceiptsTotal entity onto the reporting.ReceiptsTotals view and binds each property to
 * its lower-case column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class ReceiptsTotalsConfiguration : IEntityTypeConfiguration<ReceiptsTotal>
{
    public void Configure(EntityTypeBuilder<ReceiptsTotal> entity)
    {
        // Keyless, so EF Core only queries these rows and never tracks or saves them; Id is a
        // plain column here, not a key.
        entity.HasNoKey();

        entity.ToView("ReceiptsTotals", "reporting");

        entity.Property(e => e.Id).HasColumnName("id");
        entity.Property(e => e.Month).HasColumnName("month");
        entity.Property(e => e.Receipts).HasColumnType("money").HasColumnName("receipts");
        entity.Property(e => e.Year).HasColumnName("year");
        // The property name and the column name differ, so renaming either side must keep this
        // mapping in step.
        entity.Property(e => e.EmpId).HasColumnName("rcpthistempid");
    }
}
