/*
 * Maps the CaseStatistics result shape, one count per numbered report line, to columns whose names
 * carry the line number and a caption. Because it is keyless, EF Core can read its rows in queries
 * but does not track them or save them through SaveChanges.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Entities.Configurations
{
    public class CaseStatisticsConfiguration : IEntityTypeConfiguration<CaseStatistics>
    {
        public void Configure(EntityTypeBuilder<CaseStatistics> entity)
        {
            entity.HasNoKey();
            entity.Property(e => e.L148).HasColumnName("L148 - Active Cases - Begin");
            entity.Property(e => e.L149).HasColumnName("L149 - New Cases");
            entity.Property(e => e.L150).HasColumnName("L150 - Reopened Cases");
            entity.Property(e => e.L151).HasColumnName("L151 - Transfered, Converted, Dismissed or Re-Closed");
            entity.Property(e => e.L154).HasColumnName("L154 - Pre-Conf Conversions");
            entity.Property(e => e.L155).HasColumnName("L155 - Post-Conf Conversions");
            entity.Property(e => e.L156).HasColumnName("L156 - Pre-Conf Dismissals");
            entity.Property(e => e.L157).HasColumnName("L157 - Post-Conf Dismissals");
            entity.Property(e => e.L158).HasColumnName("L158 - Transferred In");
            // L159A and L159S read the two adjustment columns told apart only by the + and -
            // signs; these names contain spaces and symbols, which EF Core quotes when it builds
            // SQL, so each must match the source column character for character.
            entity.Property(e => e.L159A).HasColumnName("L159+ - Other Adjustments");
            entity.Property(e => e.L159S).HasColumnName("L159- - Other Adjustments");
            entity.Property(e => e.L161).HasColumnName("L161 - Closed Completed");
            entity.Property(e => e.L162).HasColumnName("L162 - Closed Hardship");
            entity.Property(e => e.L164).HasColumnName("L164 - Active Over 65 Months");
            entity.Property(e => e.ZEND).HasColumnName("ZEND - Active Cases - End");
        }
    }
}
