/*
 * Maps CaseACHMaster onto its own table, keyed by case and DebtorOrSpouse, with most text
 * properties stored as non-Unicode. This configuration sets no lengths or column types.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CaseACHMasterConfiguration : IEntityTypeConfiguration<CaseACHMaster>
{
    public void Configure(EntityTypeBuilder<CaseACHMaster> entity)
    {
        entity.ToTable("CaseACHMaster");

        // The composite key allows only one row for each pair of CaseNumber and DebtorOrSpouse, so
        // a case holds one row per distinct DebtorOrSpouse value.
        entity.HasKey(e => new { e.CaseNumber, e.DebtorOrSpouse });

        entity.Property(e => e.CaseNumber).IsUnicode(false);
        entity.Property(e => e.DebtorOrSpouse)
            .IsUnicode(false)
            .HasColumnName("DebtorOrSpouse");
        entity.Property(e => e.Status).IsUnicode(false);
        entity.Property(e => e.BankNumber).IsUnicode(false);
        entity.Property(e => e.BankNumberCheckDigit).IsUnicode(false);
        entity.Property(e => e.BankAcctNum).IsUnicode(false);
        entity.Property(e => e.BankWithdrawFreq)
            .IsUnicode(false);
        // Only the ACH properties need explicit names, because their column names capitalise ACH
        // where the property names do not.
        entity.Property(e => e.BankAchwithdrawalAmount).HasColumnName("BankACHWithdrawalAmount");
        entity.Property(e => e.BankWithdrawStartDate)
            .HasColumnName("BankWithdrawStartDate");
        entity.Property(e => e.BankAchlastDate)
            .HasColumnName("BankACHLastDate");
        // These calls only register the properties and change none of their defaults.
        entity.Property(e => e.BankPreNoteDone);
        entity.Property(e => e.BankAcctType);
        entity.Property(e => e.BankAchauthorizationCode)
            .IsUnicode(false)
            .HasColumnName("BankACHAuthorizationCode");
    }
}
