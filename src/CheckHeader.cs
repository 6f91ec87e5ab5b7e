/*
 * Holds one set of check and voucher printing settings as plain get/set properties with no logic.
 * Bank and account text, name lines, titles and messages are strings; print positions and
 * adjustments are nullable double, float or int; money limits are nullable decimal. Every
 * value-type property is nullable, so an unset setting reads as null and stays distinct from an
 * explicit 0. Nothing here checks ranges or formats, or how one setting relates to another.
 */
namespace MiroZo.Server.Bankruptcy
{
    public class CheckHeader
    {
        /// <summary>
        /// Bank identity fields are free text. An account or bank number is stored as a string, so
        /// leading zeros are kept and no digit check is made.
        /// </summary>
        public string AccountNum { get; set; }
        public string BankName { get; set; }
        public string BankAddress { get; set; }
        public string BankOffice { get; set; }
        public string BankNumber1 { get; set; }
        public string BankNumber2 { get; set; }
        /// <summary>
        /// Five name lines are declared here; the sixth, NameLine6, is declared further down beside
        /// PaytoCourtHeader.
        /// </summary>
        public string NameLine1 { get; set; }
        public string NameLine2 { get; set; }
        public string NameLine3 { get; set; }
        public string NameLine4 { get; set; }
        public string NameLine5 { get; set; }
        public string VoucherTopLine { get; set; }
        public string Signdisbchecks { get; set; }
        public string BankTrans { get; set; }
        public string Pospayaccountnum { get; set; }
        public string CheckTypeCode { get; set; }
        public string SignatureLocation { get; set; }
        public string VoidLine { get; set; }
        public string DualSignLine { get; set; }
        /// <summary>
        /// Adjustments in this block are double?, while many later ones are float?. Copying a
        /// double value into a float? setting needs an explicit cast and keeps only about seven
        /// significant digits.
        /// </summary>
        public double? Micrvertadjust { get; set; }
        public double? Micrhorzadjust { get; set; }
        public double? Checkhorzadjust { get; set; }
        public double? Topofcheckposition { get; set; }
        public double? Vouchertopposition { get; set; }
        /// <summary>
        /// A nullable byte, so it takes 0 to 255 or null. It is not a bool?, so values other than 0
        /// and 1 are accepted.
        /// </summary>
        public byte? Noprinttrscheck { get; set; }
        /// <summary>
        /// Voidafterdays, like DebtorVoidAfterDays further down, is a short?, so its largest value
        /// is 32767.
        /// </summary>
        public short? Voidafterdays { get; set; }
        public double? Sigtop { get; set; }
        public double? Sigleft { get; set; }
        public double? Sigwidth { get; set; }
        public double? Sigheight { get; set; }
        /// <summary>
        /// HighLimt and PrintOverLimitAmount are the only decimal? properties, so limits keep exact
        /// cents without binary floating-point rounding.
        /// </summary>
        public decimal? HighLimt { get; set; }
        public string VoucherMsgLine { get; set; }
        public double? LeftPrintOffset { get; set; }
        public double? TopPrintOffset { get; set; }
        /// <summary>
        /// TopStubPos is an int? among double? offsets, so it holds whole numbers only; assigning
        /// 1.5 needs a cast that drops the fraction and stores 1.
        /// </summary>
        public int? TopStubPos { get; set; }
        public string Signmiscchecks { get; set; }
        public double? CheckPrintOffset { get; set; }
        public double? Addresshorzadjust { get; set; }
        public double? Addressvertadjust { get; set; }
        public double? Trsaddresshorzadjust { get; set; }
        public double? Trsaddressvertadjust { get; set; }
        public string PrintCreditorNum { get; set; }
        public string PrintTitleOrderOf { get; set; }
        public string PrintTitleAmount { get; set; }
        public string PrintTitlePosPayAcct { get; set; }
        public double? DateLeft { get; set; }
        public double? DateVertAdjust { get; set; }
        public double? BankNameVertAdjust { get; set; }
        public double? BankNameHorzAdjust { get; set; }
        public float? AmountVertAdjust { get; set; }
        /// <summary>
        /// PrintMicr, PrintPayToLine and the other Print and Suppress settings are strings rather
        /// than bools, so any text, or null, can be stored in them.
        /// </summary>
        public string PrintMicr { get; set; }
        public string PrintPayToLine { get; set; }
        public float? ToTheOrderOfVertOffset { get; set; }
        public float? PayVertAdjust { get; set; }
        public float? AmountHorzAdjust { get; set; }
        public string PrintJudgeCode { get; set; }
        public string ChapterType { get; set; }
        public string ContinuingAddLine { get; set; }
        public string PaytoCourtHeader { get; set; }
        public string NameLine6 { get; set; }
        public float? PosPayTextvertAdjust { get; set; }
        public float? VoidAftervertAdjust { get; set; }
        public float? MicrcheckNumberLeftAdjust { get; set; }
        public float? MicrbankNumberLeftAdjust { get; set; }
        public float? MicracctNumberLeftAdjust { get; set; }
        public string RedactAcctNumtoClerk { get; set; }
        public float? BankNumber12VertAdjust { get; set; }
        public float? BankNumber12HorizAdjust { get; set; }
        public float? CheckNumberHorizAdjust { get; set; }
        public float? CheckNumberVertAdjust { get; set; }
        public string SuppressPrinIntOnCont { get; set; }
        public string PrintOverLimitChksFirst { get; set; }
        public decimal? PrintOverLimitAmount { get; set; }
        public short? DebtorVoidAfterDays { get; set; }
        public string SuppressCheckNumber { get; set; }
        public string VoucherSuppressTitles { get; set; }
        public float? VoucherAccountBegin { get; set; }
        public float? VoucherBalanceBegin { get; set; }
        public float? VoucherPrincipalBegin { get; set; }
        public float? VoucherInterestBegin { get; set; }
        public float? VoucherTotalBegin { get; set; }
        public float? VoucherMsgLineVertAdjust { get; set; }
        public float? VoucherCheckNumVertAdjust { get; set; }
        /// <summary>
        /// A nullable int; null and 0 are different values here.
        /// </summary>
        public int? NumberofChecksinBatch { get; set; }
        public string PrintClassonVoucher { get; set; }
        public string CheckSecurityMsg1 { get; set; }
        public float? CheckSecurityMsg1Begin { get; set; }
        public float? CheckSecurityMsg1VertAdjust { get; set; }
        public string CheckSecurityMsg2 { get; set; }
        public float? CheckSecurityMsg2Begin { get; set; }
        public float? CheckSecurityMsg2VertAdjust { get; set; }
        public double? VoucherTrsNameVertAdjust { get; set; }
        public double? VoucherTrsNameHorizAdjust { get; set; }
        public double? VoucherCheckNumHorizAdjust { get; set; }
        public double? VoucherMsgLineHorizAdjust { get; set; }
        public string TrusteeSignatureName { get; set; }
        public double? SignatureNameVertAdjust { get; set; }
        public double? SignatureNameHorzAdjust { get; set; }
        public string PrintAmountFrame { get; set; }
        public string MicrFontName { get; set; }
        public float? Voidafterhorzadjust { get; set; }
        public string PrintTitlePay { get; set; }
        public float? PosPayTextHorzAdjust { get; set; }
        public string DefaultSsnoacct { get; set; }
        public string VoucherTotalTitle { get; set; }
        public string SignatureLineSuppress { get; set; }
        public string PrintE { get; set; }
        public string VoucherFooterLine { get; set; }
        public double? SignatureLineVertAdjust { get; set; }
        public string VoucherSuppressCreditor { get; set; }
        public string VoucherPrintforEmisc { get; set; }
        /// <summary>
        /// A byte? rather than a bool?, so it holds any value from 0 to 255, or null.
        /// </summary>
        public byte? NoDuplicateCheckNumbers { get; set; }
        public string SuppressAmountStars { get; set; }
        public string PayTypeSenotSeparated { get; set; }
        public float? Mailtohorz { get; set; }
        public float? TotheOrderOfHorz { get; set; }
        public float? PayHorzAdjust { get; set; }
        public string PrintTitleMailTo { get; set; }
        public string UseCourtClaim { get; set; }
        public string PrintUci { get; set; }
        /// <summary>
        /// PrintNumMonthsonC, PrintAssetAddrOnSazeroMonth, PrintNextMonthonC and PrintClaimDescNonC
        /// are byte?, short?, byte? and int?, so their largest values are 255, 32767, 255 and
        /// 2147483647.
        /// </summary>
        public byte? PrintNumMonthsonC { get; set; }
        public short? PrintAssetAddrOnSazeroMonth { get; set; }
        public byte? PrintNextMonthonC { get; set; }
        public int? PrintClaimDescNonC { get; set; }
        public string PrintAssetAddress1Only { get; set; }
        public string SuppressCstartPmtandMonth { get; set; }
    }
}
