/*
 * Maps the ACHControl entity onto the ACHControl table for Entity Framework Core, fixing its
 * primary key and how its text columns are stored. Configure runs once while the model is built
 * and only records mapping metadata, without touching data. Most text properties become
 * fixed-length non-Unicode columns, while the two 23-character name columns stay variable length.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class ACHControlConfiguration : IEntityTypeConfiguration<Entities.ACHControl>
{
    public void Configure(EntityTypeBuilder<Entities.ACHControl> entity)
    {
        // ControlId is the only key, and its constraint gets an explicit name instead of one
        // generated by EF Core.
        entity.HasKey(e => e.ControlId).HasName("PK_ACHControl_ControlId");

        entity.ToTable("ACHControl");

        // Explicit column names set the exact casing of the ACH and IRS parts, which the property
        // names spell differently.
        entity.Property(e => e.AchcheckNumRangeStart).HasColumnName("ACHCheckNumRangeStart");
        entity.Property(e => e.BankAchbankName)
            .HasMaxLength(23)
            .IsUnicode(false)
            .HasColumnName("BankACHBankName");
        // IsFixedLength with IsUnicode(false) maps to char(n) on SQL Server, so a 6-character
        // value in this 10-character column is read back padded with trailing spaces to 10
        // characters.
        entity.Property(e => e.BankAchcompanyEntryDescription)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("BankACHCompanyEntryDescription");
        entity.Property(e => e.BankAchcompanyId)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("BankACHCompanyID");
        entity.Property(e => e.BankAchimmedDestination)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("BankACHImmedDestination");
        entity.Property(e => e.BankAchline5DateFormat)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("BankACHLine5DateFormat");
        entity.Property(e => e.BankAchtrusteeIdNumber)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("BankACHTrusteeIdNumber");
        entity.Property(e => e.BankAchtrusteeName)
            .IsFixedLength()
            .HasMaxLength(23)
            .IsUnicode(false)
            .HasColumnName("BankACHTrusteeName");
        entity.Property(e => e.BankAchtrusteeName16)
            .IsFixedLength()
            .HasMaxLength(16)
            .IsUnicode(false)
            .HasColumnName("BankACHTrusteeName16");
        entity.Property(e => e.Irsachrtnnumber)
            .IsFixedLength()
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("IRSACHRTNnumber");
        entity.Property(e => e.IrsachtrusteeId)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("IRSACHTrusteeID");
        entity.Property(e => e.IrsachtrusteeName)
            .HasMaxLength(23)
            .IsUnicode(false)
            .HasColumnName("IRSACHTrusteeName");
        entity.Property(e => e.IrscreditorNumber)
            .IsFixedLength()
            .HasMaxLength(10)
            .IsUnicode(false)
            .HasColumnName("IRSCreditorNumber");
    }
}
