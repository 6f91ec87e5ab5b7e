/*
 * Every property is nullable, so a new instance has no values set. The identifying values CaseId,
 * ClaimNumber and SplitCode are strings, and most money fields are decimal.
 */
using System;

namespace MiroZo.Server.Bankruptcy;

public partial class Claim
{
    public string? CaseId { get; set; }

    public string? ClaimNumber { get; set; }

    public string? SplitCode { get; set; }

    public string? CourtClmNum { get; set; }

    public string? ClassCd { get; set; }

    public string? ClassModfy { get; set; }

    public string? PmtSeq { get; set; }

    public decimal? AmtOnSchedule { get; set; }

    public decimal? AmtProofofClm { get; set; }

    public decimal? AmtToPay { get; set; }

    public DateTime? DateFiled { get; set; }

    public string? Creditor { get; set; }

    public string? HoldCode { get; set; }

    public string? Descrp1 { get; set; }

    public string? AccountNo { get; set; }

    public decimal? CollatrlVal { get; set; }

    public decimal? FixedPmtAmt { get; set; }

    /// <summary>
    /// DisbPct and IntRate are float rather than decimal, so combining them with the decimal
    /// amounts needs an explicit cast, and a float keeps only about seven significant digits.
    /// </summary>
    public float? DisbPct { get; set; }

    public float? IntRate { get; set; }

    public decimal? AccruedIntAmt { get; set; }

    public decimal? PrinPdToDate { get; set; }

    public decimal? IntPdToDate { get; set; }

    public decimal? ObjAmount { get; set; }

    public decimal? DirectAmt { get; set; }

    public decimal? ArrearsAmt { get; set; }

    public decimal? LimitAmt { get; set; }

    public decimal? HoldAmt { get; set; }

    public DateTime? SurrenderDate { get; set; }

    /// <summary>
    /// As a byte this holds only 0 through 255.
    /// </summary>
    public byte? MonthstoCvt { get; set; }

    public string? Intrvnr { get; set; }

    public string? Status { get; set; }

    public DateTime? LastPdDate { get; set; }

    public DateTime? StartPmtDate { get; set; }

    public DateTime? ChgPmtDate { get; set; }

    public string? ChgPmtCode { get; set; }

    public string? Casestatus { get; set; }

    public string? DispCode { get; set; }

    public decimal? DebtAmt { get; set; }

    public string? SplitCdSv { get; set; }

    public DateTime? ClPhysUpdtDate { get; set; }

    public string? ClLastUpdateBy { get; set; }

    public DateTime? ClLastUpdate { get; set; }

    public string? Intrvnr2 { get; set; }

    public string? AdeqProtPmtSeq { get; set; }

    public decimal? AdeqProtPmtAmt { get; set; }

    public string? AdeqProtCode { get; set; }

    public decimal? InitialPmtAmt { get; set; }

    public string? HoldCodeSubStatus { get; set; }

    /// <summary>
    /// As a short this holds only -32768 through 32767.
    /// </summary>
    public short? ClaimNoMths { get; set; }

    public DateTime? ClaimEntryDate { get; set; }

    public decimal? TotalProofClm { get; set; }

    public DateTime? StartIntDate { get; set; }

    public DateTime? DateIntUpdated { get; set; }

    public string? CreditorPetn { get; set; }

    public string? Creditor342c { get; set; }

    public string? Creditor342e { get; set; }

    public string? Creditor342f { get; set; }

    public string? CreditorFrbp7004 { get; set; }

    public string? ClmType { get; set; }

    public string? ClaimState { get; set; }

    public DateTime? DsodateFirstLtr { get; set; }

    public DateTime? DsodateLastLtr { get; set; }

    /// <summary>
    /// Discharge, Reaffirm, Exempt and NoFee are strings rather than bools, so checks on them must
    /// compare text and also handle null.
    /// </summary>
    public string? Discharge { get; set; }

    public string? Reaffirm { get; set; }

    public string? ClmNoPrint { get; set; }

    public string? Exempt { get; set; }

    public string? NoFee { get; set; }

    public decimal? AmountAllowed { get; set; }

    public decimal? IntProjtoTerm { get; set; }

    public string? ArrearsIntRecalcFlag { get; set; }

    /// <summary>
    /// FundsToClerk is a byte while the flags near it are strings, so its values are compared as
    /// numbers.
    /// </summary>
    public byte? FundsToClerk { get; set; }

    public string? NoPayCurrentMonth { get; set; }

    public string? Uci { get; set; }
}
