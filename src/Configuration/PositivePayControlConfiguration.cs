/*
 * Maps the positive pay settings row onto the positivepaycontrol table, with a string ControlKey
 * as its primary key. It covers report defaults, output paths and file names, and PGP options for
 * both the main output and the ACH output. No lengths are set, so all text is stored as
 * non-Unicode varchar(max).
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class PositivePayControlConfiguration : IEntityTypeConfiguration<PositivePayControl>
{
    public void Configure(EntityTypeBuilder<PositivePayControl> entity)
    {
        entity.ToTable("positivepaycontrol");

        entity.HasKey(e => e.ControlKey);

        // A string key has no value generation configured, so each row's ControlKey must be
        // supplied before insert.
        entity.Property(e => e.ControlKey)
            .IsUnicode(false)
            .HasColumnName("ControlKey");

        // The column name's mixed casing is used as written; EF quotes it, so it must match the
        // table as the database compares names.
        entity.Property(e => e.DefaultSavePath)
            .IsUnicode(false)
            .HasColumnName("DefaultSavePAth");

        entity.Property(e => e.DefaultEmailAddress)
            .IsUnicode(false)
            .HasColumnName("DefaultEmailAddress");

        entity.Property(e => e.DefaultStyleSheet)
            .IsUnicode(false)
            .HasColumnName("DefaultStyleSheet");

        entity.Property(e => e.UseDetailedReport).HasColumnName("UseDetailedReport");

        entity.Property(e => e.EnablePayeeSupport).HasColumnName("EnablePayeeSupport");

        entity.Property(e => e.UserInformation)
            .IsUnicode(false)
            .HasColumnName("UserInformation");

        entity.Property(e => e.ExcludeTrusteeChecks).HasColumnName("ExcludeTrusteeChecks");

        entity.Property(e => e.ServerFileOutputPath)
            .IsUnicode(false)
            .HasColumnName("ServerFileOutputPath");

        entity.Property(e => e.GpgpLocation)
            .IsUnicode(false)
            .HasColumnName("GPGPLocation");

        entity.Property(e => e.OutputFileName)
            .IsUnicode(false)
            .HasColumnName("OutputFileName");

        entity.Property(e => e.PgpRecipient)
            .IsUnicode(false)
            .HasColumnName("PGPRecipient");

        entity.Property(e => e.UseGnuPg).HasColumnName("UseGnuPG");

        entity.Property(e => e.PgpDestination)
            .IsUnicode(false)
            .HasColumnName("PGPDestination");

        // The ACH settings repeat the main output path, file name, GnuPG setting and PGP
        // destination, so the two outputs are configured independently.
        entity.Property(e => e.AchServerFileOutputPath)
            .IsUnicode(false)
            .HasColumnName("ACHServerFileOutputPath");

        entity.Property(e => e.AchOutputFileName)
            .IsUnicode(false)
            .HasColumnName("ACHOutputFileName");

        entity.Property(e => e.AchUseGnuPg).HasColumnName("ACHUseGnuPG");

        entity.Property(e => e.AchPgpDestination)
            .IsUnicode(false)
            .HasColumnName("ACHPGPDestination");
    }
}
