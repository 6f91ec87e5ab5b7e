/*
 * Maps UserFullName onto the userfullnames table, keyed by a user id of up to 128 characters. It
 * stores each user's full name, up to 60 characters, and email address, up to 128.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations;

public class UserFullNameConfiguration : IEntityTypeConfiguration<UserFullName>
{
  public void Configure(EntityTypeBuilder<UserFullName> entity)
  {
    entity.ToTable("userfullnames")
        .HasKey(uf => uf.UserId);

    entity.Property(uf => uf.UserId)
        .HasColumnName("userid")
        .HasMaxLength(128);

    entity.Property(uf => uf.FullName)
      .HasColumnName("fullname")
      .HasMaxLength(60);

    entity.Property(uf => uf.EmailAddress)
      .HasColumnName("emailaddress")
      .HasMaxLength(128);
  }
}
