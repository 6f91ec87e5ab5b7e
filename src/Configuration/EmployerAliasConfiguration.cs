/*
 * Maps the alias entity onto the employerAlias table in the default schema, naming each column
 * explicitly.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class EmployerAliasConfiguration : IEntityTypeConfiguration<EmployerAlias>
{
    public void Configure(EntityTypeBuilder<EmployerAlias> entity)
    {
        entity.ToTable("employerAlias");

        entity.HasKey(e => e.AliasId);

        // EF lets the database assign AliasId on insert and reads the generated value back
        // afterwards.
        entity.Property(e => e.AliasId)
            .ValueGeneratedOnAdd()
            .HasColumnName("aliasId");

        // With no maximum length set, these non-Unicode strings become varchar(max) on SQL Server.
        entity.Property(e => e.AliasName)
            .IsUnicode(false)
            .HasColumnName("aliasName");

        entity.Property(e => e.EmpId)
            .IsUnicode(false)
            .HasColumnName("empId");
    }
}
