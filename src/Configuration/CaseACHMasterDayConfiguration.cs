/*
 * Maps CaseACHMasterDay onto its own table, holding sequenced day rows for the same CaseNumber and
 * DebtorOrSpouse pair that keys CaseACHMaster. No relationship between the two is configured here.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CaseACHMasterDayConfiguration : IEntityTypeConfiguration<CaseACHMasterDay>
{
    public void Configure(EntityTypeBuilder<CaseACHMasterDay> entity)
    {
        entity.ToTable("CaseACHMasterDay");

        // DaySequenceNumber extends the key, so one case and DebtorOrSpouse pair can own several
        // rows, for example sequences 1 and 2, each unique only together with its sequence.
        entity.HasKey(e => new { e.CaseNumber, e.DebtorOrSpouse, e.DaySequenceNumber });

        entity.Property(e => e.CaseNumber).IsUnicode(false);
        entity.Property(e => e.DebtorOrSpouse)
            .IsUnicode(false)
            .HasColumnName("DebtorOrSpouse");
        entity.Property(e => e.DaySequenceNumber).HasColumnName("DaySequenceNumber");
        entity.Property(e => e.Status).IsUnicode(false);
        entity.Property(e => e.BankAchwithdrawalDays)
            .IsUnicode(false)
            .HasColumnName("BankACHWithdrawalDays");
        entity.Property(e => e.BankAchtempWithdrawalDays)
            .IsUnicode(false)
            .HasColumnName("BankACHTempWithdrawalDays");
    }
}
