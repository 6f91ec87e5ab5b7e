/*
 * Holds one set of settings for a remote service reached at BaseUrl, along with mail settings. It
 * covers login, logout and report paths, user and upload credentials, a client code, email server
 * and SMTP credentials, report filters for office, type, chapter and trustee, and switches for
 * creating cases and claims.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class PacerControl
    {
        public long ControlKey { get; set; }
        public string BaseUrl { get; set; }
        public string PacerUser { get; set; }
        public string PacerPass { get; set; }
        public string LoginPath { get; set; }
        public string LogoutPath { get; set; }
        public string CaseReportPath { get; set; }
        public string ClaimsReportPath { get; set; }
        public string MatrixReportPath { get; set; }
        public string DocketReportPath { get; set; }
        public string NewCaseEmail { get; set; }
        public string EmailServer { get; set; }
        /// <summary>
        /// The Create and UseSummaryEmail settings are bool?, so each has three states: true, false
        /// and null.
        /// </summary>
        public bool? CreateNewCases { get; set; }
        public string CaseReportOffice { get; set; }
        public string CaseReportType { get; set; }
        public string CaseReportChapter { get; set; }
        public string CaseReportTrustee { get; set; }
        public bool? CreateClaimsFromMatrix { get; set; }
        public string SmtpUserName { get; set; }
        public string SmtpPassword { get; set; }
        public bool? CreateClaimsFromClaims { get; set; }
        public bool? UseSummaryEmail { get; set; }
        public string PacerClientCode { get; set; }
        public string PacerUploadUser { get; set; }
        public string PacerUploadPassword { get; set; }
        public string PacerTrusteeName { get; set; }
    }
}
