/*
 * Maps ReceiptBackoutCode to the receiptbackoutcodes table, keyed by a cash code of up to two
 * characters, with a day count.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Configures the ReceiptBackoutCode entity mappings for Entity Framework Core.
/// </summary>
public class ReceiptBackoutCodeConfiguration : IEntityTypeConfiguration<ReceiptBackoutCode>
{
    public void Configure(EntityTypeBuilder<ReceiptBackoutCode> entity)
    {
        entity.ToTable("receiptbackoutcodes");

        entity.HasKey(rb => rb.CashCode);

        entity.Property(rb => rb.CashCode)
            .HasColumnName("cashcode")
            .HasMaxLength(2);

        entity.Property(rb => rb.NumDays)
            .HasColumnName("numdays");

        // Description is left out of the model, so it is never read from or written to the table;
        // it holds only what code assigns in memory.
        entity.Ignore(rb => rb.Description);
    }
}
