/*
 * Computes a bankruptcy case's payoff figures and the screen flags, captions and messages shown
 * with them, from a case record, two control records, the claim list and optional debtor and
 * spouse payment schedules. The constructor only stores these inputs. Calculate then resets the
 * display state and runs a fixed chain of private stages. Each stage reads private fields written
 * by the stages before it and overwrites some of them, so the order of those calls matters.
 * Results are exposed as read-only properties. Amort is a separate public helper that uses no
 * instance state.
 */
using MiroZo.Server.Bankruptcy.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiroZo.Server.Bankruptcy;

/// <summary>
/// Payoff calculation for a bankruptcy case: claim totals, paid, held and balance amounts per class,
/// trustee fees, the unsecured amount, projected balances, plan percentages and the estimated
/// number of months to complete.
///
/// Business rules:
///   - Trustee fee on a base is computed as base × (1/(1-rate) - 1)
///   - Trustee calc method "3" converts the stored rate to the inclusive rate (4 decimal places)
///   - Inquiry fee at 10% (InqFeeAt10Pct = Y) sets the rate to 10%
///   - Estimated complete is clamped >= 0, never displays negative
///   - When scheduled payments are present (_hasGradPayments), the estimated completion is
///     computed from the scheduled payment stream (EstToComplete).
/// </summary>
public class Payoff
{
    /// <summary>
    /// Replaced in LoadCaseData by the trimmed case category, or "B" when it is blank. The branches
    /// below test for "B", "C" and "P"; any other value skips the unsecured-amount rebuild in
    /// CalculateUnsecuredAmount.
    /// </summary>
    private string _caseType = "B";
    private readonly BankruptcyCase _case;
    private readonly ControlRecord _control;
    private readonly DisburseControl _disburseControl;
    /// <summary>
    /// Partitioned by class code in LoadClaimData; every per-class total, paid, held and balance
    /// amount below comes from these claims.
    /// </summary>
    private readonly IReadOnlyList<Claim> _claims;
    /// <summary>
    /// Never null after construction. Its MonthPaymentAmount sum becomes _payAmt, and a non-zero
    /// sum marks the case as having scheduled payments; EstToComplete also buckets it by calendar
    /// month.
    /// </summary>
    private readonly IReadOnlyList<ScheduledPayment> _debtorScheduledPayments;
    /// <summary>
    /// Never null after construction; EstToComplete merges it into the monthly buckets only when it
    /// holds more than one entry.
    /// </summary>
    private readonly IReadOnlyList<ScheduledPayment> _spouseScheduledPayments;

    // When set and the fee is taken on receipts, overrides the trustee fee rate.
    private readonly decimal? _externalTrusteeFeeRate;

    // Control settings
    private double _trusteeRate;
    /// <summary>
    /// "1" when the control record's TrusteeFeeOnReceipts is exactly 1, otherwise "0"; "1" selects
    /// the receipts-based fee formulas throughout.
    /// </summary>
    private string _trusteeFeeOnReceipts = "0";
    /// <summary>
    /// Among the methods, only "3" changes anything in the calculation shown: it turns the stored
    /// rate into the inclusive rate in LoadControlSettings.
    /// </summary>
    private string _trusteeCalcMethod = "1";
    private string _noAddDebtorRefunds = "N";
    private string _interestAmtEntered = "N";
    private string _payoffProjAtCurrPmt = "N";
    private DateTime _mtgFeeDate = DateTime.MinValue;
    private string _adjForMinToUnsec = "N";
    /// <summary>
    /// Rate after the external override but before the method "3" conversion and the 10% override.
    /// </summary>
    private double _origFeeRate;
    private string _feeAt10Pct = "N";

    // Case data
    private bool _isConfirmed;
    private DateTime _confirmDate = DateTime.MinValue;
    private DateTime _caseFiledDate = DateTime.MinValue;
    /// <summary>
    /// Left at 0 when the bar date is missing, falls on or before the 1970 cutoff, or fails
    /// conversion, so every "today is after the bar date" comparison then holds.
    /// </summary>
    private double _barDateValue; // OLE Automation date for comparison with Today
    /// <summary>
    /// Minimum to pay unsecured claims; for type "C" with a pay percent it is raised to the
    /// unsecured total in LoadClaimData when it is zero.
    /// </summary>
    private decimal _minToPayUnsecAmt;

    // Payment stream
    private bool _hasGradPayments;
    /// <summary>
    /// Sum of the debtor schedule, or, when that sum is zero, debtor plus co-debtor monthly
    /// payment.
    /// </summary>
    private decimal _payAmt;
    private decimal _monthlyPmtAmt;
    private decimal _coMonthlyPmtAmt;
    /// <summary>
    /// Estimated months to finish; set in CalculateEstCompletion, possibly replaced by
    /// EstToComplete, and floored at zero before it is published.
    /// </summary>
    private int _estCompleteCalc;

    // Accumulators per claim class
    private decimal _adminTotal;
    /// <summary>
    /// Amount-to-pay totals for the legal class code, the fixed "P" class and the secured class
    /// code.
    /// </summary>
    private decimal _lTotal, _pTotal, _sTotal;
    /// <summary>
    /// Total for claims with the fixed class code "5".
    /// </summary>
    private decimal _usTotal;
    private decimal _unsecTotal;
    /// <summary>
    /// Sum of AmountAllowed on unsecured claims when the case is confirmed, else the same as
    /// _unsecTotal; it caps _unsecTotal and is the denominator of several percentages.
    /// </summary>
    private decimal _unsecTotalAllowed;
    /// <summary>
    /// Each unsecured claim counts its AmountAllowed, falling back to AmtToPay.
    /// </summary>
    private decimal _unsecTotalProof;
    private decimal _unsecTotalNoAdd;
    private decimal _otherTotal;
    private decimal _trusteeTotal;
    private decimal _contTotal;
    private decimal _contTotalProof;
    private decimal _adminPrinPd;
    private decimal _lPrinPd, _pPrinPd, _sPrinPd;
    private decimal _uPrinPd;
    private decimal _unsecNonPayPrinPd;
    private decimal _usPrinPd;
    private decimal _otherPrinPd;
    private decimal _tPrinPd;
    private decimal _cPrinPd;
    private decimal _adminHeld;
    private decimal _lHeld, _pHeld, _sHeld, _uHeld, _usHeld, _cHeld, _otherHeld;
    private decimal _adminBal;
    private decimal _lBal, _pBal, _sBal;
    /// <summary>
    /// _unsecBalProofReal is a copy of the proof balance taken in LoadClaimData and read only by
    /// the percent-at-term choice.
    /// </summary>
    private decimal _unsecBal, _contBal, _unsecBalProof, _unsecBalProofReal;
    /// <summary>
    /// _usBal2 keeps the class "5" payoff balance as loaded and is published as USBal2.
    /// </summary>
    private decimal _usBal, _usBal2;
    private decimal _otherBal;
    /// <summary>
    /// _trusteeBal is the fee still due on current balances; _trusteeBal100 is the fee due if
    /// unsecured claims were paid to their proof amounts.
    /// </summary>
    private decimal _trusteeBal, _trusteeBal100;
    /// <summary>
    /// Payoff balance of continuing claims that are not gap claims.
    /// </summary>
    private decimal _contBalEndMtg;
    private decimal _interestPaid;
    private decimal _interestTotal;
    /// <summary>
    /// Projected interest to term from the claims plus the current accrual; BuildColumns overwrites
    /// it when interest amounts are entered.
    /// </summary>
    private decimal _totIntProjToTerm;
    private decimal _totalCurrIntAccrual;
    private decimal _projTrusteeFee;
    private decimal _feeOnCase;
    private decimal _contArrears;
    /// <summary>
    /// Gap figures cover continuing-class claims whose ClmType is "G"; these claims are kept out of
    /// the ordinary continuing totals.
    /// </summary>
    private decimal _contArrearsGap, _contArrearsGapPd, _contArrearsGapHeld;
    private decimal _contArrearsGapProof, _contArrearsGapIntPaid, _contArrearsGapPayoff;
    private decimal _pctAtTerm;
    private decimal _calcTotalPaid;
    private decimal _totAccruedInt, _totHeldInt, _totCurrInt;
    private decimal _contFeeArrears;
    /// <summary>
    /// Set only when the minimum to unsecured caps the unsecured balance; when positive it replaces
    /// UBPBal at the end of CalculateEstCompletion.
    /// </summary>
    private decimal _uBpBal;

    // Intermediate calc
    private decimal _feeWork, _noFeeAmount, _feeRefund;
    /// <summary>
    /// Fixed payments on continuing claims, split by whether NoFee is "Y"; a null NoFee counts as
    /// fee-bearing.
    /// </summary>
    private decimal _projMtgPmtFee, _projMtgPmtNoFee;
    private decimal _calcTotalDebt;
    private decimal _calcTotalBal, _calcTotalBal100;
    private decimal _unsecTotalWork, _unsecBalWork;
    private decimal _minWork;
    private decimal _crPaidBalance;

    // Fee balances and case amounts
    private decimal _feeOnBaseBalance, _feeOnCaseBalance;
    /// <summary>
    /// Both are built in LoadClaimData: the first uses the working unsecured balance and the second
    /// the proof balance.
    /// </summary>
    private decimal _totalFeeBal, _totalFeeBal2;
    /// <summary>
    /// Funds on hand; together with _totalObjection it is subtracted from several fee bases and
    /// forms TotalOnHand.
    /// </summary>
    private decimal _fundsAvail;
    private decimal _totalObjection;
    private decimal _debtorRefundsAmt;

    // Public result properties
    public string BarDateStr { get; private set; } = string.Empty;
    public string CaseType => _caseType;
    public string DebtorName => _case.DebtorName;
    public int Term { get; private set; }
    public int MosUsed { get; private set; }
    public int MosRemaining { get; private set; }
    public int MosSinceFiled { get; private set; }
    public int MonthsFromConfirm { get; private set; }
    public string PctToPay { get; private set; } = string.Empty;
    public string PctPdToDate { get; private set; } = string.Empty;
    public string ProjPct { get; private set; } = string.Empty;
    public string TotalPct { get; private set; } = string.Empty;
    public string TermToComplete { get; private set; } = string.Empty;
    public string NeedToComplete { get; private set; } = string.Empty;
    /// <summary>
    /// Reset to these wording defaults on every run; CalculateSummary switches the three base
    /// captions to pay-in wording for type "P" and for type "C" cases short of their debt.
    /// </summary>
    public string Label14Caption { get; private set; } = "Base Amount";
    public string Label15Caption { get; private set; } = "Total Base Amt";
    public string Label19Caption { get; private set; } = "Base Amt Balance";
    public string Label20Caption { get; private set; } = "Additional Amount to Pay 100 Percent";
    public string Label47Caption { get; private set; } = "";
    public string Label50Caption { get; private set; } = " ";
    public string Label51Caption { get; private set; } = "Due";

    /// <summary>
    /// For type "P" this is Term times the monthly payment, or the schedule total, raised to
    /// TotalDuetoDate if that is larger; every other type takes the case's stored BaseAmt, or 0
    /// when it is null.
    /// </summary>
    public decimal BaseAmt { get; private set; }
    public decimal AddBase { get; private set; }
    public decimal TotalBase { get; private set; }
    public decimal TotalPaidIn { get; private set; }
    public decimal TotalRefunds { get; private set; }
    public decimal BaseBal { get; private set; }
    /// <summary>
    /// Base balance plus the amount by which total debt exceeds the base; stays 0 unless a
    /// shortfall or a negative base balance is found in CalculateSummary.
    /// </summary>
    public decimal BasewithShortfall { get; private set; }
    /// <summary>
    /// Type "B" only: 100% payoff balance minus base balance, floored at zero.
    /// </summary>
    public decimal AddMinToPay { get; private set; }
    public decimal MintoUnsec { get; private set; }
    public decimal MintoUnsecured { get; private set; }
    public decimal LTotal { get; private set; }
    public decimal PTotal { get; private set; }
    public decimal STotal { get; private set; }
    public decimal UTotal { get; private set; }
    public decimal UnsecuredTotalProof { get; private set; }
    public decimal USTotal { get; private set; }
    public decimal CTotalOut { get; private set; }
    public decimal TotalContProof { get; private set; }
    public decimal CArrearsOut { get; private set; }
    public decimal CGap { get; private set; }
    public decimal CGapPd { get; private set; }
    public decimal CGapHeld { get; private set; }
    /// <summary>
    /// The gap payoff balance is published unchanged in each of the gap columns.
    /// </summary>
    public decimal CGap2 { get; private set; }
    public decimal CGapBal2 { get; private set; }
    public decimal CGapProj { get; private set; }
    public decimal CABPBal { get; private set; }
    public decimal CABPMBal { get; private set; }
    public decimal TTotalOut { get; private set; }
    public decimal OTotal { get; private set; }
    public decimal AccInt { get; private set; }
    public decimal ITotalOut { get; private set; }
    public decimal HeldInt { get; private set; }
    public decimal AccIntBal { get; private set; }
    public decimal AccIntBal2 { get; private set; }
    /// <summary>
    /// Loaded from the case, then replaced in BuildColumns and, for type "B", limited to base plus
    /// additional base in CalculateSummary.
    /// </summary>
    public decimal TotalDebt { get; private set; }
    public decimal TotalDelq { get; private set; }
    public decimal LPrinPd { get; private set; }
    public decimal PPrinPd { get; private set; }
    public decimal SPrinPd { get; private set; }
    public decimal UPrinPd { get; private set; }
    public decimal USPrinPd { get; private set; }
    public decimal CPrinPd { get; private set; }
    public decimal OPrinPd { get; private set; }
    public decimal TPrinPd { get; private set; }
    /// <summary>
    /// Principal paid across classes plus interest paid, with other-class paid already reduced by
    /// refunds.
    /// </summary>
    public decimal TotPrinPd { get; private set; }
    public decimal LHeld { get; private set; }
    public decimal PHeld { get; private set; }
    public decimal SHeld { get; private set; }
    public decimal UHeld { get; private set; }
    public decimal USHeld { get; private set; }
    public decimal CHeld { get; private set; }
    public decimal OHeld { get; private set; }
    public decimal TotHeld { get; private set; }
    public decimal LBal { get; private set; }
    public decimal PBal { get; private set; }
    public decimal SBal { get; private set; }
    public decimal UBal { get; private set; }
    public decimal USBal { get; private set; }
    public decimal CBal { get; private set; }
    public decimal TBal { get; private set; }
    public decimal OBal { get; private set; }
    /// <summary>
    /// Type "B" uses the fee on the remaining base; other types use the trustee balance and the
    /// combined accrued interest.
    /// </summary>
    public decimal TotBal { get; private set; }
    public decimal LBal2 { get; private set; }
    public decimal PBal2 { get; private set; }
    public decimal SBal2 { get; private set; }
    public decimal UBal2 { get; private set; }
    public decimal USBal2 { get; private set; }
    public decimal CBal2 { get; private set; }
    public decimal OBal2 { get; private set; }
    public decimal TBal2 { get; private set; }
    /// <summary>
    /// Balance if unsecured claims are paid to their proof amounts, with the matching fee
    /// _trusteeBal100.
    /// </summary>
    public decimal TotBal2 { get; private set; }
    public decimal LProj { get; private set; }
    public decimal PProj { get; private set; }
    public decimal SProj { get; private set; }
    public decimal UProj { get; private set; }
    public decimal USProj { get; private set; }
    public decimal OProj { get; private set; }
    public decimal ProjMtgPmt { get; private set; }
    public decimal ProjInterest { get; private set; }
    public decimal ProjTRSFee { get; private set; }
    /// <summary>
    /// Balances plus projected fee, interest accrual and one set of fixed continuing payments;
    /// feeds PayoffProj and BalanceRemaining.
    /// </summary>
    public decimal ProjTotal { get; private set; }
    public decimal LBPBal { get; private set; }
    public decimal PBPBal { get; private set; }
    public decimal SBPBal { get; private set; }
    public decimal UBPBal { get; private set; }
    public decimal USBPBal { get; private set; }
    public decimal CPBPBal { get; private set; }
    public decimal OBPBal { get; private set; }
    public decimal TBPBal { get; private set; }
    /// <summary>
    /// Base-plan balance built in CalculateEstCompletion; PayoffBPBal is this total less funds on
    /// hand.
    /// </summary>
    public decimal TOTBPBal { get; private set; }
    public decimal EndAccruedInt { get; private set; }
    public decimal BPONHand { get; private set; }
    public decimal PayoffBPBal { get; private set; }
    public decimal LBPMBal { get; private set; }
    public decimal PBPMBal { get; private set; }
    public decimal SBPMBal { get; private set; }
    public decimal UBPMBal { get; private set; }
    public decimal USBPMBal { get; private set; }
    public decimal CABPMBalOut { get; private set; }
    public decimal EndMAccruedInt { get; private set; }
    public decimal OBPMBal { get; private set; }
    public decimal CBPBal { get; private set; }
    public decimal TTwMortgage { get; private set; }
    public decimal TotBPBalMortgage { get; private set; }
    public decimal BPMONHand { get; private set; }
    /// <summary>
    /// Base-plan total with continuing payments and the fee recomputed on them, less funds on hand.
    /// </summary>
    public decimal PayoffBPwMortgage { get; private set; }
    public decimal TotalOnHand { get; private set; }
    public decimal TotalOnHand100 { get; private set; }
    public decimal TotalOnHandProj { get; private set; }
    public decimal ClaimsBal { get; private set; }
    public decimal PayoffBal2 { get; private set; }
    public decimal PayoffProj { get; private set; }
    public decimal CrPaidBal { get; private set; }
    /// <summary>
    /// CurrAvail is the monthly payment left after the fee on fixed continuing payments and those
    /// payments; e.g. 500 paid, 200 continuing at rate 0.10 gives a fee of 22.22 and 277.78
    /// available.
    /// </summary>
    public decimal CurrPmt { get; private set; }
    public decimal CurrFee { get; private set; }
    public decimal CurrContinuing { get; private set; }
    public decimal CurrAvail { get; private set; }
    /// <summary>
    /// Same value as NeedToComplete, which is its text form.
    /// </summary>
    public int EstimatedComplete { get; private set; }
    public bool NoDisplayPayoffCol6 { get; private set; }
    public bool NoDisplayPayoffCol7 { get; private set; }
    public bool NoDisplayPayoffCol8 { get; private set; }
    public string InfoMessages { get; private set; } = string.Empty;
    public bool ShowPctToPay { get; private set; }
    public bool HidePaidInonPct { get; private set; }
    public bool ShowMortgageColumn { get; private set; }
    public string TRateText { get; private set; } = string.Empty;
    public bool NotConfirmedWarning { get; private set; }
    public string FeeRateCaption { get; private set; } = string.Empty;
    public bool ShowBasewithShortfall { get; private set; }
    public bool ShowTotalDelq { get; private set; }
    public bool UTotalProofEnabled { get; private set; }
    /// <summary>
    /// 0xFFFFFF by default; BuildColumns sets 65535 when the minimum to unsecured exceeds the
    /// unsecured total.
    /// </summary>
    public int UTotalColor { get; private set; }
    public int BarDateColor { get; private set; }
    public bool Label47Visible { get; private set; }
    public bool Label50Visible { get; private set; }
    public bool Label39Visible { get; private set; }
    public bool Label31Visible { get; private set; }
    public bool TotalPctVisible { get; private set; }
    public bool Label24Visible { get; private set; }
    public bool Label46Visible { get; private set; }
    /// <summary>
    /// Payoff balance, else projected total, else total balance; set just before EstToComplete,
    /// which divides it by the monthly payment.
    /// </summary>
    public decimal BalanceRemaining { get; private set; }
    /// <summary>
    /// Read by LoadControlSettings, so it must be set before Calculate; when true it suppresses the
    /// method "3" rate conversion.
    /// </summary>
    public bool FeeRate10 { get; set; }

    /// <summary>
    /// Stores the inputs without checking them; all computation happens in Calculate, which reads
    /// the case, both control records and every claim.
    /// </summary>
    public Payoff(
        BankruptcyCase bkCase,
        ControlRecord control,
        DisburseControl disburseControl,
        IReadOnlyList<Claim> claims,
        IReadOnlyList<ScheduledPayment> debtorScheduledPayments = null,
        IReadOnlyList<ScheduledPayment> spouseScheduledPayments = null,
        decimal? externalTrusteeFeeRate = null)
    {
        _case = bkCase;
        _control = control;
        _disburseControl = disburseControl;
        _claims = claims;
        // Null schedules become empty arrays so later Sum and Count calls work without null
        // checks.
        _debtorScheduledPayments = debtorScheduledPayments ?? Array.Empty<ScheduledPayment>();
        _spouseScheduledPayments = spouseScheduledPayments ?? Array.Empty<ScheduledPayment>();
        _externalTrusteeFeeRate = externalTrusteeFeeRate;
    }

    /// <summary>
    /// Runs all payoff sub-calculations and populates the result properties.
    /// </summary>
    public void Calculate()
    {
        // Display flags and captions are reset first so a repeated Calculate call does not keep
        // flags from an earlier run.
        NoDisplayPayoffCol8 = false;
        NoDisplayPayoffCol7 = false;
        NoDisplayPayoffCol6 = false;
        InfoMessages = string.Empty;
        ShowMortgageColumn = false;
        ShowTotalDelq = false;
        Label47Caption = string.Empty;
        Label47Visible = false;
        NotConfirmedWarning = false;
        Label50Caption = " ";
        Label50Visible = false;
        Label39Visible = false;
        Label31Visible = true;
        TotalPctVisible = true;
        Label24Visible = true;
        Label46Visible = true;
        UTotalProofEnabled = true;
        UTotalColor = 0xFFFFFF;
        BarDateColor = 0xFFFFFF;
        ShowPctToPay = true;
        HidePaidInonPct = false;
        ShowBasewithShortfall = true;

        // Column visibility comes straight from the control record; each flag is true only for an
        // exact "Y".
        NoDisplayPayoffCol8 = _control.NoDisplayPayoffCol8 == "Y";
        NoDisplayPayoffCol7 = _control.NoDisplayPayoffCol7 == "Y";
        NoDisplayPayoffCol6 = _control.NoDisplayPayoffCol6 == "Y";

        // Order matters: the fee stages need the class totals, BuildColumns needs the unsecured
        // and fee results, CalculateEstCompletion reads EndAccruedInt from CalculateSummary, and
        // BuildInfoMessages reads EndAccruedInt, PayoffBal2 and TotBal2.
        InitializeAccumulators();
        LoadControlSettings();
        LoadCaseData();
        LoadClaimData();
        CalculateTrusteeFees();
        CalculateUnsecuredAmount();
        BuildColumns();
        CalculateSummary();
        CalculateEstCompletion();
        BuildInfoMessages();
    }

    /// <summary>
    /// Total interest paid over an amortized loan. When no monthly payment is given,
    /// the level payment for the term is computed first.
    /// </summary>
    public decimal Amort(double intRate, decimal loanAmount, decimal mthPmt, int term)
    {
        // intRate is an annual fraction spread over 12 months, e.g. 0.12 gives 0.01 a month.
        double monthlyRate = intRate / 12d;
        decimal balance = loanAmount;
        decimal payment = mthPmt;
        decimal totalInterest = 0m;
        decimal totalPrincipal = 0m;
        int monthsLeft = term;

        // A zero payment means the level payment for the term is computed first.
        if (payment == 0m)
        {
            // Annuity payment P·r·f/(f−1) with f=(1+r)^term; for 1000 at 0.01 over 12 months
            // f≈1.1268 and the payment is about 88.85. A factor of about 1, from a zero rate or
            // zero term, returns 0 interest.
            double factor = Math.Pow(1d + monthlyRate, term);
            if (Math.Abs(factor - 1d) < 1e-10) return 0m;
            payment = Decimal2(loanAmount * (decimal)monthlyRate * (decimal)factor / (decimal)(factor - 1d));
        }

        // Each month takes interest on the remaining balance and applies the rest of the payment
        // to principal; in the example month one is 10.00 interest and 78.85 principal.
        while (monthsLeft > 0)
        {
            decimal interest = Decimal2(balance * (decimal)monthlyRate);
            decimal principal = payment - interest;
            // Stops as soon as the next month's principal would push cumulative principal past the
            // loan amount, so that final month's interest is not counted.
            if (totalPrincipal + principal > loanAmount) return totalInterest;
            monthsLeft--;
            totalInterest += interest;
            totalPrincipal += principal;
            balance -= principal;
        }

        return totalInterest;
    }

    /// <summary>
    /// Zeroes the accumulators and restores the default base captions so a repeated Calculate does
    /// not build on a previous run's sums.
    /// </summary>
    private void InitializeAccumulators()
    {
        _crPaidBalance = _pPrinPd = _adminTotal = _sTotal = 0m;
        _unsecTotal = _unsecTotalAllowed = _lTotal = _otherTotal = 0m;
        _trusteeTotal = _contTotal = _contTotalProof = _unsecTotalNoAdd = 0m;
        _adminPrinPd = _sPrinPd = _uPrinPd = _unsecNonPayPrinPd = 0m;
        _lPrinPd = _otherPrinPd = _tPrinPd = _cPrinPd = _usPrinPd = 0m;
        _pHeld = _adminHeld = _sHeld = _uHeld = _lHeld = 0m;
        _otherHeld = _cHeld = _usHeld = 0m;
        _pBal = _adminBal = _sBal = _unsecBal = _contBal = 0m;
        _unsecBalProof = _unsecBalProofReal = _lBal = _otherBal = 0m;
        _trusteeBal = _trusteeBal100 = _usBal = _usBal2 = _minWork = 0m;
        _interestPaid = _interestTotal = _totIntProjToTerm = 0m;
        _monthlyPmtAmt = _coMonthlyPmtAmt = _projTrusteeFee = 0m;
        _contArrears = _contArrearsGap = _contArrearsGapPd = 0m;
        _contArrearsGapHeld = _contArrearsGapProof = _contArrearsGapIntPaid = 0m;
        _contArrearsGapPayoff = _pctAtTerm = _calcTotalPaid = _calcTotalDebt = _payAmt = 0m;
        _totAccruedInt = _totHeldInt = _totCurrInt = 0m;
        _contFeeArrears = _feeWork = _noFeeAmount = 0m;
        _projMtgPmtFee = _projMtgPmtNoFee = 0m;
        _feeRefund = 0m;
        _estCompleteCalc = 0;
        TOTBPBal = 0m; PayoffBPBal = 0m; BasewithShortfall = 0m;
        _uPrinPd = 0m;
        _feeOnBaseBalance = _feeOnCaseBalance = 0m;
        _totalCurrIntAccrual = 0m;
        _usTotal = 0m;
        Label14Caption = "Base Amount";
        Label15Caption = "Total Base Amt";
        Label19Caption = "Base Amt Balance";
        Label51Caption = "Due";
        Label20Caption = "Additional Amount to Pay 100 Percent";
    }

    private void LoadControlSettings()
    {
        // Missing control values fall back to defaults: rate 0, method "1", the minimum date, and
        // "N" for the flags.
        _trusteeRate = _control.TrusteeRate ?? 0d;
        _trusteeCalcMethod = _control.TrusteeCalcMthd ?? "1";
        _mtgFeeDate = _control.MortgageFeeAfterDate ?? DateTime.MinValue;
        _feeAt10Pct = _control.InqFeeAt10Pct ?? "N";
        _noAddDebtorRefunds = _control.NoAddDebtrRfds ?? "N";
        _interestAmtEntered = _control.InterestAmtEntered ?? "N";
        _payoffProjAtCurrPmt = _control.PayoffProjAtCurrPmt ?? "N";
        _adjForMinToUnsec = _disburseControl.AdjForMintoUnsec ?? "N";
        HidePaidInonPct = _control.PayoffHidePaidInonPct == "Y";
        _trusteeFeeOnReceipts = _control.TrusteeFeeOnReceipts == 1 ? "1" : "0";

        // External rate takes precedence over the stored rate when the fee is taken on receipts
        if (_trusteeFeeOnReceipts == "1" && _externalTrusteeFeeRate.HasValue)
            _trusteeRate = (double)_externalTrusteeFeeRate.Value;

        _origFeeRate = _trusteeRate;

        // Inclusive rate to 4 decimal places
        if (!FeeRate10 && _trusteeCalcMethod == "3")
            _trusteeRate = Math.Round(1d - 1d / (1d + _trusteeRate), 4);

        // The caption is built before the 10% override below, so it shows the stored or converted
        // rate even when the fee is computed at 10%.
        TRateText = _trusteeRate.ToString("0.0000");
        FeeRateCaption = "Fee Rate at " + TRateText;

        // With the inquiry flag at "Y" every later fee uses exactly 0.1, replacing both the stored
        // rate and the inclusive one.
        if (_feeAt10Pct == "Y")
            _trusteeRate = 0.1;
    }

    private void LoadCaseData()
    {
        // A blank or missing category is treated as type "B".
        _caseType = string.IsNullOrWhiteSpace(_case.Category) ? "B" : _case.Category.Trim();

        _minToPayUnsecAmt = _case.Mintopayunsec ?? 0m;
        BarDateStr = _case.BarDate?.ToShortDateString() ?? string.Empty;
        _debtorRefundsAmt = _case.TotalRefundAmt ?? 0m;
        TotalRefunds = _debtorRefundsAmt;
        _fundsAvail = _case.FundsAvail ?? 0m;
        _totalObjection = _case.TotalObjectn ?? 0m;
        PctToPay = (_case.PayPct ?? 0m).ToString();
        // A missing or zero term is treated as 60 months.
        Term = _case.Term ?? 60;
        if (Term == 0) Term = 60;

        _barDateValue = 0d;
        // Only dates after the 1970 cutoff are converted; a conversion failure leaves the value at
        // 0.
        if (_case.BarDate.HasValue && _case.BarDate.Value > new DateTime(1970, 1, 1))
        {
            try { _barDateValue = _case.BarDate.Value.ToOADate(); }
            catch { _barDateValue = 0d; }
        }

        // Label39 appears only when a minimum to unsecured is set.
        Label39Visible = _minToPayUnsecAmt > 0;
        MintoUnsec = _minToPayUnsecAmt;

        _confirmDate = _case.ConfirmDate ?? DateTime.MinValue;
        // No confirm date, or one on or before the cutoff, marks the case unconfirmed and raises
        // the warning caption.
        if (_confirmDate <= new DateTime(1970, 1, 1))
        {
            _isConfirmed = false;
            Label47Caption = "Not Confirmed";
            Label47Visible = true;
            NotConfirmedWarning = true;
        }
        else
        {
            _isConfirmed = true;
        }

        _caseFiledDate = _case.FiledDate ?? DateTime.MinValue;

        var today = DateTime.Today;
        // Elapsed months count calendar-month boundaries; an unconfirmed case has 0 months from
        // confirmation.
        MonthsFromConfirm = _isConfirmed ? MonthDiff(_confirmDate, today) : 0;
        MosSinceFiled = _caseFiledDate > DateTime.MinValue ? MonthDiff(_caseFiledDate, today) : 0;

        // Payments start at the case start date, else the confirm date when confirmed, else the
        // filed date.
        DateTime startPmt = _case.StartPmtDate ??
            (_isConfirmed ? _confirmDate : _caseFiledDate);
        // ProjNumMonths, when present, is used as is; otherwise Term minus elapsed months, floored
        // at 0, e.g. Term 60 with 14 elapsed leaves 46 and MosUsed becomes 14. A ProjNumMonths
        // above Term makes MosUsed negative.
        MosRemaining = _case.ProjNumMonths.HasValue
            ? _case.ProjNumMonths.Value
            : Math.Max(0, Term - (startPmt > DateTime.MinValue ? MonthDiff(startPmt, today) : 0));
        MosUsed = Term - MosRemaining;

        _hasGradPayments = false;
        _payAmt = _debtorScheduledPayments.Sum(p => p.MonthPaymentAmount);
        _monthlyPmtAmt = _case.PmtAmtTotal ?? 0m;
        _coMonthlyPmtAmt = _case.CoPmtAmtMth ?? 0m;

        // Without a schedule, base is Term times debtor plus co-debtor payment, e.g. 60 × (450 +
        // 50) = 30000.
        if (_payAmt == 0)
        {
            _payAmt = _monthlyPmtAmt + _coMonthlyPmtAmt;
            BaseAmt = Decimal2(Term * _payAmt);
        }
        else
        {
            // With a schedule the base is the schedule total and the case is marked as having
            // scheduled payments.
            BaseAmt = _payAmt;
            _hasGradPayments = true;
        }

        MintoUnsecured = _minToPayUnsecAmt;
        // Only type "P" keeps the computed base; every other type replaces it with the stored base
        // amount.
        if (_caseType != "P")
            BaseAmt = _case.BaseAmt ?? 0m;
        // A type "P" base is never below the total due to date.
        if (_caseType == "P" && BaseAmt < (_case.TotalDuetoDate ?? 0m))
            BaseAmt = _case.TotalDuetoDate ?? 0m;

        // Total base is base plus additional amount; base balance is that total less receipts.
        AddBase = _case.AddtlAmtToPay ?? 0m;
        TotalBase = BaseAmt + AddBase;
        TotalPaidIn = _case.TotalRcpts ?? 0m;
        TotalDebt = _case.TotalDebt ?? 0m;
        TotalDelq = _case.DelqAmt ?? 0m;
        BaseBal = TotalBase - TotalPaidIn;

        // For type "B" with refunds not added (NoAddDebtrRfds other than "N") and a positive
        // balance, refunds are taken back out of receipts, e.g. base 30000, paid 12000, refunds
        // 500 gives 18500.
        if (_caseType == "B")
        {
            if (_noAddDebtorRefunds == "N")
            {
                BaseBal = TotalBase - TotalPaidIn;
            }
            else if (BaseBal > 0)
            {
                BaseBal = TotalBase - (TotalPaidIn - TotalRefunds);
            }
        }

        // Negative balances are floored at 0 unless the control asks to show them; the type "C"
        // rule below runs after this and can still produce a negative value.
        if (BaseBal < 0 && _control.ShowNegBaseBal != "Y")
            BaseBal = 0m;

        if (_caseType == "C")
        {
            // A type "C" case with no base uses total debt as its balance and notes it in
            // InfoMessages.
            if (TotalBase == 0)
            {
                InfoMessages = "No Base Amount entered  Total Debt Amount Used";
                BaseBal = TotalDebt;
            }
            else
            {
                BaseBal = TotalBase - (TotalPaidIn - TotalRefunds);
            }
        }
    }

    private void LoadClaimData()
    {
        // Class codes come from the control record with single-letter defaults; priority "P",
        // class "5" and trustee "T" codes are fixed.
        string codeAdmin = _control.ClassCodeAdmin ?? "A";
        string codeLegal = _control.ClassCodeLegal ?? "L";
        string codeSecured = _control.ClassCodeSecured ?? "S";
        string codeUnsecured = _control.ClassCodeUnsecurd ?? "U";
        string codeContinuing = _control.ClassCodeContinue ?? "C";

        // Local sum helpers; PayoffBal floors each claim at zero before summing so an overpaid
        // claim does not offset others, e.g. claims at −50 and 300 give 300, not 250.
        decimal AmtPay(IEnumerable<Claim> src) => src.Sum(c => c.AmtToPay ?? 0m);
        decimal PrinPaid(IEnumerable<Claim> src) => src.Sum(c => c.PrinPdToDate ?? 0m);
        decimal Held(IEnumerable<Claim> src) => src.Sum(c => c.HoldAmt ?? 0m);
        decimal PayoffBal(IEnumerable<Claim> src) => src.Sum(c =>
            Math.Max(0m, (c.AmtToPay ?? 0m) - (c.PrinPdToDate ?? 0m) - (c.HoldAmt ?? 0m)));
        bool IsContinuing(Claim c) => IsClass(c, codeContinuing);
        // Gap claims are continuing-class claims with ClmType "G", compared trimmed and
        // case-insensitively.
        bool IsContinuingGap(Claim c) => IsContinuing(c) &&
            string.Equals(c.ClmType?.Trim(), "G", StringComparison.OrdinalIgnoreCase);

        var adminClaims = _claims.Where(c => IsClass(c, codeAdmin)).ToList();
        var legalClaims = _claims.Where(c => IsClass(c, codeLegal)).ToList();
        var priorityClaims = _claims.Where(c => IsClass(c, "P")).ToList();
        var secClaims = _claims.Where(c => IsClass(c, codeSecured)).ToList();
        // Unsecured claims count only with AmtToPay above zero; a null AmtToPay excludes the
        // claim.
        var unsecClaims = _claims.Where(c => IsClass(c, codeUnsecured) && c.AmtToPay > 0m).ToList();
        var ussecClaims = _claims.Where(c => IsClass(c, "5")).ToList();
        var contClaims = _claims.Where(c => IsContinuing(c) && !IsContinuingGap(c)).ToList();
        var contGapClaims = _claims.Where(c => IsContinuingGap(c)).ToList();
        var trusteeClaims = _claims.Where(c => IsClass(c, "T")).ToList();
        // Every claim matching none of the listed codes lands here; admin claims are added to
        // these sums further down.
        var otherClaims = _claims.Where(c =>
            !IsClass(c, codeAdmin) && !IsClass(c, codeLegal) &&
            !IsClass(c, "P") && !IsClass(c, codeSecured) &&
            !IsClass(c, codeUnsecured) && !IsClass(c, "5") &&
            !IsClass(c, codeContinuing) && !IsClass(c, "T")).ToList();

        _adminHeld = Held(adminClaims);
        _lHeld = Held(legalClaims);
        _pHeld = Held(priorityClaims);
        _sHeld = Held(secClaims);
        _uHeld = Held(unsecClaims);
        _usHeld = Held(ussecClaims);
        _cHeld = Held(contClaims);
        _otherHeld = Held(otherClaims);

        _adminBal = PayoffBal(adminClaims);
        _lBal = PayoffBal(legalClaims);
        _pBal = PayoffBal(priorityClaims);
        _sBal = PayoffBal(secClaims);
        _unsecBal = PayoffBal(unsecClaims);
        _usBal = PayoffBal(ussecClaims);
        _usBal2 = _usBal;
        _otherBal = PayoffBal(otherClaims);
        _contBalEndMtg = PayoffBal(contClaims);

        _adminPrinPd = PrinPaid(adminClaims);
        _lPrinPd = PrinPaid(legalClaims);
        _pPrinPd = PrinPaid(priorityClaims);
        _sPrinPd = PrinPaid(secClaims);
        _uPrinPd = PrinPaid(unsecClaims);
        // Paid on unsecured claims that carry any HoldCode; it is not read again within the
        // calculation.
        _unsecNonPayPrinPd = PrinPaid(unsecClaims.Where(c => !string.IsNullOrEmpty(c.HoldCode)).ToList());
        _usPrinPd = PrinPaid(ussecClaims);
        _otherPrinPd = PrinPaid(otherClaims);
        // Interest paid is summed across every claim regardless of class.
        _interestPaid = _claims.Sum(c => c.IntPdToDate ?? 0m);
        _cPrinPd = PrinPaid(contClaims);
        _tPrinPd = PrinPaid(trusteeClaims);

        _adminTotal = AmtPay(adminClaims);
        _lTotal = AmtPay(legalClaims);
        _pTotal = AmtPay(priorityClaims);
        _sTotal = AmtPay(secClaims);
        _unsecTotal = AmtPay(unsecClaims);
        _usTotal = AmtPay(ussecClaims);
        _otherTotal = AmtPay(otherClaims);
        // Continuing total uses each claim's fixed payment, falling back to AmtToPay; the proof
        // total uses AmtProofofClm, falling back to AmtToPay.
        _contTotal = contClaims.Sum(c => c.FixedPmtAmt ?? c.AmtToPay ?? 0m);
        _contTotalProof = contClaims.Sum(c => c.AmtProofofClm ?? c.AmtToPay ?? 0m);

        // Admin amounts are folded into the other class, so the other-class figures include admin
        // from here on.
        _otherTotal += _adminTotal;
        _otherPrinPd += _adminPrinPd;
        _otherBal += _adminBal;
        _otherHeld += _adminHeld;

        // _contBal takes the arrears before the floor below, so it keeps a negative sum while
        // _contArrears is set to zero.
        _contArrears = contClaims.Sum(c => c.ArrearsAmt ?? 0m);
        _contBal = _contArrears;

        _contArrearsGap = contGapClaims.Sum(c => c.AmtToPay ?? 0m);
        _contArrearsGapPd = PrinPaid(contGapClaims);
        _contArrearsGapHeld = Held(contGapClaims);
        _contArrearsGapProof = contGapClaims.Sum(c => c.AmtProofofClm ?? 0m);
        _contArrearsGapIntPaid = contGapClaims.Sum(c => c.IntPdToDate ?? 0m);
        // Unlike PayoffBal, the gap payoff does not subtract held amounts.
        _contArrearsGapPayoff = contGapClaims.Sum(c => Math.Max(0m, (c.AmtToPay ?? 0m) - (c.PrinPdToDate ?? 0m)));

        if (_contArrears < 0) _contArrears = 0m;

        _debtorRefundsAmt = _case.TotalRefundAmt ?? 0m;

        // Accrued interest is replaced with current plus accrued, so every later use of
        // _totAccruedInt means the combined amount.
        _totAccruedInt = _claims.Sum(c => c.AccruedIntAmt ?? 0m);
        _totCurrInt = _case.TotalCurrentInt ?? 0m;
        _totalCurrIntAccrual = _totCurrInt + _totAccruedInt;
        _totAccruedInt = _totalCurrIntAccrual;

        // Projected interest to term includes the current accrual.
        _totIntProjToTerm = _claims.Sum(c => c.IntProjtoTerm ?? 0m) + _totalCurrIntAccrual;
        _interestTotal = _interestPaid;

        // Sums DirectAmt from all claims regardless of class
        _crPaidBalance = _claims.Where(c => (c.DirectAmt ?? 0m) > 0m).Sum(c => c.DirectAmt ?? 0m);

        // Before confirmation the allowed total equals the amount-to-pay total.
        _unsecTotalAllowed = _isConfirmed
            ? unsecClaims.Sum(c => c.AmountAllowed ?? 0m)
            : _unsecTotal;

        _unsecTotalProof = unsecClaims.Sum(c => c.AmountAllowed ?? c.AmtToPay ?? 0m);

        // Proof balance per claim is its allowed amount, else AmtToPay, less principal paid,
        // floored at zero.
        _unsecBalProof = unsecClaims.Sum(c =>
            Math.Max(0m, (c.AmountAllowed ?? c.AmtToPay ?? 0m) - (c.PrinPdToDate ?? 0m)));
        _unsecBalProofReal = _unsecBalProof;

        _projMtgPmtFee = contClaims.Sum(c => c.NoFee != "Y" ? c.FixedPmtAmt ?? 0m : 0m);
        _projMtgPmtNoFee = contClaims.Sum(c => c.NoFee == "Y" ? c.FixedPmtAmt ?? 0m : 0m);

        // A type "C" case with a pay percent but no minimum treats the whole unsecured total as
        // its minimum.
        if (_caseType == "C" && _case.PayPct > 0 && _minToPayUnsecAmt == 0)
            _minToPayUnsecAmt = _unsecTotal;

        // Working unsecured balance, floored at zero.
        _unsecBalWork = _unsecBal;
        if (_unsecBalWork < 0) _unsecBalWork = 0m;

        // Continuing amounts are added to total debt unless the control says exactly "N"; a null
        // setting adds them.
        bool addContinuingToTotalDebt = _control.AddContinuingToTotalDebt != "N";
        // With arrears counted, arrears appear in both fee balances beside _contBal; the first
        // uses the working unsecured balance and the second the proof balance.
        if (_contArrears > 0 && addContinuingToTotalDebt)
        {
            _totalFeeBal = _adminBal + _lBal + _pBal + _sBal + _usBal + _otherBal
                + _contBal + _unsecBalWork + _contArrears + _totAccruedInt;
            _totalFeeBal2 = _adminBal + _lBal + _pBal + _sBal + _usBal + _otherBal
                + _contBal + _unsecBalProof + _contArrears + _totAccruedInt;
        }
        else
        {
            // Otherwise, a confirmed case's second fee balance uses the proof balance, and the
            // first uses the raw unsecured balance.
            if (_isConfirmed) _unsecBalWork = _unsecBalProof;
            _totalFeeBal = _adminBal + _lBal + _pBal + _sBal + _usBal + _otherBal
                + _contBal + _totAccruedInt + _unsecBal;
            _totalFeeBal2 = _adminBal + _lBal + _pBal + _sBal + _usBal + _otherBal
                + _contBal + _unsecBalWork + _totAccruedInt;
        }

        // Cap at the proof balance.
        if (_totalFeeBal > _totalFeeBal2) _totalFeeBal = _totalFeeBal2 - _unsecBalProof + _unsecBalWork;
    }

    private void CalculateTrusteeFees()
    {
        // Paid total covers all classes, interest, trustee paid and debtor refunds; it is the
        // "already paid" figure subtracted from the base below.
        _calcTotalPaid = _adminPrinPd + _lPrinPd + _pPrinPd + _sPrinPd + _uPrinPd +
            _usPrinPd + _interestPaid + _cPrinPd + _tPrinPd + _debtorRefundsAmt;

        // Total debt is only rebuilt here for types "P" and "C", or when there is no minimum to
        // unsecured. In other cases it starts from 0 and holds only the fee on case.
        if (_caseType == "P" || _caseType == "C" || _minToPayUnsecAmt == 0)
            _calcTotalDebt = _lTotal + _pTotal + _sTotal + _usTotal +
                _otherTotal + _interestPaid + _unsecTotal + _contTotal +
                _contArrears + _contArrearsGap + _totIntProjToTerm;

        // Fee on case grosses up the fee balance, e.g. rate 0.10 on 9000 gives 9000 × (1/0.9 − 1)
        // = 1000, then adds trustee paid.
        _feeOnCase = Decimal2((decimal)(1d / (1d - _trusteeRate) - 1d) * _totalFeeBal);
        _feeOnCase += _tPrinPd;
        _calcTotalDebt += _feeOnCase;

        _feeOnCaseBalance = 0m;
        _feeOnBaseBalance = 0m;

        // Minimum to unsecured beyond the class "5" total.
        _minWork = _minToPayUnsecAmt - _usTotal;
        // When unsecured paid already exceeds that remaining minimum and the minimum is below the
        // proof total, the unsecured total becomes the amount paid; returning skips the bar-date
        // rule.
        if (_minWork > 0 && _minWork < _uPrinPd && _minWork < _unsecTotalProof)
        {
            _unsecTotal = _uPrinPd;
            return;
        }
        // When the remaining minimum reaches the proof total and today is past the bar date (or no
        // bar date is set), the unsecured total becomes the proof total.
        if (_minWork > 0 && _minWork > _uPrinPd && _minWork >= _unsecTotalProof)
        {
            if (DateTime.Today.ToOADate() > _barDateValue)
                _unsecTotal = _unsecTotalProof;
        }
    }

    private void CalculateUnsecuredAmount()
    {
        double todayDouble = DateTime.Today.ToOADate();

        // Only case types "B", "C" and "P" rebuild the unsecured total and fee balances here.
        if (_caseType == "B" || _caseType == "C" || _caseType == "P")
        {
            // Not on receipts: the fee is grossed up on the base still unpaid after paid, on-hand
            // and objection amounts; with no base, a flat rate times total debt is used instead.
            if (_trusteeFeeOnReceipts != "1")
            {
                if (TotalBase > 0)
                    _feeOnBaseBalance = CalcTruFee(_trusteeRate,
                        TotalBase - (_calcTotalPaid + _fundsAvail + _totalObjection),
                        _trusteeCalcMethod);
                else
                    _feeOnCaseBalance = Decimal2((decimal)_trusteeRate * _calcTotalDebt);
            }
            else
            {
                // On receipts: the base fee is a flat rate on the unpaid base, and the case fee is
                // grossed up on remaining claim balances less on-hand funds.
                _feeOnBaseBalance = Decimal2((decimal)_trusteeRate *
                    (TotalBase - (_calcTotalPaid + _fundsAvail + _totalObjection)));

                decimal feeBase = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
                    _totAccruedInt + _contBal + _contArrears + _contArrearsGapPayoff -
                    (_fundsAvail + _totalObjection);
                // Includes unpaid continuing payments when continuing is added to total debt
                if (_control.AddContinuingToTotalDebt != "N")
                    feeBase += _contTotal - _cPrinPd;
                _feeOnCaseBalance = Decimal2(
                    (decimal)(1d / (1d - _trusteeRate) - 1d) * feeBase);
            }

            // Both fees are floored at zero, and the base fee may not exceed the case fee.
            if (_feeOnBaseBalance < 0) _feeOnBaseBalance = 0m;
            if (_feeOnCaseBalance < 0) _feeOnCaseBalance = 0m;

            _trusteeBal = _feeOnCaseBalance;
            if (_feeOnBaseBalance > _feeOnCaseBalance)
                _feeOnBaseBalance = _feeOnCaseBalance;

            // Keeps the pre-rebuild unsecured total so a type "C" case can restore it if the
            // rebuild lowers it.
            _unsecTotalWork = _unsecTotal;

            // Unsecured gets what the base leaves after all other classes, interest and fees, e.g.
            // base 30000 less 20000 of other claims and 2000 of fees leaves 8000.
            if (_noAddDebtorRefunds == "N" && _caseType != "P")
            {
                _unsecTotal = TotalBase - (_lTotal + _pTotal + _sTotal + _usTotal +
                    _adminTotal + _interestPaid + _feeOnBaseBalance + _tPrinPd +
                    _contTotal + _contArrears + _contArrearsGap + _totIntProjToTerm);
            }
            else if (_caseType == "B")
            {
                // This type "B" variant subtracts debtor refunds and leaves out continuing
                // arrears.
                _unsecTotal = TotalBase - (_lTotal + _pTotal + _sTotal + _usTotal +
                    _adminTotal + _interestPaid + TotalRefunds + _feeOnBaseBalance + _tPrinPd +
                    _contTotal + _contArrearsGap + _totIntProjToTerm);

                // When the minimum fits in the remainder, the case fee is recomputed as if
                // unsecured were paid exactly the minimum; otherwise unsecured is raised to the
                // minimum.
                if (_minToPayUnsecAmt > 0)
                {
                    if (_minToPayUnsecAmt <= _unsecTotal)
                    {
                        _feeOnCaseBalance = Decimal2(
                            (decimal)(1d / (1d - _trusteeRate) - 1d) * (_lTotal + _pTotal +
                            _sTotal + _usTotal + _adminTotal + _interestPaid +
                            _minToPayUnsecAmt + _contTotal + _contArrears + _contArrearsGap +
                            _totAccruedInt + _totIntProjToTerm -
                            (_calcTotalPaid + _fundsAvail + _totalObjection - _tPrinPd)));
                    }
                    else
                    {
                        _unsecTotal = _minToPayUnsecAmt;
                    }
                }
            }

            if (_caseType == "C" && _unsecTotalWork > _unsecTotal)
                _unsecTotal = _unsecTotalWork;

            // The unsecured total never exceeds the allowed total, and past the bar date it is
            // never negative.
            if (_unsecTotalAllowed < _unsecTotal) _unsecTotal = _unsecTotalAllowed;
            if (_barDateValue < todayDouble && _unsecTotal < 0) _unsecTotal = 0m;

            // With a minimum that fits, the balance is the minimum less unsecured and class "5"
            // paid; otherwise the total less unsecured paid.
            if (_minToPayUnsecAmt > 0 && _minToPayUnsecAmt <= _unsecTotal)
                _unsecBal = _minToPayUnsecAmt - _uPrinPd - _usPrinPd;
            else
                _unsecBal = _unsecTotal - _uPrinPd;
        }

        // Sum of remaining class balances with interest, arrears and the gap amount.
        decimal ucheck = _sBal + _pBal + _lBal + _otherBal + _usBal +
            _totAccruedInt + _contArrears + _contArrearsGap + _unsecBal;

        // This message is assigned, not appended, so it replaces any earlier message such as the
        // type "C" no-base note.
        if (_case.FeeComplete == "Y")
            InfoMessages = "\"Fee Complete\" is set ON, therefore the program CANNOT determine how much fee should be returned, if any.";

        // Trustee balance: base fee for non-"B" types not on receipts with a base, the base fee
        // for type "B", and otherwise the case fee, each less any fee refund.
        if (_trusteeFeeOnReceipts != "1" && TotalBase > 0 && _caseType != "B")
            _trusteeBal = _feeOnBaseBalance;
        else if (_caseType == "B")
            _trusteeBal = _feeOnBaseBalance - _feeRefund;
        else if (_caseType != "B")
            _trusteeBal = _feeOnCaseBalance - _feeRefund;

        // Applies when no minimum is set and the base exceeds total debt, continuing payments and
        // fees together.
        if (TotalBase > 0 && _minToPayUnsecAmt == 0 && _caseType != "P" &&
            TotalBase > _calcTotalDebt + _contTotal + _feeOnBaseBalance + _tPrinPd)
        {
            // For type "B" at 36 or more months used, the fee balance is limited to the unpaid
            // base.
            if (_totalFeeBal > TotalBase - _calcTotalPaid && _caseType == "B" && MosUsed >= 36)
                _totalFeeBal = TotalBase - _calcTotalPaid;

            if (_calcTotalDebt + _contTotal + _feeOnBaseBalance + _tPrinPd >= TotalBase &&
                TotalBase > 0 && _caseType == "B")
            {
                _trusteeBal = _trusteeFeeOnReceipts != "1"
                    ? _feeOnBaseBalance
                    : _feeOnBaseBalance - _feeRefund;

                decimal foreBudget = _totalFeeBal - _trusteeBal;
                if (foreBudget < 0) foreBudget = 0m;
                if (_unsecBal > foreBudget) _unsecBal = foreBudget;
            }
            else
            {
                if (_trusteeFeeOnReceipts != "1")
                    _trusteeBal = CalcTruFee(_trusteeRate,
                        ucheck + _unsecBal - _noFeeAmount,
                        _trusteeCalcMethod);
                else
                    _trusteeBal = CalcTruFee(_trusteeRate,
                        ucheck + _unsecBal - _noFeeAmount - (_fundsAvail + _totalObjection),
                        _trusteeCalcMethod) - _feeRefund;
            }
        }
        else if (TotalBase > 0 && _minToPayUnsecAmt > 0)
        {
            if (_trusteeFeeOnReceipts == "1")
            {
                // On receipts the fee is recomputed only when the base exceeds debt grossed up by
                // the rate, e.g. 9000 at 0.10 needs a base above 10000.
                if (TotalBase > _calcTotalDebt / (decimal)(1d - _trusteeRate))
                    _trusteeBal = Decimal2(CalcTruFee(_trusteeRate,
                        _totalFeeBal - (_fundsAvail + _totalObjection), _trusteeCalcMethod)) - _feeRefund;
            }
            else
            {
                // The fee balance's unsecured part is replaced by what remains of the minimum.
                _trusteeBal = Decimal2(CalcTruFee(_trusteeRate,
                    _totalFeeBal - _unsecBal + (_minToPayUnsecAmt - _uPrinPd), _trusteeCalcMethod));
                _feeOnBaseBalance = Decimal2(CalcTruFee(_trusteeRate,
                    TotalBase - _calcTotalPaid, _trusteeCalcMethod));
            }

            // With AdjForMintoUnsec "Y", the trustee balance is raised to at least the base fee.
            if (_trusteeBal < _feeOnBaseBalance && _adjForMinToUnsec == "Y")
                _trusteeBal = _trusteeFeeOnReceipts == "1"
                    ? _feeOnBaseBalance - _feeRefund
                    : _feeOnBaseBalance;

            // Unsecured balance is capped at the unpaid minimum, e.g. minimum 5000 with 1200 paid
            // caps a 6000 balance at 3800 and records 5000 for UBPBal.
            if (_unsecBal > _minToPayUnsecAmt - _uPrinPd && _minToPayUnsecAmt > _uPrinPd)
            {
                _unsecBal = _minToPayUnsecAmt - _uPrinPd;
                _uBpBal = _minToPayUnsecAmt;
            }
        }

        if (_trusteeBal < 0) _trusteeBal = 0m;

        // Everything owed except unsecured, used to test whether a type "C" base can cover the
        // unsecured total.
        decimal ifactor = _lTotal + _pTotal + _sTotal + _usTotal + _adminTotal +
            _interestPaid + TotalRefunds + _feeOnBaseBalance + _tPrinPd +
            _contTotal + _contArrears + _contArrearsGap + _totAccruedInt;

        if (_caseType == "C" && TotalBase < ifactor + _unsecTotal && TotalBase > 0)
        {
            // Difference between the base fee and the trustee balance, floored at zero.
            decimal feeadj = (_trusteeFeeOnReceipts == "1")
                ? _feeOnBaseBalance - _feeRefund - _trusteeBal
                : _feeOnBaseBalance - _trusteeBal;
            if (feeadj < 0) feeadj = 0m;

            // The rate share of the difference becomes the new base fee and the rest goes to
            // unsecured, e.g. 500 at 0.10 gives 50 of fee and 450 added.
            if (_unsecTotalProof > _unsecTotal)
            {
                _feeOnBaseBalance = Decimal2(feeadj * (decimal)_trusteeRate);
                feeadj = feeadj - _feeOnBaseBalance;
                _unsecTotal = _unsecTotal + feeadj;
                _unsecBal = _unsecBal + feeadj;
            }
            else if (_unsecTotalProof < _unsecTotal)
            {
                // When unsecured exceeds proof, the excess is split the same way and its fee share
                // is added to the trustee balance.
                feeadj = _unsecTotal - _unsecTotalProof;
                _feeOnBaseBalance = Decimal2(feeadj * (decimal)_trusteeRate);
                feeadj = feeadj - _feeOnBaseBalance;
                _unsecTotal = _unsecTotal + feeadj;
                _unsecBal = _unsecBal + feeadj;
                _trusteeBal = _trusteeBal + _feeOnBaseBalance;
            }

            if (_unsecBal > TotalBase - (feeadj + _uPrinPd) && _caseType != "C")
            {
                _unsecTotal = TotalBase - feeadj;
                if (_unsecTotal < 0) _unsecTotal = 0m;
                _unsecBal = _unsecTotal - _uPrinPd;
            }
        }

        // Amounts of a cent or less are cleared before rounding.
        if (_trusteeBal <= 0.01m) _trusteeBal = 0m;

        _trusteeBal = Decimal2(_trusteeBal);

        // Current total balance including the trustee fee; CalculateEstCompletion grosses it up
        // again with the end-of-term continuing balance.
        _calcTotalBal = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
            _totAccruedInt + _contBal + _trusteeBal + _contArrearsGapPayoff;

        // The 100% balance uses the proof balance and arrears; on receipts it also includes the
        // gap payoff.
        _calcTotalBal100 = _trusteeFeeOnReceipts == "1"
            ? _lBal + _pBal + _sBal + _unsecBalProof + _usBal + _otherBal +
              _totAccruedInt + _contBal + _contArrears + _contArrearsGapPayoff
            : _lBal + _pBal + _sBal + _unsecBalProof + _usBal + _otherBal +
              _totAccruedInt + _contBal + _contArrears;

        // For type "B" without a minimum and with debt above base, trustee total is trustee paid
        // plus a flat rate on the unpaid base.
        if (_caseType == "B" && _minToPayUnsecAmt == 0 && _calcTotalDebt > TotalBase)
            _trusteeTotal = _tPrinPd +
                Decimal2((TotalBase - TotalPaidIn) * (decimal)_trusteeRate);
        else
            _trusteeTotal = _trusteeBal + _tPrinPd;

        // When debt excluding unsecured already reaches the base, unsecured is rebuilt from what
        // the base leaves after the flat fee and other classes.
        if (TotalBase > 0 &&
            _calcTotalDebt - (_unsecTotal + _unsecTotalAllowed) >= TotalBase &&
            _caseType != "P")
        {
            decimal unsecSave = _unsecTotal;
            _unsecTotal = TotalBase - Decimal2(
                (TotalBase - _calcTotalPaid - (_case.FundsAvail ?? 0m)) * (decimal)_trusteeRate) -
                (_lTotal + _pTotal + _sTotal + _usTotal + _otherTotal + _tPrinPd);

            // The clamps run in order: restore the saved value if above the minimum, cap at proof,
            // floor at paid with a zero balance, then raise to the minimum when it is still below
            // both.
            if (_unsecTotal > _minToPayUnsecAmt) _unsecTotal = unsecSave;
            if (_unsecTotal > _unsecTotalProof) _unsecTotal = _unsecTotalProof;
            if (_unsecTotal < _uPrinPd) { _unsecTotal = _uPrinPd; _unsecBal = 0m; }
            if (_unsecTotal < _minToPayUnsecAmt && _minToPayUnsecAmt > 0 &&
                _unsecTotal < _unsecTotalProof)
            { _unsecTotal = _minToPayUnsecAmt; _unsecBal = _minToPayUnsecAmt - _uPrinPd; }
        }

        // Fee if unsecured were paid to proof, net of on-hand funds; under a cent becomes zero.
        _trusteeBal100 = CalcTruFee(_trusteeRate,
            _calcTotalBal100 - _noFeeAmount - (_fundsAvail + _totalObjection),
            _trusteeCalcMethod) - _feeRefund;
        if (_trusteeBal100 < 0.01m) _trusteeBal100 = 0m;

        // Projected fee includes the summed fixed continuing payments; the trustee balance is
        // lowered to it, and CalculateSummary later raises the projection to the trustee balance.
        _projTrusteeFee = Decimal2(CalcTruFee(_trusteeRate,
            _lBal + _pBal + _sBal + _unsecBal + _usBal + _projMtgPmtFee + _projMtgPmtNoFee +
            _contArrears + _contArrearsGapPayoff + _totalCurrIntAccrual + _otherBal -
            (_fundsAvail + _totalObjection), _trusteeCalcMethod));
        if (_projTrusteeFee < _trusteeBal) _trusteeBal = _projTrusteeFee;
        if (_projTrusteeFee < 0.01m) _projTrusteeFee = 0m;
    }

    private void BuildColumns()
    {
        UnsecuredTotalProof = _unsecTotalProof;
        UTotal = _unsecTotal;
        CTotalOut = _contTotal;
        TotalContProof = _contTotalProof;
        CArrearsOut = _contArrears;
        CGap = _contArrearsGap;
        CGapPd = _contArrearsGapPd;
        CGapHeld = _contArrearsGapHeld;
        CGap2 = _contArrearsGapPayoff;
        CGapBal2 = _contArrearsGapPayoff;
        CGapProj = _contArrearsGapPayoff;
        CABPBal = _contArrearsGapPayoff;
        CABPMBal = _contArrearsGapPayoff;
        TTotalOut = _trusteeTotal;
        OTotal = _otherTotal;

        // Unless interest amounts are entered, accumulated interest is paid plus projected; with
        // them entered, projected interest becomes the combined accrued amount, which also changes
        // EndAccruedInt later.
        if (_interestAmtEntered != "Y")
            AccInt = _interestPaid + _totIntProjToTerm;
        else
        {
            AccInt = _totAccruedInt + _interestPaid;
            _totIntProjToTerm = _totAccruedInt;
        }

        // The proof total field is disabled when the allowed total exceeds the unsecured total.
        UTotalProofEnabled = true;
        if (_unsecTotalAllowed > _unsecTotal)
            UTotalProofEnabled = false;

        if (MintoUnsec > UTotal)
        {
            InfoMessages += "Minimum to Unsecured NOT MET! ";
            UTotalColor = 65535;
        }

        // Type "B" with a minimum rebuilds total debt from class totals plus a fee on the unpaid
        // part; if that passes the base, the trustee outputs take the rebuilt fee.
        if (_minToPayUnsecAmt > 0 && _caseType == "B")
        {
            TotalDebt = _lTotal + _pTotal + _sTotal + _unsecTotal + _otherTotal +
                _contArrears + _contArrearsGap + _totAccruedInt + _interestPaid;

            decimal feeBaseAmt = TotalDebt - (_lPrinPd + _pPrinPd + _sPrinPd + _uPrinPd +
                _usPrinPd + _otherPrinPd + _interestTotal);
            _trusteeTotal = Decimal2(CalcTruFee(_trusteeRate, feeBaseAmt, _trusteeCalcMethod)) + _tPrinPd;
            TotalDebt = TotalDebt + _trusteeTotal;

            if (TotalDebt > TotalBase)
            {
                InfoMessages += "Computed Base Amount Greater than Plan Base Amount";
                _trusteeBal = _trusteeTotal - _tPrinPd;
                TBal = _trusteeBal;
                TTotalOut = _trusteeTotal;
            }
        }
        else
        {
            TotalDebt = _calcTotalDebt;
        }

        // Refunds come off other-class paid; LoadClaimData reassigns the field each run, so the
        // subtraction happens once per run.
        _otherPrinPd = _otherPrinPd - TotalRefunds;
        OPrinPd = _otherPrinPd;
        TotPrinPd = _lPrinPd + _pPrinPd + _sPrinPd + _uPrinPd + _usPrinPd +
            _tPrinPd + _otherPrinPd + _interestTotal;

        ITotalOut = _interestPaid;
        HeldInt = _totHeldInt;
        AccIntBal = _totAccruedInt;
        OHeld = _otherHeld;
        // Held total leaves out continuing held amounts.
        TotHeld = _lHeld + _pHeld + _sHeld + _uHeld + _otherHeld + _usHeld;

        LPrinPd = _lPrinPd;
        PPrinPd = _pPrinPd;
        SPrinPd = _sPrinPd;
        UPrinPd = _uPrinPd;
        USPrinPd = _usPrinPd;
        CPrinPd = _cPrinPd;
        TPrinPd = _tPrinPd;

        LHeld = _lHeld;
        PHeld = _pHeld;
        SHeld = _sHeld;
        UHeld = _uHeld;
        USHeld = _usHeld;
        CHeld = _cHeld;

        UBal = _unsecBal;
        TBal = _trusteeBal;
        OBal = _otherBal;

        LBal = _lBal;
        PBal = _pBal;
        SBal = _sBal;
        USBal = _usBal;
        CBal = _contBal;

        TotBal = _caseType == "B"
            ? _lBal + _pBal + _sBal + _unsecBal + _usBal +
              _feeOnBaseBalance + _otherBal + _contArrears + _contArrearsGapPayoff + _totalCurrIntAccrual
            : _lBal + _pBal + _sBal + _unsecBal + _usBal +
              _trusteeBal + _otherBal + _contArrears + _contArrearsGapPayoff + _totAccruedInt;

        LBal2 = _lBal;
        PBal2 = _pBal;
        SBal2 = _sBal;
        // Once confirmed, this sums allowed amounts and principal paid over every claim with
        // AmountAllowed above zero, not only unsecured ones.
        UBal2 = _isConfirmed
            ? _claims.Where(c => c.AmountAllowed > 0).Sum(c => c.AmountAllowed ?? 0m) -
              _claims.Where(c => c.AmountAllowed > 0).Sum(c => c.PrinPdToDate ?? 0m)
            : _unsecBalWork;

        OBal2 = _otherBal;
        CBal2 = _contArrears;
        AccIntBal2 = _totAccruedInt;
        TBal2 = _trusteeBal100;
        USBal2 = _usBal2;
        // Totals the 100% column, including proof balance, the 100% fee, accrual and continuing
        // balance.
        TotBal2 = _lBal + _pBal + _sBal + _unsecBalProof + _usBal + _trusteeBal100 +
            _otherBal + _contArrears + _contArrearsGapPayoff + _totalCurrIntAccrual + _contBal;

        LProj = _lBal;
        PProj = _pBal;
        SProj = _sBal;
        UProj = _unsecBal;
        USProj = _usBal;
        OProj = _otherBal;

        // Projected continuing payment is one set of fixed payments plus arrears.
        ProjMtgPmt = _projMtgPmtFee + _projMtgPmtNoFee + _contArrears;
        ProjTotal = _lBal + _pBal + _sBal + _unsecBal + _usBal + _projTrusteeFee + _otherBal +
            _contArrears + _contArrearsGapPayoff + _totalCurrIntAccrual + _projMtgPmtFee + _projMtgPmtNoFee;

        LBPBal = _lBal;
        PBPBal = _pBal;
        SBPBal = _sBal;
        USBPBal = _usBal;
        OBPBal = _otherBal;
        CPBPBal = _contBal;
        LTotal = _lTotal;
        PTotal = _pTotal;
        STotal = _sTotal;
        USTotal = _usTotal;
    }

    private void CalculateSummary()
    {
        // On-hand funds are the case's available funds plus objection amounts, used by each payoff
        // column.
        TotalOnHand = _fundsAvail + _totalObjection;
        TotalOnHand100 = TotalOnHand;
        TotalOnHandProj = TotalOnHand;
        BPONHand = TotalOnHand;

        ClaimsBal = TotBal - TotalOnHand;
        PayoffBal2 = TotBal2 - TotalOnHand100;

        if (_caseType == "B")
        {
            // For type "B" the additional amount is the 100% payoff above the base balance, and
            // total debt is limited to base plus additional base.
            if (BaseBal > 0) AddMinToPay = PayoffBal2 - BaseBal;
            if (BaseAmt + AddBase < TotalDebt) TotalDebt = BaseAmt + AddBase;
        }

        // When the base balance exceeds the claim balance with a minimum set, a message is added
        // and the base balance becomes total debt.
        if (BaseBal > ClaimsBal && MintoUnsec > 0)
        {
            string claimsBalText = ClaimsBal.ToString("C");
            string baseBalText = BaseBal.ToString("C");
            if (_caseType != "P")
            {
                InfoMessages += $"Total Base Balance {baseBalText} greater than Total Payoff Balance {claimsBalText} check min to Unsec";
                BaseBal = TotalDebt;
            }
            else
            {
                InfoMessages += $"Total Balance to pay in {baseBalText} greater than Total Payoff Balance {claimsBalText} check min to Unsec.  ";
                BaseBal = TotalDebt;
            }
        }

        CrPaidBal = _crPaidBalance;
        if (_crPaidBalance > 0)
            InfoMessages += $" \"Cr Paid\" amount = {_crPaidBalance:C}.  ";

        // Type "P" recomputes its balance with refunds added back, replacing earlier adjustments.
        if (_caseType == "P")
            BaseBal = BaseAmt + AddBase - TotalPaidIn + TotalRefunds;

        BasewithShortfall = 0m;
        // Type "P", and type "C" with the base below total debt plus continuing, show pay-in
        // captions and any shortfall.
        if (_caseType == "P" || (_caseType == "C" && (TotalBase < (TotalDebt + CTotalOut))))
        {
            Label14Caption = "Amount to Pay In";
            Label15Caption = "Total to Pay In";
            Label19Caption = "Balance";
            Label51Caption = string.Empty;
            if (TotalDebt > BaseAmt + AddBase)
            {
                Label51Caption = "+ Shortfall";
                ShowBasewithShortfall = true;
                // Shortfall example: balance 4000, debt 32000 against base 30000 gives 6000.
                if (BaseBal > 0 && (BaseAmt + AddBase) > 0)
                    BasewithShortfall = BaseBal + (TotalDebt - (BaseAmt + AddBase));
            }
        }
        else if (BaseBal < 0)
        {
            // A negative base balance gets refunds added back unless NoAddDebtrRfds is "Y".
            if (_noAddDebtorRefunds != "Y")
                BasewithShortfall = BaseBal + TotalRefunds;
            else if (BaseBal > 0)
                BasewithShortfall = BaseBal - TotalRefunds;
        }

        if (AddMinToPay < 0) AddMinToPay = 0m;

        // Percent paid to date: 1200 paid on 6000 allowed shows "20.00"; no allowed total shows
        // "0.00".
        PctPdToDate = _unsecTotalAllowed > 0
            ? (_uPrinPd / _unsecTotalAllowed * 100m).ToString("F2")
            : "0.00";

        // Current fee and continuing amounts cover fixed continuing payments only; the remainder
        // of the monthly payment is what is available.
        CurrFee = Decimal2(CalcTruFee(_trusteeRate, _projMtgPmtFee + _projMtgPmtNoFee, _trusteeCalcMethod));
        CurrContinuing = _projMtgPmtFee + _projMtgPmtNoFee;
        CurrAvail = _monthlyPmtAmt + _coMonthlyPmtAmt - CurrFee - CurrContinuing;

        ProjInterest = _totalCurrIntAccrual;
        // Projected fee is never below the trustee balance.
        if (_trusteeBal > _projTrusteeFee) _projTrusteeFee = _trusteeBal;
        ProjTRSFee = _projTrusteeFee;
        PayoffProj = ProjTotal - TotalOnHandProj;

        ProjPct = string.Empty;
        // Paid to legal, priority and secured plus refunds, and their remaining balances.
        decimal ptt = _lPrinPd + _pPrinPd + _sPrinPd + _debtorRefundsAmt;
        decimal srbal = _lBal + _pBal + _sBal;
        // With no legal, priority or secured balance left, the projected percentage is allowed
        // unsecured over the base net of what has already been paid to those classes. It is capped
        // at 100%, and left blank when nothing of the base is left.
        if (srbal <= 0 && BaseAmt > 0)
        {
            decimal netBase = BaseAmt + AddBase - ptt;
            if (netBase > 0)
            {
                decimal projShare = _unsecTotalAllowed / netBase;
                if (projShare > 1m) projShare = 1m;
                ProjPct = (projShare * 100m).ToString("F2");
            }
        }
        else
        {
            // Example: base 30000, 5000 paid, 5000 still owed to those classes leaves 20000; 8000
            // allowed unsecured shows "40.00". This branch leaves out the additional base.
            decimal netBase = BaseAmt - ptt - srbal;
            if (netBase > 0)
            {
                decimal projShare = _unsecTotalAllowed / netBase;
                if (projShare > 1m) projShare = 1m;
                ProjPct = (projShare * 100m).ToString("F2");
            }
        }
        if (ProjTRSFee < 0m) ProjTRSFee = 0m;

        EndAccruedInt = 0m;
        CurrPmt = _monthlyPmtAmt + _coMonthlyPmtAmt;
        if (_estCompleteCalc < 0) _estCompleteCalc = 0;

        // Projected interest is used when present; otherwise months past 60 times the current
        // accrual, e.g. 64 used at 25 gives 100.
        if (_totIntProjToTerm > 0)
            EndAccruedInt = _totIntProjToTerm;
        else if (MosUsed > 60)
            EndAccruedInt = (MosUsed - 60) * _totalCurrIntAccrual;
    }

    private void CalculateEstCompletion()
    {
        // Remaining balances plus end-of-term interest; the fee on them becomes TBPBal.
        decimal totalAssetBal = _lBal + _pBal + _sBal + _unsecBal + _usBal +
            _otherBal + _contFeeArrears + _contArrearsGapPayoff + EndAccruedInt;

        TBPBal = (_trusteeFeeOnReceipts == "1")
            ? CalcTruFee(_trusteeRate,
                totalAssetBal - _noFeeAmount - (_fundsAvail + _totalObjection),
                _trusteeCalcMethod) - _feeRefund
            : CalcTruFee(_trusteeRate, totalAssetBal - _noFeeAmount, _trusteeCalcMethod);
        TBPBal = Decimal2(TBPBal);
        if (TBPBal < 0.01m) TBPBal = 0m;

        TOTBPBal = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
            TBPBal + _contArrearsGapPayoff + EndAccruedInt;

        // Mortgage-column outputs are cleared before the branches below decide them.
        _estCompleteCalc = 0;
        TotBPBalMortgage = 0m;
        TTwMortgage = 0m;
        PayoffBPwMortgage = 0m;
        LBPMBal = 0m; PBPMBal = 0m; SBPMBal = 0m;
        UBPMBal = 0m; USBPMBal = 0m; CABPMBalOut = 0m;
        EndMAccruedInt = 0m; OBPMBal = 0m; BPMONHand = 0m; CBPBal = 0m;
        ShowMortgageColumn = false;

        // For type "B" without a minimum, the estimate is the remaining term when there is no
        // schedule.
        if (_caseType == "B" && _minToPayUnsecAmt == 0)
        {
            if (!_hasGradPayments)
                _estCompleteCalc = Term - MosUsed;

            // When balances with fee exceed the base-plan total by more than 10, unsecured gets
            // only what remains after other classes, continuing payments over the estimate and the
            // fee.
            if (totalAssetBal + TBPBal > TOTBPBal + 10m)
            {
                InfoMessages += "Projected Balance is Greater than Base Amount Balance!       ";
                UBPBal = TOTBPBal - (_lBal + _pBal + _sBal + _usBal + _otherBal +
                    _contFeeArrears + EndAccruedInt + _contBal +
                    (_projMtgPmtFee * _estCompleteCalc + TBPBal));
                if (UBPBal < 0) UBPBal = 0m;
            }
            else
            {
                UBPBal = _unsecBal;
                TOTBPBal = totalAssetBal + TBPBal;
            }

            // Warns and recomputes the fee when secured classes plus interest, net of on-hand
            // funds and grossed up, exceed the base-plan total.
            if (_lBal + _pBal + _sBal + _usBal + EndAccruedInt - BPONHand > 0 &&
                _lBal + _pBal + _sBal + _usBal + EndAccruedInt - BPONHand +
                Decimal2(CalcTruFee(_trusteeRate, _lBal + _pBal + _sBal + _usBal + EndAccruedInt - BPONHand, _trusteeCalcMethod)) > TOTBPBal)
            {
                InfoMessages += "WARNING! Secured Balance + Interest greater than BASE AMOUNT Balance.  ";
                TBPBal = Decimal2(CalcTruFee(_trusteeRate,
                    _lBal + _pBal + _sBal + _usBal + EndAccruedInt, _trusteeCalcMethod));
                Label50Visible = true;
                Label50Caption = "Total Limited to Base Balance ";
                TOTBPBal = totalAssetBal + TBPBal;
            }
        }
        else
        {
            UBPBal = _unsecBal;
            if (!_hasGradPayments)
            {
                decimal mthPmt = _monthlyPmtAmt + _coMonthlyPmtAmt;
                // Nothing is needed when on-hand funds already cover the balances.
                if (_lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
                    _contArrears + _contArrearsGap <= TotalOnHand)
                {
                    _estCompleteCalc = 0;
                }
                else
                {
                    decimal feeOnBal = CalcTruFee(_trusteeRate, _calcTotalBal + _contBalEndMtg, _trusteeCalcMethod);
                    decimal totalBalWithFee = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
                        _contArrears + _contArrearsGap + EndAccruedInt + _contBalEndMtg + feeOnBal;
                    // Months are the balance with fee, less on hand, divided by the payment plus
                    // 0.49, rounded; e.g. 9000 over 500.49 is 17.98, giving 18.
                    _estCompleteCalc = (int)Math.Round((double)((totalBalWithFee - TotalOnHand) / (mthPmt + 0.49m)));
                }
            }
            TOTBPBal = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
                TBPBal + _contArrears + _contArrearsGap + EndAccruedInt;
        }

        // Continuing base-plan balance is arrears plus continuing payments over the estimate, or
        // the end-of-term continuing balance, capped at unpaid continuing.
        if (CTotalOut > 0 && _contTotal == 0)
            CBPBal = _contArrears + _contArrearsGap + (_projMtgPmtFee + _projMtgPmtNoFee) * _estCompleteCalc;
        else if (_contBalEndMtg > 0)
            CBPBal = _contBalEndMtg;

        if (_contTotal - _cPrinPd < CBPBal) CBPBal = _contTotal - _cPrinPd;

        // The fee is removed and then recomputed on the total less on-hand funds so the mortgage
        // column carries its own fee.
        TotBPBalMortgage = _lBal + _pBal + _sBal + _unsecBal + _usBal + _otherBal +
            TBPBal + EndAccruedInt + _contArrearsGapPayoff + CBPBal;
        TotBPBalMortgage -= TBPBal;
        TTwMortgage = Decimal2(CalcTruFee(_trusteeRate, TotBPBalMortgage - BPONHand, _trusteeCalcMethod));
        TotBPBalMortgage += TTwMortgage;
        PayoffBPwMortgage = TotBPBalMortgage - BPONHand;

        if (!NoDisplayPayoffCol8) ShowMortgageColumn = true;

        // The mortgage column repeats the base-plan balances.
        LBPMBal = LBPBal; PBPMBal = PBPBal; SBPMBal = SBPBal;
        UBPMBal = UBPBal; USBPMBal = USBPBal; CABPMBalOut = CABPBal;
        EndMAccruedInt = EndAccruedInt; OBPMBal = OBPBal; BPMONHand = BPONHand;

        // Priority order decides which numerator/denominator pair drives the percent at term.
        if (_minToPayUnsecAmt > 0 && _unsecBalProofReal > 0)
            _pctAtTerm = _minToPayUnsecAmt / _unsecBalProofReal;            // path 1: Min to Unsec / proof balance
        else if (_unsecBalProofReal > 0 && _unsecTotalAllowed > 0)
            _pctAtTerm = (UBPBal + _uPrinPd) / _unsecTotalAllowed;          // path 2: (UBPBal + paid) / allowed
        else if (_unsecBalProof > 0 && _unsecTotalAllowed > 0)
            _pctAtTerm = _uPrinPd / _unsecTotalAllowed;                     // path 3: paid / allowed
        else if (_uPrinPd > 0 && _unsecBalProof == 0)
            _pctAtTerm = 1m;                                                // path 4: fully paid

        if (Term == 0)
        {
            Label31Visible = false;
            TotalPctVisible = false;
        }
        else if (!NoDisplayPayoffCol6)
        {
            Label31Visible = true;
            TotalPctVisible = true;
            Label24Visible = true;
            Label46Visible = true;
        }
        // Example: minimum 5000 over a proof balance of 10000 takes path 1 and shows "50.00".
        TotalPct = (_pctAtTerm * 100m).ToString("F2");

        // Payoff of the base plan less on-hand funds.
        PayoffBPBal = Decimal2(TOTBPBal - TotalOnHand);

        // With an additional amount to pay, the published continuing balance becomes arrears plus
        // continuing payments over the estimate.
        if (_case.AddtlAmtToPay > 0)
            CBPBal = _contArrears + _contArrearsGap + (_projMtgPmtFee + _projMtgPmtNoFee) * _estCompleteCalc;

        // Balance Remaining priority: payoff balance, then projected total, then total balance.
        BalanceRemaining = PayoffBPBal > 0
            ? PayoffBPBal
            : ProjTotal > 0 ? ProjTotal : TotBal;

        // EstToComplete divides BalanceRemaining, which is why it runs after that value is set.
        if (_hasGradPayments) _estCompleteCalc = EstToComplete();

        if (_estCompleteCalc < 0) _estCompleteCalc = 0;
        EstimatedComplete = _estCompleteCalc;
        NeedToComplete = _estCompleteCalc.ToString();
        // Term to complete is months used plus the estimate, e.g. 14 used and 18 needed gives 32.
        TermToComplete = (_estCompleteCalc + MosUsed).ToString();

        // A recorded minimum-based value replaces the unsecured base-plan balance.
        UBPBal = _uBpBal > 0 ? _uBpBal : UBPBal;
    }

    private void BuildInfoMessages()
    {
        // Fee on secured classes and end interest net of on-hand funds.
        decimal feesOnSecured = Decimal2(CalcTruFee(_trusteeRate, _lBal + _pBal + _sBal + EndAccruedInt - BPONHand, _trusteeCalcMethod));
        decimal adjBalance = 0m;

        // Overpayment of the base is subtracted from the secured shortfall below.
        if (TotalPaidIn > TotalBase) adjBalance = TotalPaidIn - TotalBase;

        adjBalance = _lBal + _pBal + _sBal + EndAccruedInt -
            (_lHeld + _pHeld + _sHeld) - adjBalance + feesOnSecured;

        // Negative when paid, held and remaining secured amounts exceed the base, e.g. a 2000
        // excess asks for 2000.00 more base.
        decimal baseLeft = TotalBase -
            (TotPrinPd + TotHeld + adjBalance);
        if (adjBalance > 0 && baseLeft < 0 && _caseType == "B")
        {
            InfoMessages += $"Base Amount is insufficient to pay Legal + Priority + Secured." +
                $"  Additional Base of ${-baseLeft:N2} is Required. ";
        }
        else if (_caseType == "C" && TotalBase < _calcTotalDebt)
        {
            decimal crAdj = _calcTotalDebt - TotalBase;
            InfoMessages += $"Base Amount is insufficient to pay Total Amt to Pay." +
                $"  Additional Base of ${crAdj:N2} is Required. ";
        }
        else if (adjBalance > 0 && MosUsed < 36)
        {
            if (_caseType == "B" && _minToPayUnsecAmt == 0)
                InfoMessages += $" Payoff Today at {MosUsed} months into the plan may require" +
                    $" that the full balance of {PayoffBal2:C} be paid.";
            if (_caseType == "C" || _caseType == "P" || _minToPayUnsecAmt > 0)
                InfoMessages += $" Payoff Today at {MosUsed} months into the plan may require" +
                    $" that the minimum percent balance of {TotBal2:C} be paid.";
        }
        else if (adjBalance > 0)
        {
            if (_caseType == "B")
                InfoMessages += BaseBal > TotBal
                    ? $"Payoff Today at {MosUsed} months into the plan is the total balance of claims of {TotBal:C}."
                    : $"Payoff Today at {MosUsed} months into the plan is the base amount balance of {BaseBal:C}.";
            if (_caseType == "P")
                InfoMessages += $"Payoff Today at {MosUsed} months into the plan is the balance of claims of {TotBal:C}.";
            if (_caseType == "C")
                InfoMessages += BaseBal > TotBal
                    ? $"Payoff Today at {MosUsed} months into the plan is the balance of claims of {TotBal:C}."
                    : $"Payoff Today at {MosUsed} months into the plan is the base amount balance of {BaseBal:C}.";
            if (TotalOnHand > 0)
                InfoMessages += $"Less On Hand of {TotalOnHand:C} = {ClaimsBal:C}.";
        }

        // Pay percent is hidden for type "B", and the paid-in hiding applies only to type "P".
        ShowPctToPay = _caseType != "B";
        HidePaidInonPct = HidePaidInonPct && _caseType == "P";
    }

    private int EstToComplete()
    {
        // Slots 0 to 120; bucketing starts at slot 1, so slot 0 stays empty.
        var schedAmounts = new decimal[121];
        int n = 0, prevMonth = 0;

        foreach (var pmt in _debtorScheduledPayments)
        {
            // A new bucket starts whenever the month number changes, e.g. months 3, 3, 4 fill
            // buckets 1, 1, 2.
            int m = pmt.PaymentDate.Month;
            if (m != prevMonth) { prevMonth = m; n++; }
            if (n < schedAmounts.Length)
                schedAmounts[n] += pmt.MonthPaymentAmount;
        }

        int lastPos = Math.Min(n, schedAmounts.Length - 1);

        // Spouse payments are added into the same buckets, extending the last filled slot.
        if (_spouseScheduledPayments.Count > 1)
        {
            n = 0; prevMonth = 0;
            foreach (var pmt in _spouseScheduledPayments)
            {
                int m = pmt.PaymentDate.Month;
                if (m != prevMonth) { prevMonth = m; n++; }
                if (n < schedAmounts.Length)
                    schedAmounts[n] += pmt.MonthPaymentAmount;
                if (n > lastPos) lastPos = Math.Min(n, schedAmounts.Length - 1);
            }
        }

        // Without a schedule, or when projection at the current payment is set, months are balance
        // over payment plus 0.49, rounded: 9100/500 gives 19; a zero payment returns 0.
        if (!_hasGradPayments || _payoffProjAtCurrPmt == "Y")
        {
            decimal avgPmt = _monthlyPmtAmt + _coMonthlyPmtAmt;
            if (avgPmt == 0m) return 0;
            return (int)Math.Round((double)(BalanceRemaining / avgPmt) + 0.49);
        }

        while (lastPos > 0 && schedAmounts[lastPos] <= 0m) lastPos--;
        // The last non-empty monthly amount is repeated through slot 120 so projections continue
        // at the final scheduled rate.
        for (int i = lastPos; i <= 120; i++) schedAmounts[i] = schedAmounts[lastPos];

        decimal totalPaidIn = TotalPaidIn;
        decimal totalDebt = TotalDebt;

        // Nothing remains when receipts already cover total debt.
        if (totalPaidIn >= totalDebt) return 0;

        // Counts scheduled months until cumulative payments reach total debt, up to 120.
        int pos = 0;
        decimal runPmt = 0m;
        while (runPmt < totalDebt && pos <= 120) { runPmt += schedAmounts[pos]; pos++; }
        pos--;
        if (runPmt > totalDebt) runPmt = totalDebt;

        // Months beyond the term or beyond 120 add warnings.
        int maxTerm = Term - 1;
        if (pos > maxTerm + 1 && pos <= 120)
            InfoMessages += "Won't Payoff in Term. ";
        if (pos > 120)
            InfoMessages += "Won't Payoff in 120 mth maximum Term. ";

        // Finds the first month not fully covered by receipts, e.g. slots 0, 500, 500, 500 with
        // 1200 paid stop at slot 3.
        int escPos = 0; decimal escPmt = 0m;
        while (escPmt < totalPaidIn) { escPmt += schedAmounts[escPos]; escPos++; }
        if (escPmt > totalPaidIn) { escPmt -= schedAmounts[escPos - 1]; escPos--; }
        int escBase = escPos;

        // Delinquency labels are shown whenever a delinquent amount exists.
        if (TotalDelq > 0m)
        {
            Label50Visible = true;
            Label50Caption = "Delinquency Included ";
            Label47Caption = "# Months Start at Current Pmt$";
            Label47Visible = true;
            ShowTotalDelq = true;
        }

        // Within the limits, months are counted from that slot until debt is reached; with 3000
        // debt and 1200 paid at 500 a month this returns 5.
        if (pos < 120)
        {
            if (pos <= maxTerm || runPmt < totalDebt)
            {
                escPos++;
                if (escPmt < totalPaidIn) escPmt = totalPaidIn;
                while (escPmt < totalDebt)
                {
                    escPmt += schedAmounts[escPos];
                    escPos++;
                }
                return escPos - escBase;
            }
        }

        if (runPmt > totalDebt) runPmt = totalDebt;
        // Scheduled amount up to the debt that exceeds receipts, floored at zero.
        decimal delinqAddl = runPmt - totalPaidIn;
        if (delinqAddl < 0m) delinqAddl = 0m;

        if (totalPaidIn + delinqAddl >= totalDebt)
        {
            int escPos2 = pos;
            decimal innerRun = 0m;
            while (innerRun < delinqAddl && escPos2 < 120) { innerRun += schedAmounts[escPos]; escPos++; }
            if (escPos2 > 120) escPos = 120;
            return escPos - escBase;
        }

        decimal debtDiff = totalDebt - (totalPaidIn + delinqAddl);
        if (debtDiff < 0m)
        {
            return BalanceRemaining > 0m ? escPos - pos : 0;
        }
        // Remaining debt is divided by the last scheduled amount less continuing payments and
        // rounded up by the 0.49 offset, e.g. 1000 over 300 gives 4.
        if (debtDiff > 0m)
        {
            decimal lastPmt = schedAmounts[lastPos] - CurrContinuing;
            if (lastPmt <= 0m) return 0;
            return (int)Math.Round((double)(debtDiff / lastPmt) + 0.49);
        }
        return 0;
    }

    /// <summary>
    /// All money rounding goes through MoneyRounding.Decimal2.
    /// </summary>
    private static decimal Decimal2(decimal value) => MoneyRounding.Decimal2(value);

    // Fee on an amount at the given rate: amount × (1/(1-rate) - 1), zero for non-positive inputs.
    private decimal CalcTruFee(double rate, decimal amount, string method)
    {
        // Zero or negative amounts and rates yield no fee; e.g. 920 at 0.08 gives 920 × (1/0.92 −
        // 1) = 80.00.
        if (amount <= 0 || rate <= 0) return 0m;
        return Decimal2((decimal)(1d / (1d - rate) - 1d) * amount);
    }

    /// <summary>
    /// Counts month boundaries and ignores days, e.g. month 11 to month 2 of the next year is 3; an
    /// end before the start gives 0.
    /// </summary>
    private static int MonthDiff(DateTime start, DateTime end)
    {
        int months = (end.Year - start.Year) * 12 + end.Month - start.Month;
        return Math.Max(0, months);
    }

    /// <summary>
    /// Class codes compare trimmed and case-insensitively; a null class code never matches a
    /// non-null code.
    /// </summary>
    internal static bool IsClass(Claim c, string code) =>
        string.Equals(c.ClassCd?.Trim(), code, StringComparison.OrdinalIgnoreCase);
}
