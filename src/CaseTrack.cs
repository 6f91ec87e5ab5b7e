/*
 * Groups many nullable DateTime columns with some text columns and one amount column, and has no
 * logic of its own. Most dates come in Rqd and Rcvd pairs that share a stem, but nothing here ties
 * a Rqd date to its Rcvd date, so either can be set or cleared without the other.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class CaseTrack
{
    public string? CaseNumber { get; set; }

    public DateTime? TDSpclPmtRqd { get; set; }

    public DateTime? TDAmdSchIRqd { get; set; }

    public DateTime? TDAmdSchJRqd { get; set; }

    public DateTime? TDPayStbRqd { get; set; }

    public DateTime? TDTrQustRqd { get; set; }

    public DateTime? TDJustExpRqd { get; set; }

    public DateTime? TDPrvFeasRqd { get; set; }

    public DateTime? TDFeeAppRqd { get; set; }

    public DateTime? TDRsvObjRqd { get; set; }

    public DateTime? TDStConfRqd { get; set; }

    public DateTime? TDBOSRqd { get; set; }

    public DateTime? TDBQ1Rqd { get; set; }

    public DateTime? TDBQ2Rqd { get; set; }

    /// <summary>
    /// Each of the six numbered Misc slots has a Rqd date, a Rcvd date and an Item string, from
    /// TDMisc1 through TDMisc6, so adding another slot means adding all three.
    /// </summary>
    public DateTime? TDMisc1Rqd { get; set; }

    public DateTime? TDMisc2Rqd { get; set; }

    public DateTime? TDMisc3Rqd { get; set; }

    public DateTime? TDMisc4Rqd { get; set; }

    public DateTime? TDMisc5Rqd { get; set; }

    public DateTime? TDMisc6Rqd { get; set; }

    /// <summary>
    /// The Rcvd dates follow the same stem order as the Rqd block above, from TDSpclPmt through
    /// TDMisc6.
    /// </summary>
    public DateTime? TDSpclPmtRcvd { get; set; }

    public DateTime? TDAmdSchIRcvd { get; set; }

    public DateTime? TDAmdSchJRcvd { get; set; }

    public DateTime? TDPayStbRcvd { get; set; }

    public DateTime? TDTrQustRcvd { get; set; }

    public DateTime? TDJustExpRcvd { get; set; }

    public DateTime? TDPrvFeasRcvd { get; set; }

    public DateTime? TDFeeAppRcvd { get; set; }

    public DateTime? TDRsvObjRcvd { get; set; }

    public DateTime? TDStConfRcvd { get; set; }

    public DateTime? TDBOSRcvd { get; set; }

    public DateTime? TDBQ1Rcvd { get; set; }

    public DateTime? TDBQ2Rcvd { get; set; }

    public DateTime? TDMisc1Rcvd { get; set; }

    public DateTime? TDMisc2Rcvd { get; set; }

    public DateTime? TDMisc3Rcvd { get; set; }

    public DateTime? TDMisc4Rcvd { get; set; }

    public DateTime? TDMisc5Rcvd { get; set; }

    public DateTime? TDMisc6Rcvd { get; set; }

    public string? TDMisc1Item { get; set; }

    public string? TDMisc2Item { get; set; }

    public string? TDMisc3Item { get; set; }

    public string? TDMisc4Item { get; set; }

    public string? TDMisc5Item { get; set; }

    public string? TDMisc6Item { get; set; }

    /// <summary>
    /// The only amount column, nullable so that it can be absent; its type does not link it to
    /// TDSpclPmtRqd or TDSpclPmtRcvd.
    /// </summary>
    public decimal? TDSpclPmtAmt { get; set; }

    public DateTime? TDSldgDate { get; set; }

    /// <summary>
    /// The TDBankStmts, TDFedTaxRtn and TDStTaxRtn stems also come as Rqd and Rcvd pairs, but they
    /// sit apart from the main block.
    /// </summary>
    public DateTime? TDBankStmtsRqd { get; set; }

    public DateTime? TDBankStmtsRcvd { get; set; }

    public DateTime? TDFedTaxRtnRqd { get; set; }

    public DateTime? TDStTaxRtnRqd { get; set; }

    public DateTime? TDFedTaxRtnRcvd { get; set; }

    public DateTime? TDStTaxRtnRcvd { get; set; }

    public string? TDPrvFeasItem { get; set; }

    public string? TDFedTaxItem { get; set; }

    public string? TDStTaxItem { get; set; }

    public string? TDBOSItem { get; set; }

    /// <summary>
    /// TDBS1Item and TDBS2Item have no matching date properties in this class.
    /// </summary>
    public string? TDBS1Item { get; set; }

    public string? TDBS2Item { get; set; }

    /// <summary>
    /// Misc strings exist for only nine stems: AmdSchI, AmdSchJ, PayStb, JustExp, PrvFeas, RsvObj,
    /// BOS, BQ1 and BQ2.
    /// </summary>
    public string? TDAmdSchIMisc { get; set; }

    public string? TDAmdSchJMisc { get; set; }

    public string? TDPayStbMisc { get; set; }

    public string? TDJustExpMisc { get; set; }

    public string? TDPrvFeasMisc { get; set; }

    public string? TDRsvObjMisc { get; set; }

    public string? TDBOSMisc { get; set; }

    public string? TDBQ1Misc { get; set; }

    public string? TDBQ2Misc { get; set; }
}
