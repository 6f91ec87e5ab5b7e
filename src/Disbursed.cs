/*
 * Holds one disbursement entry as mutable auto-properties with no behaviour: identifiers and
 * address parts as strings, principal, interest, rate and fee as decimal?, dates as DateTime? and
 * counters as int? or short?. Nothing here ties the amounts together or checks them.
 */
#nullable disable

using System;

namespace MiroZo.Server.Bankruptcy
{
    public class Disbursed
    {
        public string DisbCaseKey { get; set; }
        public string DisbClaimNum { get; set; }
        public string DisbCreditor { get; set; }
        public DateTime? DisbTrDate { get; set; }
        /// <summary>
        /// An int? check number with the same type as LastAchchkNum on ControlRecord, so a value
        /// copies between them without conversion; null means no number is recorded.
        /// </summary>
        public int? CheckNumber { get; set; }
        /// <summary>
        /// Principal and interest are separate decimal? values, and adding them gives null if
        /// either is null: 100m + null is null, not 100m.
        /// </summary>
        public decimal? DisbPrinAmt { get; set; }
        public decimal? DisbIntAmt { get; set; }
        public string DisbTypeCode { get; set; }
        public string DisbRecon { get; set; }
        public DateTime? DisbLastUpdate { get; set; }
        public DateTime? DisbReconDate { get; set; }
        public short? DisbCrSeqNum { get; set; }
        public string DisbFromAccount { get; set; }
        public string DisbUserId { get; set; }
        public string DisbDescrp { get; set; }
        public decimal? DisbTruRate { get; set; }
        public string Disbrunyrmo { get; set; }
        public short? DisbCredSeq { get; set; }
        public string DisbConfirmed { get; set; }
        public string DisbBatch { get; set; }
        public string DisbClass { get; set; }
        public string DisbModify { get; set; }
        public string DisbPmtSeq { get; set; }
        public string CheckName { get; set; }
        public string CheckAddr1 { get; set; }
        public string CheckAddr2 { get; set; }
        public string CheckCity { get; set; }
        public string CheckState { get; set; }
        public string CheckZip { get; set; }
        public int? Pospaybatch { get; set; }
        public string ClmType { get; set; }
        public string AccountNo { get; set; }
        public decimal? DisbTruFee { get; set; }
        public string DisbFee { get; set; }
        public DateTime? DisbEnteredDate { get; set; }
        public int? DisbCurrMthPaid { get; set; }
        public DateTime? DisbCheckDate { get; set; }
        public DateTime? DisbDatePmtFor { get; set; }
    }
}
