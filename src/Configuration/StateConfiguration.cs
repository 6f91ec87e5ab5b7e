/*
 * Maps State to the statecodes table, keyed by its state code, with names as non-Unicode text.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class StateConfiguration : IEntityTypeConfiguration<State>
{
    public void Configure(EntityTypeBuilder<State> entity)
    {
        entity.ToTable("statecodes");

        // StateCode is the primary key, so each code appears once; it holds at most 8 non-Unicode
        // characters.
        entity.HasKey(e => e.StateCode);

        entity.Property(e => e.StateCode)
            .HasMaxLength(8)
            .IsUnicode(false)
            .HasColumnName("statecode");
        entity.Property(e => e.StateName)
            .IsUnicode(false).HasColumnName("statename");
    }
}
