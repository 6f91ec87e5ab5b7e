/*
 * Holds a large set of settings as a mutable property bag with no behaviour: every member is an
 * auto-property with a public getter and setter, so any caller can read or overwrite any value,
 * and nothing here validates, defaults or links one value to another. Most members are strings,
 * and the rest use nullable value types (float?, decimal?, byte?, short?, int?, DateTime?, bool?),
 * so null marks an absent value apart from zero. With nullable annotations disabled, the compiler
 * gives no warning when a string member is null, so readers must check for null before use.
 */
#nullable disable

using System;

namespace MiroZo.Server.Bankruptcy
{
    public class ControlRecord
    {
        /// <summary>
        /// A plain string like the other string members; nothing in the class requires it to be
        /// set, unique or non-empty, so any lookup keyed on it must handle null.
        /// </summary>
        public string ControlKey { get; set; }
        public string TrusteeCredtrNum { get; set; }
        /// <summary>
        /// A single-precision float holds about seven significant digits, so 0.1f is stored as
        /// roughly 0.100000001 and repeated arithmetic drifts; combining it with the decimal?
        /// members below needs an explicit cast in either direction.
        /// </summary>
        public float? TrusteeRate { get; set; }
        /// <summary>
        /// Same float? type as TrusteeRate, so two values that print alike can still compare
        /// unequal with ==; comparing within a tolerance avoids that.
        /// </summary>
        public float? TrusteeMtgRate { get; set; }
        public string TrusteeCalcMthd { get; set; }
        public string SuspenseAcctNo { get; set; }
        public float? FwdProrateOver { get; set; }
        /// <summary>
        /// Held as a string, not a bool: the type accepts any text, empty or null, so what each
        /// value means is decided wholly by the code that reads it, and every reader must agree on
        /// the accepted strings.
        /// </summary>
        public string FwdProrateAllow { get; set; }
        public string AllowProrateSecured { get; set; }
        public string AllowProrateMortgage { get; set; }
        public string HoldPmtsLessThanMin { get; set; }
        /// <summary>
        /// decimal? keeps base-10 values exact, so 0.10m + 0.20m equals 0.30m, whereas 0.1 + 0.2 in
        /// double does not equal 0.3.
        /// </summary>
        public decimal? MinimumClmPmtAmt { get; set; }
        public decimal? MinAmttoDisburse { get; set; }
        public decimal? RetainMinAmtinCase { get; set; }
        public string PayAllSecFirst { get; set; }
        /// <summary>
        /// byte? allows only 0 to 255; an int such as 300 forced in with an unchecked cast wraps to
        /// 44, and in a checked context the same cast throws OverflowException.
        /// </summary>
        public byte? NumDaysToDelinqnt { get; set; }
        public string AutomaticHoldNew { get; set; }
        public string PayTrusteeOnClosed { get; set; }
        public string ShowDisbursePct { get; set; }
        public string ShowBaseAmtFld { get; set; }
        public string ShowCashInptSeqNo { get; set; }
        public string ClmIdforTrustee { get; set; }
        public string ClassCodeRefund { get; set; }
        public string ClassCodeContinue { get; set; }
        public string ClassCodeAdmin { get; set; }
        public string ClassCodeLegal { get; set; }
        public string ClassCodeSecured { get; set; }
        public string ClassCodeUnsecurd { get; set; }
        /// <summary>
        /// This month value and the year value two lines down are strings, so any date arithmetic
        /// on them needs parsing first, and an empty or non-numeric value only fails at that parse.
        /// </summary>
        public string CurrentMo { get; set; }
        /// <summary>
        /// A string, unlike the int? LastAchchkNum; ordinal string comparison goes character by
        /// character, so "9" sorts after "10", and any increment must parse the value first.
        /// </summary>
        public string LastDisbChkNum { get; set; }
        public string CurrentYr { get; set; }
        public string TrusteeName { get; set; }
        public string TrusteeRptTitle { get; set; }
        public string DivisionName { get; set; }
        public string CourtName { get; set; }
        public string ClmStartNum { get; set; }
        public string RefundClaimNum { get; set; }
        public string ServerName { get; set; }
        public string ClmIdforPostage { get; set; }
        public string Chapter12 { get; set; }
        public string ImageSystem { get; set; }
        public string SeqNumRefund { get; set; }
        public string SeqNumContinue { get; set; }
        public string SeqNumAdmin { get; set; }
        public string SeqNumLegal { get; set; }
        public string SeqNumSecured { get; set; }
        public string SeqNumUnsecurd { get; set; }
        public string SeqNumPriority { get; set; }
        public string SeqNumMiscTru { get; set; }
        public string PostageCreditor { get; set; }
        public string PostageTypeCode { get; set; }
        public string PostageSeqNum { get; set; }
        public string PreConfMortg { get; set; }
        public string UseMsgCodes { get; set; }
        /// <summary>
        /// A nullable DateTime lets an unset date stay null instead of default(DateTime), which is
        /// DateTime.MinValue; reading .Value while it is null throws InvalidOperationException.
        /// </summary>
        public DateTime? EomrunDate { get; set; }
        public string CaseDashPos { get; set; }
        public string FaxDmdNotes { get; set; }
        public string Eomdisb { get; set; }
        public DateTime? LastExtract { get; set; }
        public string Trusteeid { get; set; }
        public string CalBrkDiv { get; set; }
        public string ShowDivision { get; set; }
        public string TrusteeAddr1 { get; set; }
        public string TrusteeAddr2 { get; set; }
        public string TrusteeCityStZip { get; set; }
        public string Tditem4Title { get; set; }
        public string Tditem5Title { get; set; }
        public string Tditem6Title { get; set; }
        public string Tditem7Title { get; set; }
        public string Tditem8Title { get; set; }
        public string Tditem9Title { get; set; }
        public string Tditem10Title { get; set; }
        public string Tditem10Btitle { get; set; }
        public string Tditem10FieldAshow { get; set; }
        public string BaseExtend { get; set; }
        public string CaseAllCaps { get; set; }
        public string CredAllCaps { get; set; }
        public string FeasShowAddtlReqd { get; set; }
        public string FeasShortFallWords { get; set; }
        public string CalcStartPmtDate { get; set; }
        public string ShowTrackDates { get; set; }
        public string ShowTaxes { get; set; }
        public string ShowCollateral { get; set; }
        public string MosRmnOnConfirmDt { get; set; }
        public string PrtNewPageNotes { get; set; }
        public string PrtNotesFontSize { get; set; }
        public string ShowCourtClaim { get; set; }
        public string RunStoN { get; set; }
        public string DisplayNameImmed { get; set; }
        public string ConfBankAcct { get; set; }
        public string UnConfBankAcct { get; set; }
        public string FirstisConfHrg { get; set; }
        public string UseCloseStatus { get; set; }
        public string DivisionName2 { get; set; }
        public string SignChecks { get; set; }
        public string PrtClmNotesOnInq { get; set; }
        public string AlphaCreditors { get; set; }
        /// <summary>
        /// Stored as a string, so using it as a number means parsing it first, and a non-numeric
        /// entry is accepted here without complaint.
        /// </summary>
        public string NumCashCopies { get; set; }
        public string LastNameFirst { get; set; }
        public string SplitAllowed { get; set; }
        public string UseOkay2Pay { get; set; }
        public string ShowDelinquency { get; set; }
        public string UseCashBankNum { get; set; }
        public string NameAuto { get; set; }
        /// <summary>
        /// short? covers -32768 to 32767, so unlike the byte? members this one can hold negative
        /// values; nothing here restricts it to positive numbers.
        /// </summary>
        public short? NumDaysBackOutCash { get; set; }
        /// <summary>
        /// Null differs from 0m here: a lifted comparison such as amount &gt; ClaimAmtOverWarn
        /// evaluates to false while this is null, rather than comparing against zero.
        /// </summary>
        public decimal? ClaimAmtOverWarn { get; set; }
        public string AutoPrintFinalRpt { get; set; }
        public string NoOverrideBalonCash { get; set; }
        /// <summary>
        /// Lifted arithmetic propagates null, so adding this to another number yields null while it
        /// is unset: 30 + null is null, not 30.
        /// </summary>
        public short? AutoVoidStaleAfter { get; set; }
        public string UsePetnDateforIntAccrual { get; set; }
        public string AutoCalcTrFeeonMisc { get; set; }
        public string RunFaxonDemand { get; set; }
        public string CprogPath { get; set; }
        public string BackOutCodes { get; set; }
        public string LastCredNum { get; set; }
        public string UseAssignTo { get; set; }
        public string ClosedAddrChg { get; set; }
        public string CashPostPndg { get; set; }
        public string ShowCashMemo { get; set; }
        public string DbtrRfdLowSeq { get; set; }
        public string BackOutAfterDay { get; set; }
        public string TwoDisbperMth { get; set; }
        public string OmitNotePrt { get; set; }
        public string DelqIgnoreBal { get; set; }
        public string PrintManualChks { get; set; }
        public string CashNoEmployerInDescrp { get; set; }
        public string TitleIntervener { get; set; }
        public string TitleBusinessType { get; set; }
        public string TitleBcanalysis { get; set; }
        public string FeasPrintStyle { get; set; }
        public string LastEmpNum { get; set; }
        public string RlsCloseObjAmts { get; set; }
        public string Cashnoautojrnl { get; set; }
        public string ReducePctonC { get; set; }
        public string AllowChgClmsPct { get; set; }
        public string Allow000Clms { get; set; }
        /// <summary>
        /// A string, so numeric use needs parsing, and an empty or non-numeric value is stored as
        /// given.
        /// </summary>
        public string DailyRptNumDays { get; set; }
        public string RlsObjatClose { get; set; }
        public string RetainMinatClose { get; set; }
        public short? NumDaystoStartPmt { get; set; }
        public string LabelCashFlag1 { get; set; }
        public string LabelCashFlag2 { get; set; }
        public string LabelCashFlag3 { get; set; }
        public string LabelCashFlag4 { get; set; }
        public string LabelCashFlag5 { get; set; }
        public string LabelCashFlag6 { get; set; }
        /// <summary>
        /// A short? with no bounds check, so 0, negative numbers or 40 are all stored exactly as
        /// given.
        /// </summary>
        public short? DelqDayofMonth { get; set; }
        public string ShowPlanPrint { get; set; }
        public string NotesChgbyUser { get; set; }
        public string DelqUseAllRcpts { get; set; }
        public string DelqCheckDbtrRfd { get; set; }
        public string MiscCalcInt { get; set; }
        public string ProrateEven { get; set; }
        public string PayOffCloseSec { get; set; }
        public string RunDelqAtCashPost { get; set; }
        public string Show36MoWarning { get; set; }
        public string ArrearsDefault { get; set; }
        public string InterestDefault { get; set; }
        public string AttyFwdProrate { get; set; }
        /// <summary>
        /// int? here, while several similar members use byte? or short?; assigning this to one of
        /// those needs an explicit cast, which can truncate.
        /// </summary>
        public int? NumMthsDelqGrp1Rpt { get; set; }
        public string Putless1DollartoTrustee { get; set; }
        public string AdjPctonSclaims { get; set; }
        public string ClrObjAmtonNoPay { get; set; }
        public string AllowAccruIntUpdt { get; set; }
        public string AllowArrearsUpdt { get; set; }
        public string EnddayRunDailyChg { get; set; }
        public string SNotesChgbyUser { get; set; }
        public string ShowNegBaseBal { get; set; }
        public string AllowUnpostMiscTran { get; set; }
        public string NotesByLineNum { get; set; }
        /// <summary>
        /// A path kept as a raw string; nothing here checks that it exists or normalises its
        /// separators.
        /// </summary>
        public string ImageBasePath { get; set; }
        public string UseDstartPmtDate { get; set; }
        public string AutoCalcFixPmt { get; set; }
        public string NoAddDebtrRfds { get; set; }
        public string Cashsecurepost { get; set; }
        public string CashDelqCalc { get; set; }
        public string AutoClmNumberLessThan { get; set; }
        public string CheckNumHighUncnf { get; set; }
        public string LastMiscChkNum { get; set; }
        public string Ecfenabled { get; set; }
        public string PreConfPayAdmLgl { get; set; }
        public string ClerkCredCode { get; set; }
        public string Ch12CrNumberEnter { get; set; }
        public string UstinputTrsName { get; set; }
        public string PositivePay { get; set; }
        public string DelqBeforeBarDate { get; set; }
        public string PayNegativeBalanceCases { get; set; }
        public string PrintNotesOnStatus { get; set; }
        public DateTime? MortgageFeeAfterDate { get; set; }
        public string EnddayUpdateCash { get; set; }
        public string AllowPaidDirectUpdt { get; set; }
        public string PrtClmComments { get; set; }
        public string IncludeSchedClmsInTotal { get; set; }
        public string EvoucherHeader { get; set; }
        public string StatusRptPctBase { get; set; }
        public string EnterCashBatchId { get; set; }
        public string DelqIgnoreBase { get; set; }
        public string InqFeeAt10Pct { get; set; }
        public string DisbHoldFeeat10Pct { get; set; }
        /// <summary>
        /// Holds whole numbers only: 7.5 cast to short becomes 7, and anything above 32767 does not
        /// fit. DefaultTerm below has the same limits.
        /// </summary>
        public short? DefaultPct { get; set; }
        public short? DefaultTerm { get; set; }
        public string Chapter { get; set; }
        public string FwdProrateMortgage { get; set; }
        /// <summary>
        /// byte? again, so at most 255; a larger count cannot be stored without changing the type.
        /// </summary>
        public byte? DaysAfterBarDatePayUnsec { get; set; }
        public string MaxtoUnsecured { get; set; }
        public string ContinuingHoldAfterAmttoPay { get; set; }
        public string PrtPayoff { get; set; }
        public string Checkssortbyname { get; set; }
        public string NoPrtTotalIntContinu { get; set; }
        public string NoPrtUnsecPctPdonClm { get; set; }
        public string CashPostingDate { get; set; }
        public string UseNegativeArrears { get; set; }
        public string PerMoPmtonClosed { get; set; }
        public string PrtFeasabilityonStatus { get; set; }
        public string PayoffHidePaidInonPct { get; set; }
        public string AddCurrentInttoBal { get; set; }
        public string AddCurrentConttoBal { get; set; }
        public string CashAllowDupKey { get; set; }
        public string CloseDebtrRfdAmtZero { get; set; }
        public string PayoffShowProjPct { get; set; }
        public string FeeonRefunds { get; set; }
        public string ClearPendingon31 { get; set; }
        /// <summary>
        /// A second float? alongside TrusteeRate, with the same single-precision rounding; the two
        /// are independent properties, and nothing here keeps them in step.
        /// </summary>
        public float? TrusteeRate12 { get; set; }
        public string NoThirdSplitonC { get; set; }
        /// <summary>
        /// A three-state bool?: true, false or null. It cannot be used directly in an if, so
        /// callers write == true or GetValueOrDefault(), and both treat null as false.
        /// </summary>
        public bool? UseConfirmedXferCaseNote { get; set; }
        public string AdeqProtPmtSeq { get; set; }
        public string SuppressAfter042105Msg { get; set; }
        public string ShowNextMonthInterest { get; set; }
        public string AutoFeeonManCheck { get; set; }
        public string StoNcontrol { get; set; }
        public string DefaultActiveList { get; set; }
        public string PrintEcfnotesOnStatus { get; set; }
        public string CreditorPayToStart { get; set; }
        public short? StoNnumDays { get; set; }
        public string StoNrlsUns { get; set; }
        public string ShowDbtrRfdInqry { get; set; }
        public string ShowTeclose { get; set; }
        public string Akaprefix { get; set; }
        public string ClaimFocusToCredNum { get; set; }
        public string DefaultPlanFiledDate { get; set; }
        public string AllowClaimsPaidDirect { get; set; }
        public string LinesperVoucher { get; set; }
        public string HoldOnNoClmFiledDate { get; set; }
        public string PreLoadCashInput { get; set; }
        public string CashInputEnterKey { get; set; }
        public string ModUseDates { get; set; }
        public string DefaultSsnoacct { get; set; }
        public string PayoffUseProofPriorToBar { get; set; }
        /// <summary>
        /// int?, the same type as Pospaybatch on Disbursed, so values copy between them without
        /// conversion; nothing here increments this value or ties the two together.
        /// </summary>
        public int? Pospaybatchnum { get; set; }
        public string DirectSplitAmtifDifffromAmttoPay { get; set; }
        public string AllowNegDelq { get; set; }
        public string NewMiscTran { get; set; }
        public string AutoVoid { get; set; }
        /// <summary>
        /// ++ applied to a null int? leaves it null, so this value must be given a starting number
        /// before it can advance.
        /// </summary>
        public int? CashRcptNumber { get; set; }
        public string AdeqProtCuseRegFixedPmt { get; set; }
        public string TotalDueIncludeAddtl { get; set; }
        public string ClaimDefaultAmttoPayToScheduled { get; set; }
        public string FeasRedactSsn { get; set; }
        public byte? UsingSql2005 { get; set; }
        /// <summary>
        /// Several members from here on are byte? rather than string, which gives three states
        /// (null, 0 and any other value), and the code that reads them must decide how null is
        /// treated.
        /// </summary>
        public byte? DocTypesHideFromWebDefault { get; set; }
        public string StoNignoreProofAmt { get; set; }
        public string StoNprintAll { get; set; }
        public string PostConfAdeqProtSeq { get; set; }
        /// <summary>
        /// float?, with the same rounding as the rates above; FeasibilityRateDefault below is a
        /// string, so the two are not interchangeable without parsing.
        /// </summary>
        public float? FeasibilityAddRate { get; set; }
        public string FeasibilityRateDefault { get; set; }
        public byte? DailyChgInc0AmtToPayAfBarDt { get; set; }
        public byte? CashInputClearTypeFunds { get; set; }
        public byte? NumCopiesUnscheduledTran { get; set; }
        public string NbccaseFileExclusions { get; set; }
        public DateTime? Lastimagebackupverify { get; set; }
        public string StateCode { get; set; }
        public byte? AllowClaimFundsToClerk { get; set; }
        public string AddContinuingToTotalDebt { get; set; }
        public string DefaultCategory { get; set; }
        /// <summary>
        /// Arithmetic with a null decimal? yields null, so a total that adds this value stays null
        /// until it is set.
        /// </summary>
        public decimal? ExcessFundsOverRptAmt { get; set; }
        public string StoNsecuredControl { get; set; }
        public string Unscheduled69HoldClmsCodeForce { get; set; }
        public byte? NoExtraClerkVoucherLines { get; set; }
        public byte? EndDayBeginIncludeTime { get; set; }
        public string PaidOutRptProjContinuing { get; set; }
        public byte? ClearDescriptionOnDoctypeChange { get; set; }
        /// <summary>
        /// An int? counter, unlike the string members LastDisbChkNum and LastMiscChkNum; it
        /// increments directly once non-null, and in an unchecked context int.MaxValue + 1 wraps to
        /// int.MinValue.
        /// </summary>
        public int? LastAchchkNum { get; set; }
        public string BankAchtrusteeName { get; set; }
        public string BankAchtrusteeIdNumber { get; set; }
        public string BankAchtrusteeName16 { get; set; }
        /// <summary>
        /// Numbers kept as strings keep their leading zeros and separators: "012" stays "012",
        /// where an int would give 12.
        /// </summary>
        public string TrusteeTaxIdNumber { get; set; }
        public string BankAchbankName { get; set; }
        public string BankAchcompanyId { get; set; }
        public string BankAchcompanyEntryDescription { get; set; }
        public string BankAchimmedDestination { get; set; }
        public string PayrollAchenabled { get; set; }
        public string StoNrecalcPctPay { get; set; }
        public string CloseDefaultOktoPay { get; set; }
        public string RamapoConversion { get; set; }
        public byte? PaidOutExcludeTaxReceipts { get; set; }
        public string BankAchoriginatingDfiid { get; set; }
        public string BankAchserviceClassCodeDebtor { get; set; }
        public string BankAchserviceClassCodeCreditorPmt { get; set; }
        public string BankEpayCompanyId { get; set; }
        public string BankAchimmedOrigin { get; set; }
        public string AllowManualCheckNumEntry { get; set; }
        public byte? StatusReportNoNotes { get; set; }
        public byte? StatusReportHideCreditorNum { get; set; }
        public byte? StatusReportPrintMailerPage { get; set; }
        public string BankAchline5DateFormat { get; set; }
        public string StrictSsnsecurity { get; set; }
        public string OverideDefaultClosedDescription { get; set; }
        public string BankAchrec101Pos14 { get; set; }
        public string PayrollAchincludeNoPersChks { get; set; }
        public string UseClaimsAutofill { get; set; }
        public byte? ReactivateRemoveCaseHold { get; set; }
        public byte? EnableApplicationHub { get; set; }
        public byte? LockCashInputDate { get; set; }
        public byte? NoDebtorCodeOnClose { get; set; }
        public int? UseTrustwinLauncher { get; set; }
        public byte? Usenewreceiptsbackout { get; set; }
        /// <summary>
        /// decimal? keeps the digits as entered, so 2.5m stays 2.5m with no binary rounding.
        /// </summary>
        public decimal? Cashpercentvariance { get; set; }
        public byte? TrusteeFeeOnReceipts { get; set; }
        public DateTime? LastSuntrustCashDataSent { get; set; }
        public string FeesAdjustedManually { get; set; }
        public byte? PaidOutIgnoreContinuing { get; set; }
        public string GradClmPmtStopatEnd { get; set; }
        public string PrtHeldDisbDtl { get; set; }
        public string EnableTaxReturnPaysToUnsecuredDebt { get; set; }
        public DateTime? Lastdatasync { get; set; }
        public bool? UseLongFormCaseNotes { get; set; }
        public string RecalcArrearsandInterest { get; set; }
        public string DefaultClaimPmtStartDate { get; set; }
        public byte? NotesSortExcludeTime { get; set; }
        public string InterestAmtEntered { get; set; }
        public string NoDisplayPayoffCol7 { get; set; }
        public string NoDisplayPayoffCol8 { get; set; }
        public string NoDisplayPayoffCol6 { get; set; }
        /// <summary>
        /// A lifted &lt; or &gt; against a set DateTime returns false while this is null, so a
        /// before/after test gives false instead of throwing.
        /// </summary>
        public DateTime? DatetoStartAutoArrearsRecalc { get; set; }
        public string DelqStopAtEndofPayments { get; set; }
        public string AllowNegDelqonPifonly { get; set; }
        public string RecalcAllowNegArrandInt { get; set; }
        public string PayoffProjAtCurrPmt { get; set; }
        public string TaxRefundPay { get; set; }
        public string DisburseRptBasePath { get; set; }
        public string DisburseRptOverwrite { get; set; }
        public string InterestUseStartDay { get; set; }
        public string AlwaysShowRefundInCloseCase { get; set; }
        public string ClmTypeGToSecuredTotal { get; set; }
        public string TaxLabelIncome1 { get; set; }
        public string TaxLabelIncome2 { get; set; }
        public string TaxLabelIncome3 { get; set; }
        public string TaxLabelIncome4 { get; set; }
        public string TaxLabelIncome5 { get; set; }
        /// <summary>
        /// This member and the next are plain int? values; null is distinct from every number, and
        /// nothing here restricts the range they accept.
        /// </summary>
        public int? EmailOnlyAnnualReportOption { get; set; }
        public int? EmailOnlyAnnualReportOptionDbtr { get; set; }
    }
}
