/*
 * Maps the CaseTrack entity onto the "casetrack" table for Entity Framework Core. Once registered
 * with the model builder, Configure runs while the model is built. Each builder call changes that
 * model as a side effect, so the returned builders are discarded with "_ =". The mapping sets a
 * fixed-width text key, stores the many Rqd/Rcvd date pairs as smalldatetime and one amount as
 * money, and makes the item and misc text columns non-Unicode.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class CaseTrackConfiguration : IEntityTypeConfiguration<CaseTrack>
{
    /// <summary>
    /// Every call here only records column metadata. Properties not named keep EF Core's default
    /// mapping for their CLR type.
    /// </summary>
    public void Configure(EntityTypeBuilder<CaseTrack> entity)
    {
        // Fixes the table name, so the model does not depend on the DbSet or class name.
        _ = entity.ToTable("casetrack");

        // CaseNumber is the primary key. EF Core does not generate values for string keys by
        // default, so callers must set it before inserting.
        _ = entity.HasKey(e => e.CaseNumber);

        // On SQL Server this becomes char(14). A shorter value is padded with trailing spaces and
        // is read back padded. For example, an 8-character number returns with 6 trailing spaces.
        _ = entity.Property(e => e.CaseNumber)
            .HasMaxLength(14)
            .IsUnicode(false)
            .IsFixedLength();

        // smalldatetime keeps only minutes, and covers 1900-01-01 through 2079-06-06. Seconds are
        // rounded: 10:15:29 is stored as 10:15, and 10:15:30 becomes 10:16.
        _ = entity.Property(e => e.TDSpclPmtRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDAmdSchIRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDAmdSchJRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDPayStbRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDTrQustRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDJustExpRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDPrvFeasRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDFeeAppRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDRsvObjRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDStConfRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBOSRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBQ1Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBQ2Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc1Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc2Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc3Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc4Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc5Rqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc6Rqd).HasColumnType("smalldatetime");

        // The received dates use the same type as the requested dates above, so each pair is
        // stored at the same minute precision.
        _ = entity.Property(e => e.TDSpclPmtRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDAmdSchIRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDAmdSchJRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDPayStbRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDTrQustRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDJustExpRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDPrvFeasRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDFeeAppRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDRsvObjRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDStConfRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBOSRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBQ1Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBQ2Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc1Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc2Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc3Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc4Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc5Rcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDMisc6Rcvd).HasColumnType("smalldatetime");

        // Non-Unicode text maps to varchar rather than nvarchar. With no length set, the SQL
        // Server provider uses varchar(max). Characters outside the column collation's code page
        // may not survive a round trip.
        _ = entity.Property(e => e.TDMisc1Item).IsUnicode(false);
        _ = entity.Property(e => e.TDMisc2Item).IsUnicode(false);
        _ = entity.Property(e => e.TDMisc3Item).IsUnicode(false);
        _ = entity.Property(e => e.TDMisc4Item).IsUnicode(false);
        _ = entity.Property(e => e.TDMisc5Item).IsUnicode(false);
        _ = entity.Property(e => e.TDMisc6Item).IsUnicode(false);

        // money keeps four decimal places, so 12.34567 is stored as 12.3457.
        _ = entity.Property(e => e.TDSpclPmtAmt).HasColumnType("money");
        _ = entity.Property(e => e.TDSldgDate).HasColumnType("smalldatetime");

        // These requested and received pairs for bank statements and tax returns follow the same
        // minute-rounding rule as the earlier date pairs.
        _ = entity.Property(e => e.TDBankStmtsRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDBankStmtsRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDFedTaxRtnRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDStTaxRtnRqd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDFedTaxRtnRcvd).HasColumnType("smalldatetime");
        _ = entity.Property(e => e.TDStTaxRtnRcvd).HasColumnType("smalldatetime");

        // These item and misc text columns get the same varchar mapping as the misc items above.
        _ = entity.Property(e => e.TDPrvFeasItem).IsUnicode(false);
        _ = entity.Property(e => e.TDFedTaxItem).IsUnicode(false);
        _ = entity.Property(e => e.TDStTaxItem).IsUnicode(false);
        _ = entity.Property(e => e.TDBOSItem).IsUnicode(false);
        _ = entity.Property(e => e.TDBS1Item).IsUnicode(false);
        _ = entity.Property(e => e.TDBS2Item).IsUnicode(false);
        _ = entity.Property(e => e.TDAmdSchIMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDAmdSchJMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDPayStbMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDJustExpMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDPrvFeasMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDRsvObjMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDBOSMisc).IsUnicode(false);
        _ = entity.Property(e => e.TDBQ1Misc).IsUnicode(false);
        _ = entity.Property(e => e.TDBQ2Misc).IsUnicode(false);

    }
}
