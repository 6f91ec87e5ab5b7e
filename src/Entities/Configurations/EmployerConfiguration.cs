/*
 * Maps the Employer entity to the employer table for Entity Framework Core. It sets each column's
 * name, maximum length and non-Unicode (varchar/char) storage. Several text columns trim trailing
 * spaces both when writing and when reading. The primary key on Id is nonclustered, while a
 * separate unique clustered index named Emplyridx covers the same column, so rows are physically
 * ordered by employer id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Configures the Employer entity mappings for Entity Framework Core.
/// </summary>
public class EmployerConfiguration : IEntityTypeConfiguration<Employer>
{
    public void Configure(EntityTypeBuilder<Employer> entity)
    {
        entity.ToTable("employer");

        // The key is nonclustered because SQL Server allows only one clustered index per table,
        // and that slot is taken by the Emplyridx index declared next.
        entity.HasKey(e => e.Id).IsClustered(false);

        entity.HasIndex(e => e.Id, "Emplyridx")
            .IsUnique()
            .IsClustered();

        entity.Property(e => e.Comment)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("Comment");

        // The converter trims trailing spaces in both directions, so "12 Main St   " becomes "12
        // Main St", and null passes through unchanged. Only Address1, Address2, ContactName, Id
        // and Name get this treatment; City, Phone and the other columns keep whatever padding the
        // database returns.
        entity.Property(e => e.Address1)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("EmpAddress1")
            .HasConversion(
                v => v == null ? null : v.TrimEnd(),
                v => v == null ? null : v.TrimEnd());

        entity.Property(e => e.Address2)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("EmpAddress2")
            .HasConversion(
                v => v == null ? null : v.TrimEnd(),
                v => v == null ? null : v.TrimEnd());

        entity.Property(e => e.BankNumber)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("EmpBankNum");

        entity.Property(e => e.City)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasColumnName("EmpCity");

        entity.Property(e => e.ContactName)
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasColumnName("EmpContact")
            .HasConversion(
                v => v == null ? null : v.TrimEnd(),
                v => v == null ? null : v.TrimEnd());

        entity.Property(e => e.Country)
            .HasMaxLength(15)
            .IsUnicode(false)
            .HasColumnName("EmpCountry");

        entity.Property(e => e.Email)
            .HasMaxLength(128)
            .IsUnicode(false)
            .HasColumnName("EmpEMail");

        entity.Property(e => e.Fax)
            .HasMaxLength(13)
            .IsUnicode(false)
            .HasColumnName("EmpFax");

        // Id is fixed-length char(14), so SQL Server pads shorter values with spaces. Trimming on
        // read turns "A123" plus ten spaces back into "A123", which keeps loaded ids equal to ids
        // built in code.
        entity.Property(e => e.Id)
            .IsRequired()
            .IsFixedLength()
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("EmpId")
            .HasConversion(
                v => v == null ? null : v.TrimEnd(),
                v => v == null ? null : v.TrimEnd());

        // When Type is null on insert, EF Core omits the column and the database default "E" is
        // stored.
        entity.Property(e => e.Type)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasDefaultValue("E")
            .HasColumnName("EmpIdType");

        // smalldatetime rounds to the nearest minute, so seconds set on LastUpdate are lost after
        // saving.
        entity.Property(e => e.LastUpdate)
            .HasColumnType("smalldatetime")
            .HasColumnName("EmpLastUpdate");

        entity.Property(e => e.Name)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasColumnName("EmpName")
            .HasConversion(
                v => v == null ? null : v.TrimEnd(),
                v => v == null ? null : v.TrimEnd());

        entity.Property(e => e.Phone)
            .HasMaxLength(13)
            .IsUnicode(false)
            .HasColumnName("EmpPhone");

        // State is char(4) with no trim converter, so a two-letter value is read back with two
        // trailing spaces.
        entity.Property(e => e.State)
            .HasMaxLength(4)
            .IsUnicode(false)
            .IsFixedLength()
            .HasColumnName("EmpState");

        entity.Property(e => e.Zip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("EmpZip");
    }
}
