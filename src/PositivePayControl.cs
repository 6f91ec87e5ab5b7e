/*
 * Holds settings as nullable properties: default save path, email address and style sheet, report
 * and payee switches, a server output path and file name, GnuPG and PGP options, and a matching
 * set of output and encryption options prefixed Ach.
 */
namespace MiroZo.Server.Bankruptcy;

public partial class PositivePayControl
{
    /// <summary>
    /// The only required value; it is initialized with null! and must be set before it is read.
    /// </summary>
    public string ControlKey { get; set; } = null!;

    public string? DefaultSavePath { get; set; }

    public string? DefaultEmailAddress { get; set; }

    public string? DefaultStyleSheet { get; set; }

    public bool? UseDetailedReport { get; set; }

    public bool? EnablePayeeSupport { get; set; }

    public string? UserInformation { get; set; }

    public bool? ExcludeTrusteeChecks { get; set; }

    public string? ServerFileOutputPath { get; set; }

    public string? GpgpLocation { get; set; }

    public string? OutputFileName { get; set; }

    public string? PgpRecipient { get; set; }

    public bool? UseGnuPg { get; set; }

    public string? PgpDestination { get; set; }

    public string? AchServerFileOutputPath { get; set; }

    public string? AchOutputFileName { get; set; }

    public bool? AchUseGnuPg { get; set; }

    public string? AchPgpDestination { get; set; }
}
