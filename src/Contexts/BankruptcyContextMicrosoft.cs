/*
 * Defines an EF Core context that exposes creditors and employers, with a model built from four
 * configuration classes, including statistics mappings that have no DbSet here. The provider and
 * connection must come through DbContextOptions, because OnConfiguring supplies no fallback of its
 * own.
 */
using System;
using Microsoft.EntityFrameworkCore;
using MiroZo.Server.Bankruptcy.Entities;
using MiroZo.Server.Bankruptcy.Entities.Configurations;

namespace MiroZo.Server.Bankruptcy.Contexts;

public class BankruptcyContextMicrosoft : DbContext
{
    public BankruptcyContextMicrosoft()
    {
    }

    public BankruptcyContextMicrosoft(DbContextOptions<BankruptcyContextMicrosoft> options, Microsoft.Extensions.Configuration.IConfiguration configuration)
        : base(options)
    {
    }

    public virtual DbSet<Creditor> Creditors { get; set; } = null!;
    public virtual DbSet<Employer> Employers { get; set; } = null!;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // A context built with the parameterless constructor and no configured provider reaches
        // this throw on first use.
        if (!optionsBuilder.IsConfigured)
        {
            throw new Exception("Bankruptcy Context it not configured");
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.ApplyConfiguration(new CreditorConfiguration());
        modelBuilder.ApplyConfiguration(new CreditorStatisticsConfiguration());
        modelBuilder.ApplyConfiguration(new EmployerConfiguration());
        modelBuilder.ApplyConfiguration(new EmployerStatisticsConfiguration());
    }
}
