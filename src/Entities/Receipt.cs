/*
 * Holds one receipt history row for a case: the transaction, entry, original and last update
 * dates, amount, fee taken, transaction and source types, status, target account, employer id,
 * journal id and line, and the disbursed marker.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class Receipt
    {
        public string? RcptHistCaseKey { get; set; }

        public DateTime? RcptHistTranDate { get; set; }

        public string? RcptHistInputId { get; set; }

        public string? RcptHistDocId { get; set; }

        /// <summary>
        /// The amount and the fee taken are nullable decimals, so a missing value stays distinct
        /// from zero.
        /// </summary>
        public decimal? RcptHistAmt { get; set; }

        public string? RcptHistDescr { get; set; }

        public string? RcptHistTrType { get; set; }

        public string? RcptHistSrcType { get; set; }

        public string? RcptHistDocLink { get; set; }

        public string? Rcpthiststatus { get; set; }

        public DateTime? RcptHistLastUpdate { get; set; }

        public string? RcptHistToAccount { get; set; }

        public string? Rcpthistempid { get; set; }

        public DateTime? RcptHistEnterDate { get; set; }

        public byte? Rcpthistconf { get; set; }

        public decimal? RcptHistFeeTakenAmt { get; set; }

        public string? RcptHistNoFeeCode { get; set; }

        public string? RcptHistJrnlId { get; set; }
        /// <summary>
        /// The journal line is paired with RcptHistJrnlId just above it.
        /// </summary>
        public int? RcptHistJrnlLine { get; set; }

        public string? RcpthistDisbursed { get; set; }

        public DateTime? RcptHistOriginalDate { get; set; }
    }
}
