/*
 * Maps the pacercontrol table's settings row: base URL and report paths, user and upload
 * credentials, e-mail settings, case report filters and creation options. The key is assigned by
 * the caller rather than by the database. Every text column is non-Unicode, limited to 255 or 32
 * characters where a length is set and unlimited otherwise.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy.Configuration;

public class PacerControlConfiguration : IEntityTypeConfiguration<PacerControl>
{
    public void Configure(EntityTypeBuilder<PacerControl> entity)
    {
        entity.ToTable("pacercontrol");

        entity.HasKey(e => e.ControlKey);

        // ValueGeneratedNever makes EF send ControlKey as given, so each insert must set it to a
        // value not yet in the table, or the insert fails on the primary key.
        entity.Property(e => e.ControlKey)
            .ValueGeneratedNever()
            .HasColumnName("control_id");

        // HasMaxLength(255) with IsUnicode(false) gives varchar(255) on SQL Server.
        entity.Property(e => e.BaseUrl)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Base_URL");

        // EF does not check the 32-character limits on user and password before saving; longer
        // values reach the database and meet its column limit there.
        entity.Property(e => e.PacerUser)
            .HasMaxLength(32)
            .IsUnicode(false)
            .HasColumnName("Pacer_User");

        entity.Property(e => e.PacerPass)
            .HasMaxLength(32)
            .IsUnicode(false)
            .HasColumnName("Pacer_Pass");

        entity.Property(e => e.LoginPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Login_Path");

        entity.Property(e => e.LogoutPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Logout_Path");

        entity.Property(e => e.CaseReportPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Case_Report_Path");

        entity.Property(e => e.ClaimsReportPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Claims_Report_Path");

        entity.Property(e => e.MatrixReportPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Matrix_Report_Path");

        entity.Property(e => e.DocketReportPath)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Docket_Report_Path");

        entity.Property(e => e.NewCaseEmail)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("New_Case_Email");

        entity.Property(e => e.EmailServer)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Email_Server");

        entity.Property(e => e.CreateNewCases).HasColumnName("Create_New_Cases");

        // These filter columns have no maximum length, so on SQL Server they map to varchar(max).
        entity.Property(e => e.CaseReportOffice)
            .IsUnicode(false)
            .HasColumnName("Case_Report_Office");

        entity.Property(e => e.CaseReportType)
            .IsUnicode(false)
            .HasColumnName("Case_Report_Type");

        entity.Property(e => e.CaseReportChapter)
            .IsUnicode(false)
            .HasColumnName("Case_Report_Chapter");

        // The column name is used exactly as written and must match the table's spelling.
        entity.Property(e => e.CaseReportTrustee)
            .IsUnicode(false)
            .HasColumnName("Cae_Report_Trustee");

        entity.Property(e => e.CreateClaimsFromMatrix).HasColumnName("Create_Claims_From_Matrix");

        // Credential columns here are plain strings with no value conversion, so they are stored
        // exactly as the entity holds them.
        entity.Property(e => e.SmtpUserName)
            .IsUnicode(false)
            .HasColumnName("SMTP_User_Name");

        entity.Property(e => e.SmtpPassword)
            .IsUnicode(false)
            .HasColumnName("SMTP_Password");

        entity.Property(e => e.CreateClaimsFromClaims).HasColumnName("Create_Claims_From_Claims");

        entity.Property(e => e.UseSummaryEmail).HasColumnName("Use_Summary_Email");

        entity.Property(e => e.PacerClientCode)
            .IsUnicode(false)
            .HasColumnName("Pacer_Client_Code");

        entity.Property(e => e.PacerUploadUser)
            .IsUnicode(false)
            .HasColumnName("Pacer_Upload_User");

        entity.Property(e => e.PacerUploadPassword)
            .IsUnicode(false)
            .HasColumnName("Pacer_Upload_Password");

        entity.Property(e => e.PacerTrusteeName)
            .HasMaxLength(255)
            .IsUnicode(false)
            .HasColumnName("Pacer_Trustee_Name");
    }
}
