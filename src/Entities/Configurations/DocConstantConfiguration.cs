/*
 * Maps DocConstant rows in the docconstants table, keyed by the short code DocShort, with every
 * property bound to an explicit lowercase column name and text columns stored as non-Unicode.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class DocConstantConfiguration : IEntityTypeConfiguration<DocConstant>
{
    public void Configure(EntityTypeBuilder<DocConstant> entity)
    {
        entity.ToTable("docconstants");

        // DocShort is the primary key, so each short code can appear only once and is limited to 4
        // characters by the length set below.
        entity.HasKey(dc => dc.DocShort);

        entity.Property(dc => dc.DocShort)
              .HasColumnName("docshort")
              .HasMaxLength(4)
              .IsUnicode(false);

        // DocLong and ParentShort set no maximum length, so their size follows the provider
        // default or the existing schema.
        entity.Property(dc => dc.DocLong).HasColumnName("doclong").IsUnicode(false);

        entity.Property(dc => dc.ParentShort).HasColumnName("parentshort").IsUnicode(false);

        entity.Property(dc => dc.NoWeb)
              .HasColumnName("noweb")
              .HasMaxLength(1)
              .IsUnicode(false);

        // These columns get only a name, so their store types follow the CLR types of the
        // properties.
        entity.Property(dc => dc.RestrictAccess).HasColumnName("restrictaccess");

        entity.Property(dc => dc.LogViews).HasColumnName("logviews");

        entity.Property(dc => dc.AllowPdfAutoIndex).HasColumnName("allowpdfautoindex");

        entity.Property(dc => dc.AutoIndexToReviewQue).HasColumnName("autoindextoreviewque");
    }
}
