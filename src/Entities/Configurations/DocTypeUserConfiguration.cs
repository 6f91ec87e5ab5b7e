/*
 * Maps DocTypeUser rows in the doctypeusers table, each linking a document type code to a user
 * name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class DocTypeUserConfiguration : IEntityTypeConfiguration<DocTypeUser>
{
    public void Configure(EntityTypeBuilder<DocTypeUser> entity)
    {
        entity.ToTable("doctypeusers");

        // The composite key on DocType and UserName lets each pairing be stored only once, and
        // rows are found by both values together.
        entity.HasKey(du => new { du.DocType, du.UserName });

        entity.Property(du => du.DocType)
              .HasColumnName("doctype")
              .HasMaxLength(4)
              .IsUnicode(false);

        entity.Property(du => du.UserName)
              .HasColumnName("username")
              .IsUnicode(false);
    }
}
