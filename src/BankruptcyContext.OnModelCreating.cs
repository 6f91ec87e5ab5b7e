using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Bankruptcy;

public partial class BankruptcyContext
{
    /// <summary>
    /// Applies the configurations of this assembly, then keys the entity types that have no
    /// configuration. The model is cached per set of MissingDivisionColumns (see
    /// BankruptcyModelCacheKeyFactory), so those columns are read here once per set.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.ApplyConfigurationsFromAssembly(typeof(BankruptcyContext).Assembly);

        modelBuilder.Entity<ControlRecord>().HasKey(e => e.ControlKey);
        modelBuilder.Entity<Claim>().HasKey(e => new { e.CaseId, e.ClaimNumber, e.SplitCode });
        modelBuilder.Entity<Tranjournal>().HasKey(e => e.JrnlId);
        modelBuilder.Entity<Traninput>().HasKey(e => new { e.TwjrnlYrMo, e.TwjrnlCnt, e.TwlineNum });
        modelBuilder.Entity<Checksoutstdg>().HasKey(e => e.CheckId);
        modelBuilder.Entity<ClaimAsset>().HasKey(e => e.AssetId);
        modelBuilder.Entity<ClaimsHoldStatusCode>().HasKey(e => e.ClmStatusCode);
        modelBuilder.Entity<Classcode>().HasKey(e => e.ClassCode1);
        modelBuilder.Entity<Classcode>().Property(e => e.ClassCode1).HasColumnName("ClassCode");
        modelBuilder.Entity<ClmsIntSchedule>().HasKey(e => e.Cisid);
        modelBuilder.Entity<Clmspmtschedule>().HasKey(e => new { e.CpscaseKey, e.Cpsclaim, e.Cpssplit, e.CpsseqNum });
        modelBuilder.Entity<Codeslist>().HasKey(e => e.CodesKey);
        modelBuilder.Entity<ActionCodeList>().HasKey(e => e.CodesKey);
        modelBuilder.Entity<DispositionCodeList>().HasKey(e => e.CodesKey);
        modelBuilder.Entity<TaxCodeList>().HasKey(e => e.CodesKey);
        modelBuilder.Entity<Creditorpetitionname>().HasKey(e => new { e.CredPetnCaseid, e.CredPetnClaimNumber });
        modelBuilder.Entity<Modified>().HasKey(e => new { e.ModCaseKey, e.ModSeqNum });
        modelBuilder.Entity<Incometaxdue>().HasKey(e => e.CaseNumber);

        // Settings rows that name no key.
        modelBuilder.Entity<DisburseControl>().HasNoKey();
        modelBuilder.Entity<CheckHeader>().HasNoKey();
        modelBuilder.Entity<Division>(entity =>
        {
            entity.HasNoKey();
            entity.Property(e => e.Division1).HasColumnName("Division");

            // A database that lacks some division columns can still be read: those columns are
            // left out of the model.
            foreach (var property in entity.Metadata.GetProperties().ToList())
            {
                if (MissingDivisionColumns.Contains(property.GetColumnName()))
                {
                    entity.Ignore(property.Name);
                }
            }
        });
    }
}
