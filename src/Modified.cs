/*
 * Holds one modification entry for a case. It has a ModSeqNum, optional at and to month numbers,
 * start, end, order and update dates, a new payment amount, and order, judge, frequency and debtor
 * strings.
 */
using System;

namespace MiroZo.Server.Bankruptcy
{
    public class Modified
    {
        public string ModCaseKey { get; set; }
        /// <summary>
        /// A non-nullable byte: it ranges from 0 to 255 and is 0 when never set.
        /// </summary>
        public byte ModSeqNum { get; set; }
        public int? ModAtMthNum { get; set; }
        public int? ModToMthNum { get; set; }
        public DateTime? ModStartDate { get; set; }
        public DateTime? ModEndDate { get; set; }
        public decimal? ModNewPmtAmt { get; set; }
        public string ModType { get; set; }
        public string ModOrderId { get; set; }
        public string ModJudge { get; set; }
        public DateTime? ModOrderDate { get; set; }
        public DateTime? ModLastUpdate { get; set; }
        public string ModPmtFreq { get; set; }
        public string ModDebtorNum { get; set; }
    }
}
