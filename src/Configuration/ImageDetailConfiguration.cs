/*
 * Maps image records onto the imagedetail table, with a named clustered primary key, three named
 * lookup indexes and explicit column names, types and lengths. Text columns are non-Unicode
 * varchar, bounded where a maximum length is given, and the date columns use smalldatetime.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class ImageDetailConfiguration : IEntityTypeConfiguration<ImageDetail>
{
    public void Configure(EntityTypeBuilder<ImageDetail> entity)
    {
        // IsClustered and the constraint name are SQL Server-specific, so the table's rows are
        // physically ordered by Idimageid.
        entity.HasKey(e => e.Idimageid).IsClustered().HasName("pk_imagedetail");

        entity.ToTable("imagedetail");

        // These indexes are non-unique, so several rows may share an image file name, case number
        // or web image file.
        entity.HasIndex(e => e.IdImageFile, "ImageFileName");

        entity.HasIndex(e => e.IdCaseNum, "img_casenum");

        entity.HasIndex(e => e.Webimagefile, "webimagendx");

        entity.Property(e => e.Idimageid).HasColumnName("idimageid");

        // smalldatetime rounds to the nearest minute, so 10:15:40 is stored as 10:16, and it has a
        // narrower range than datetime.
        entity.Property(e => e.IdBackupDate)
            .HasColumnType("smalldatetime")
            .HasColumnName("idBackupDate");

        // EF does not check that a case number fits in 14 characters; the database column limit
        // applies when the row is saved.
        entity.Property(e => e.IdCaseNum)
            .HasMaxLength(14)
            .IsUnicode(false)
            .HasColumnName("idCaseNum");

        entity.Property(e => e.IdClaimNum)
            .HasMaxLength(3)
            .IsUnicode(false)
            .HasColumnName("idClaimNum");

        entity.Property(e => e.IdDate)
            .HasColumnType("smalldatetime")
            .HasColumnName("idDate");

        entity.Property(e => e.IdDescrip)
            .HasMaxLength(128)
            .IsUnicode(false)
            .HasColumnName("idDescrip");

        entity.Property(e => e.IdDocType)
            .HasMaxLength(4)
            .IsUnicode(false)
            .HasColumnName("idDocType");

        entity.Property(e => e.IdImageFile)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("idImageFile");

        // Fixed length 1 with IsUnicode(false) yields char(1), a one-character column.
        entity.Property(e => e.IdNoWeb)
            .IsFixedLength()
            .HasMaxLength(1)
            .IsUnicode(false)
            .HasColumnName("idNoWeb");

        entity.Property(e => e.IdOffset).HasColumnName("idOffset");

        entity.Property(e => e.IdPageNum).HasColumnName("idPageNum");

        entity.Property(e => e.IdScannedBy)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("idScannedBy");

        entity.Property(e => e.IdScannedDate)
            .HasColumnType("smalldatetime")
            .HasColumnName("idScannedDate");

        entity.Property(e => e.IdType).HasColumnName("idType");

        entity.Property(e => e.IdUser)
            .HasMaxLength(20)
            .IsUnicode(false)
            .HasColumnName("idUser");

        entity.Property(e => e.Idimageidold).HasColumnName("idimageidold");

        entity.Property(e => e.Queid).HasColumnName("queid");

        entity.Property(e => e.Webimagefile)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("webimagefile");

        entity.Property(e => e.Webimagefileoffset).HasColumnName("webimagefileoffset");

        entity.Property(e => e.Filemissing).HasColumnName("filemissing");
    }
}
