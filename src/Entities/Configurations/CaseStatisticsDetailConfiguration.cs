/*
 * Maps the keyless CaseStatisticsDetail shape to its source columns by exact name. No types or
 * lengths are set, so each column type follows its property's CLR type by convention, and rows can
 * be queried but are not tracked or saved.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class CaseStatisticsDetailConfiguration : IEntityTypeConfiguration<CaseStatisticsDetail>
    {
        public void Configure(EntityTypeBuilder<CaseStatisticsDetail> entity)
        {
            entity.HasNoKey();
            // The property and column names differ here only in letter case.
            entity.Property(e => e.Year).HasColumnName("year");
            entity.Property(e => e.Month).HasColumnName("Month");
            entity.Property(e => e.FieldNumber).HasColumnName("FieldNumber");
            entity.Property(e => e.CaseNumber).HasColumnName("CaseNumber");
            entity.Property(e => e.Status).HasColumnName("Status");
            entity.Property(e => e.PendingStatus).HasColumnName("PendingStatus");
            entity.Property(e => e.ConfirmCode).HasColumnName("ConfirmCode");
            entity.Property(e => e.FiledDate).HasColumnName(("FiledDate"));
            entity.Property(e => e.SetupDate).HasColumnName("SetupDate");
            // The only property whose column name is a different word: StartPaymentDate reads
            // StartPmtDate, so renaming either side breaks the mapping.
            entity.Property(e => e.StartPaymentDate).HasColumnName("StartPmtDate");
            entity.Property(e => e.ReinstatedDate).HasColumnName("ReinstatedDate");
            entity.Property(e => e.FinalReportDate).HasColumnName("FinalReportDate");
            entity.Property(e => e.ConvertedInDate).HasColumnName("ConvertedInDate");
            entity.Property(e => e.DebtorName).HasColumnName("DebtorName");
        }
    }
}
