/*
 * Declares the data-access surface callers use: employer, disbursement and case sets, the database
 * facade, and a save that takes a user name.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy;

public interface IEntityContext : IChangeContext, IDisposable
{
    DbSet<Entities.Employer> Employers { get; set; }

    DbSet<Disbursed> Disbursed { get; set; }

    DatabaseFacade Database { get; }
    
    DbSet<BankruptcyCase>  Cases { get; set; }

    int SaveChanges(string userName);
}
