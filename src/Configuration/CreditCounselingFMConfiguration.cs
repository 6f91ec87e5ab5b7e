/*
 * Maps CreditCounselingFM onto the table of the same name, with a key generated by the database
 * and a single name column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CreditCounselingFMConfiguration: IEntityTypeConfiguration<CreditCounselingFM>
{
    public void Configure(EntityTypeBuilder<CreditCounselingFM> entity)
    {
        entity.ToTable("CreditCounselingFM");
        entity.HasKey(e => e.PrimaryKey);

        // The database assigns the key on insert, so new entities are added without setting it.
        entity.Property(e => e.PrimaryKey).ValueGeneratedOnAdd()
            .HasColumnName("PrimaryKey");
        // With no maximum length set, the name maps to varchar(max) on SQL Server.
        entity.Property(e => e.CcfName)
            .IsUnicode(false)
            .HasColumnName("CCFName");
    }
}
