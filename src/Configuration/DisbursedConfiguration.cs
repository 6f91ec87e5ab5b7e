/*
 * Maps the Disbursed entity onto the disbursed table. Each row holds principal and interest
 * amounts, a check date, and the payee name and address for one check against one case key and
 * claim number.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class DisbursedConfiguration: IEntityTypeConfiguration<Disbursed>
{
    public void Configure(EntityTypeBuilder<Disbursed> entity)
    {
        entity.ToTable("disbursed");

        // The key combines check number, case key and claim number, so a single check can have
        // several rows, one for each case and claim pair.
        entity.HasKey(e => new { e.CheckNumber, e.DisbCaseKey, e.DisbClaimNum });

        // This check number is varchar(25) and is not padded, unlike the char(16) check number in
        // cashinput.
        entity.Property(e => e.CheckNumber)
            .IsUnicode(false)
            .HasMaxLength(25)
            .HasColumnName("DisbCheckNum");
        entity.Property(e => e.DisbPrinAmt)
            .IsUnicode(false)
            .HasColumnName("DisbPrinAmt");
        entity.Property(e => e.DisbIntAmt)
            .IsUnicode(false)
            .HasColumnName("DisbIntAmt");
        entity.Property(e => e.DisbCheckDate)
            .IsUnicode(false)
            .HasColumnName("DisbCheckDate");
        // The name and address columns have no maximum length, so on SQL Server they become
        // varchar(max).
        entity.Property(e => e.CheckName)
            .IsUnicode(false)
            .HasColumnName("CheckName");
        entity.Property(e => e.CheckAddr1)
            .IsUnicode(false)
            .HasColumnName("CheckAddr1");
        entity.Property(e => e.CheckAddr2)
            .IsUnicode(false)
            .HasColumnName("CheckAddr2");
        entity.Property(e => e.CheckCity)
            .IsUnicode(false)
            .HasColumnName("CheckCity");
        entity.Property(e => e.CheckState)
            .IsUnicode(false)
            .HasColumnName("CheckState");
        entity.Property(e => e.CheckZip)
            .IsUnicode(false)
            .HasColumnName("CheckZip");
    }
}
