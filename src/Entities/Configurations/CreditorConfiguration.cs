using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

/// <summary>
/// Maps Creditor onto the "creditors" table, where most text columns are non-Unicode varchar or
/// fixed-length char. Values are trimmed both when written and when read, so padded char columns
/// come back without trailing blanks and key comparisons see the unpadded form.
/// </summary>
public class CreditorConfiguration : IEntityTypeConfiguration<Creditor>
{
    /// <summary>
    /// The Id converter trims on read, so a char(10) value stored as "ABC" padded to ten characters
    /// is loaded as "ABC". Code that compares creditor numbers must therefore use the trimmed form
    /// and not the padded column value.
    /// </summary>
    public void Configure(EntityTypeBuilder<Creditor> entity)
    {
        // Define primary key
        entity.HasKey(e => e.Id).IsClustered(false);

        // Table configuration
        entity.ToTable("creditors");
        
        // Indexes
        entity.HasIndex(e => e.Id, "credidx").IsUnique().IsClustered();
        // This is a non-unique index on Name. Duplicate creditor names are allowed, and the index
        // only speeds up name lookups and sorting.
        entity.HasIndex(e => e.Name, "crednameidx");
        
        // AccountNumber field
        entity.Property(e => e.AccountNumber)
            .HasColumnName("AccountNum")
            .HasMaxLength(64)
            .IsUnicode(false);
            
        // Address1 field
        entity.Property(e => e.Address1)
            .HasColumnName("Address1")
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); 
            
        // Address2 field
        entity.Property(e => e.Address2)
            .HasColumnName("Address2")
            .HasMaxLength(40)
            .IsUnicode(false)
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            );
            
        // AlphaSort field
        entity.Property(e => e.AlphaSort)
            .HasColumnName("AlphaSort")
            .HasMaxLength(30)
            .IsUnicode(false);
            
        // ABANumber field
        entity.Property(e => e.ABANumber)
            .HasColumnName("BankABANumber")
            .HasMaxLength(64)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(64) with trimming
            
        // ABACheckDigit field
        entity.Property(e => e.ABACheckDigit)
            .HasColumnName("BankABANumberCheckDigit")
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // BankAccountType field
        entity.Property(e => e.BankAccountType)
            .HasColumnName("BankAcctType")
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength(); // char(1)
            
        // BusinessTypeCode field
        entity.Property(e => e.BusinessTypeCode)
            .HasMaxLength(26)
            .IsUnicode(false);
            
        // CheckTo field
        entity.Property(e => e.CheckTo)
            .HasMaxLength(8)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(8) with trimming
            
        // City field
        entity.Property(e => e.City)
            .HasMaxLength(25)
            .IsUnicode(false)
            .HasConversion(
                v => v != null ? v.Trim() : null, // Handle null
                v => v != null ? v.Trim() : null  // Handle null
            );
            
        // Comment field
        entity.Property(e => e.Comment)
            .HasMaxLength(50)
            .IsUnicode(false);
            
        // Contact field
        entity.Property(e => e.Contact)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasConversion(
                v => v != null ? v.Trim() : null, // Handle null
                v => v != null ? v.Trim() : null  // Handle null
            );
            
        // LastUpdated field
        entity.Property(e => e.LastUpdated)
            .HasColumnName("CrLastUpdate")
            .HasColumnType("smalldatetime");
            
        // LastUpdatedBy field
        entity.Property(e => e.LastUpdatedBy)
            .HasColumnName("CrLastUpdateBy")
            .HasMaxLength(178)
            .IsUnicode(false);
            
        // NDCNumber field
        entity.Property(e => e.NDCNumber)
            .HasColumnName("CrNDCNum")
            .HasMaxLength(12)
            .IsUnicode(false);
            
        // Type field
        entity.Property(e => e.Type)
            .HasColumnName("CredType")
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // Id field
        entity.Property(e => e.Id)
            .HasColumnName("CreditorNum")
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(10) with trimming
            
        // I9Expiration field
        entity.Property(e => e.I9Expiration)
            .HasColumnName("DateI9Expires")
            .HasColumnType("smalldatetime");
            
        // DateLastI9 field
        entity.Property(e => e.DateLastI9)
            .HasColumnType("smalldatetime");
            
        // Email field
        entity.Property(e => e.Email)
            .HasColumnName("EMailAddr")
            .HasMaxLength(255)
            .IsUnicode(false);
            
        // Email2 field
        entity.Property(e => e.Email2)
            .HasColumnName("EmailAddr2")
            .HasMaxLength(255)
            .IsUnicode(false);
            
        // PayToEmail field
        entity.Property(e => e.PayToEmail)
            .HasColumnName("EMailAddrPAyTo")
            .HasMaxLength(255)
            .IsUnicode(false);
            
        // Fax field
        entity.Property(e => e.Fax)
            .HasMaxLength(13)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(13) with trimming
            
        // IATAccount field
        entity.Property(e => e.IATAccount)
            .HasColumnName("IATAccount")
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // Name field
        entity.Property(e => e.Name)
            .HasMaxLength(50)
            .IsUnicode(false)
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            );
            
        // PayType field
        entity.Property(e => e.PayType)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // Phone field
        entity.Property(e => e.Phone)
            .HasMaxLength(20)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(20) with trimming
            
        // SingleChecks field
        entity.Property(e => e.SingleChecks)
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // SortOnAddress1 field
        entity.Property(e => e.SortOnAddress1)
            .HasColumnName("sortaddr1")
            .HasMaxLength(1)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(1) with trimming
            
        // State field
        entity.Property(e => e.State)
            .HasMaxLength(2)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(2) with trimming
            
        // TaxId field
        entity.Property(e => e.TaxId)
            .HasColumnName("TaxIDNumber")
            .HasMaxLength(32)
            .IsUnicode(false);
            
        // Zip field
        entity.Property(e => e.Zip)
            .HasMaxLength(10)
            .IsUnicode(false)
            .IsFixedLength()
            .HasConversion(
                v => v != null ? v.TrimEnd() : null, // Handle null
                v => v != null ? v.TrimEnd() : null  // Handle null
            ); // char(10) with trimming
    }
}
