/*
 * Holds disbursement settings as mutable auto-properties with no behaviour and no validation. Most
 * members are strings whose meaning rests with the code that reads them, while amounts use
 * decimal? and one adjustment uses short?.
 */
#nullable disable

namespace MiroZo.Server.Bankruptcy
{
    public class DisburseControl
    {
        public string PayFixedPmtFirst { get; set; }
        /// <summary>
        /// short? is signed, so this adjustment can be negative, within -32768 to 32767; null means
        /// unset rather than zero.
        /// </summary>
        public short? InterestStartAdjustment { get; set; }
        public string ProrateAllArrears { get; set; }
        public string PayInterestonPreconf { get; set; }
        public string AdjForMintoUnsec { get; set; }
        public string AdeqProtCuseFixedPmt { get; set; }
        public string PayUnsecBeforeBarDate { get; set; }
        public string PostConfAdeqProtSeq { get; set; }
        public decimal? DebtorMintoDisburse { get; set; }
        public string IncludePinSecuredTotal { get; set; }
        public string LimitHeldRlsdtoArrears { get; set; }
        public string IncludeCinSecuredTotal { get; set; }
        public string HoldForwardPayment { get; set; }
        public string PayArrearsperClaimSchedule { get; set; }
        public string BackoutCrRefunds { get; set; }
        public string AutoReconAchpmts { get; set; }
        public string PaySecuredAfterBase { get; set; }
        public string IgnorePaidAhead { get; set; }
        public string AutoRefundClosedReceipts { get; set; }
        public string PayCafterBase { get; set; }
        public string ForcePforC100 { get; set; }
        public string IncludeLinSecuredTotal { get; set; }
        public string FeeMultnotDiv { get; set; }
        public string PayOffSecEarlyAutomatic { get; set; }
        /// <summary>
        /// A lifted comparison such as amount &gt; PayOffEarlyLimit is false while this is null, so
        /// code that reads it must decide separately how an unset limit behaves.
        /// </summary>
        public decimal? PayOffEarlyLimit { get; set; }
        public string ArrearsRecalconGradClms { get; set; }
        public string PayCmortgagePastTerm { get; set; }
        public string AutoRunManualRegister { get; set; }
        public string HoldLowBalancePayments { get; set; }
    }
}
