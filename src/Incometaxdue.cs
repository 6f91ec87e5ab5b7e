/*
 * Holds one case's income tax record across nine year slots, Yr1 through Yr9, plus a CaseNumber, a
 * TaxLastUpdate date and a DebtorSpouse string. Each year slot carries the same 19 properties, 174
 * in all, but they are not declared together, so finding every field of one year means searching
 * the class for its YrN prefix. Amounts are decimal?, dates are DateTime?, and due, status, type
 * and description values are strings. There is no logic: no totals, no checks and no link between
 * years.
 */
using System;

namespace MiroZo.Server.Bankruptcy
{
    public class Incometaxdue
    {
        public string CaseNumber { get; set; }
        /// <summary>
        /// This is a year slot's core: Due, GrsNet, federal and state amounts with their status
        /// strings, a Type, and federal and state received dates. Yr1 through Yr5 each declare
        /// these nine together. For example, the third year's federal amount is Yr3FedAmt and its
        /// state received date is Yr3SdateRcvd.
        /// </summary>
        public string Yr1Due { get; set; }
        public string Yr1GrsNet { get; set; }
        /// <summary>
        /// Amounts are decimal?, so null stays distinct from 0.00.
        /// </summary>
        public decimal? Yr1FedAmt { get; set; }
        public string Yr1FedStatus { get; set; }
        public decimal? Yr1StateAmt { get; set; }
        public string Yr1StateStatus { get; set; }
        /// <summary>
        /// Type, like Due, GrsNet and the status fields, is free text with no set of allowed values
        /// here.
        /// </summary>
        public string Yr1Type { get; set; }
        /// <summary>
        /// The F and S received dates are separate DateTime? values, so one can be set while the
        /// other is null.
        /// </summary>
        public DateTime? Yr1FdateRcvd { get; set; }
        public DateTime? Yr1SdateRcvd { get; set; }
        public string Yr2Due { get; set; }
        public string Yr2GrsNet { get; set; }
        public decimal? Yr2FedAmt { get; set; }
        public string Yr2FedStatus { get; set; }
        public decimal? Yr2StateAmt { get; set; }
        public string Yr2StateStatus { get; set; }
        public string Yr2Type { get; set; }
        public DateTime? Yr2FdateRcvd { get; set; }
        public DateTime? Yr2SdateRcvd { get; set; }
        public string Yr3Due { get; set; }
        public string Yr3GrsNet { get; set; }
        public decimal? Yr3FedAmt { get; set; }
        public string Yr3FedStatus { get; set; }
        public decimal? Yr3StateAmt { get; set; }
        public string Yr3StateStatus { get; set; }
        public string Yr3Type { get; set; }
        public DateTime? Yr3FdateRcvd { get; set; }
        public DateTime? Yr3SdateRcvd { get; set; }
        public string Yr4Due { get; set; }
        public string Yr4GrsNet { get; set; }
        public decimal? Yr4FedAmt { get; set; }
        public string Yr4FedStatus { get; set; }
        public decimal? Yr4StateAmt { get; set; }
        public string Yr4StateStatus { get; set; }
        public string Yr4Type { get; set; }
        public DateTime? Yr4FdateRcvd { get; set; }
        public DateTime? Yr4SdateRcvd { get; set; }
        public string Yr5Due { get; set; }
        public string Yr5GrsNet { get; set; }
        public decimal? Yr5FedAmt { get; set; }
        public string Yr5FedStatus { get; set; }
        public decimal? Yr5StateAmt { get; set; }
        public string Yr5StateStatus { get; set; }
        public string Yr5Type { get; set; }
        public DateTime? Yr5FdateRcvd { get; set; }
        public DateTime? Yr5SdateRcvd { get; set; }
        /// <summary>
        /// A single date for the whole record, not one per year.
        /// </summary>
        public DateTime? TaxLastUpdate { get; set; }
        /// <summary>
        /// DebtorSpouse is one string for the whole record, not a per-year value.
        /// </summary>
        public string DebtorSpouse { get; set; }
        /// <summary>
        /// Eic, GrossIncome and OtherAmt for Yr1 through Yr5 are declared here, apart from each
        /// year's core block.
        /// </summary>
        public decimal? Yr1Eic { get; set; }
        public decimal? Yr1GrossIncome { get; set; }
        public decimal? Yr1OtherAmt { get; set; }
        public decimal? Yr2Eic { get; set; }
        public decimal? Yr2GrossIncome { get; set; }
        public decimal? Yr2OtherAmt { get; set; }
        public decimal? Yr3Eic { get; set; }
        public decimal? Yr3GrossIncome { get; set; }
        public decimal? Yr3OtherAmt { get; set; }
        public decimal? Yr4Eic { get; set; }
        public decimal? Yr4GrossIncome { get; set; }
        public decimal? Yr4OtherAmt { get; set; }
        public decimal? Yr5Eic { get; set; }
        public decimal? Yr5GrossIncome { get; set; }
        public decimal? Yr5OtherAmt { get; set; }
        /// <summary>
        /// Yr6 keeps its core, Eic, OtherAmt and GrossIncome in one block, though its Descr is
        /// declared with the other early years' descriptions further down.
        /// </summary>
        public string Yr6Due { get; set; }
        public string Yr6GrsNet { get; set; }
        public decimal? Yr6FedAmt { get; set; }
        public string Yr6FedStatus { get; set; }
        public decimal? Yr6StateAmt { get; set; }
        public string Yr6StateStatus { get; set; }
        public string Yr6Type { get; set; }
        public DateTime? Yr6FdateRcvd { get; set; }
        public DateTime? Yr6SdateRcvd { get; set; }
        public decimal? Yr6Eic { get; set; }
        public decimal? Yr6OtherAmt { get; set; }
        public decimal? Yr6GrossIncome { get; set; }
        /// <summary>
        /// Yr7's block has no FedAmt or Eic; both are declared further down, after Yr6Descr.
        /// </summary>
        public string Yr7Due { get; set; }
        public string Yr7GrsNet { get; set; }
        public string Yr7FedStatus { get; set; }
        public decimal? Yr7StateAmt { get; set; }
        public string Yr7StateStatus { get; set; }
        public string Yr7Type { get; set; }
        public DateTime? Yr7FdateRcvd { get; set; }
        public DateTime? Yr7SdateRcvd { get; set; }
        public decimal? Yr7GrossIncome { get; set; }
        public decimal? Yr7OtherAmt { get; set; }
        public string Yr7Descr { get; set; }
        /// <summary>
        /// Yr8's block has no FdateRcvd; Yr8FdateRcvd is declared further down, after Yr7Eic.
        /// </summary>
        public string Yr8Due { get; set; }
        public string Yr8GrsNet { get; set; }
        public decimal? Yr8FedAmt { get; set; }
        public string Yr8FedStatus { get; set; }
        public decimal? Yr8StateAmt { get; set; }
        public string Yr8StateStatus { get; set; }
        public string Yr8Type { get; set; }
        public DateTime? Yr8SdateRcvd { get; set; }
        public decimal? Yr8Eic { get; set; }
        public decimal? Yr8GrossIncome { get; set; }
        public decimal? Yr8OtherAmt { get; set; }
        public string Yr8Descr { get; set; }
        public string Yr9Due { get; set; }
        public string Yr9GrsNet { get; set; }
        public decimal? Yr9FedAmt { get; set; }
        public string Yr9FedStatus { get; set; }
        public decimal? Yr9StateAmt { get; set; }
        public string Yr9StateStatus { get; set; }
        public string Yr9Type { get; set; }
        public DateTime? Yr9FdateRcvd { get; set; }
        public DateTime? Yr9SdateRcvd { get; set; }
        public decimal? Yr9Eic { get; set; }
        public decimal? Yr9GrossIncome { get; set; }
        public decimal? Yr9OtherAmt { get; set; }
        public string Yr9Descr { get; set; }
        /// <summary>
        /// Descr for Yr1 through Yr6 is declared here, while Yr7, Yr8 and Yr9 each keep theirs
        /// inside their own block.
        /// </summary>
        public string Yr1Descr { get; set; }
        public string Yr2Descr { get; set; }
        public string Yr3Descr { get; set; }
        public string Yr4Descr { get; set; }
        public string Yr5Descr { get; set; }
        public string Yr6Descr { get; set; }
        public decimal? Yr7FedAmt { get; set; }
        public decimal? Yr7Eic { get; set; }
        public DateTime? Yr8FdateRcvd { get; set; }
        /// <summary>
        /// Each year has five numbered income amounts, Income1 through Income5, all decimal?.
        /// </summary>
        public decimal? Yr1Income1 { get; set; }
        public decimal? Yr1Income2 { get; set; }
        public decimal? Yr1Income3 { get; set; }
        public decimal? Yr1Income4 { get; set; }
        public decimal? Yr1Income5 { get; set; }
        public decimal? Yr2Income1 { get; set; }
        public decimal? Yr2Income2 { get; set; }
        public decimal? Yr2Income3 { get; set; }
        public decimal? Yr2Income4 { get; set; }
        public decimal? Yr2Income5 { get; set; }
        /// <summary>
        /// Yr3's five income amounts are declared in the order 1, 2, 4, 5, 3, so Yr3Income3 comes
        /// last.
        /// </summary>
        public decimal? Yr3Income1 { get; set; }
        public decimal? Yr3Income2 { get; set; }
        public decimal? Yr3Income4 { get; set; }
        public decimal? Yr3Income5 { get; set; }
        public decimal? Yr3Income3 { get; set; }
        public decimal? Yr4Income1 { get; set; }
        public decimal? Yr4Income2 { get; set; }
        public decimal? Yr4Income3 { get; set; }
        public decimal? Yr4Income4 { get; set; }
        public decimal? Yr4Income5 { get; set; }
        public decimal? Yr5Income1 { get; set; }
        public decimal? Yr5Income2 { get; set; }
        public decimal? Yr5Income3 { get; set; }
        public decimal? Yr5Income4 { get; set; }
        public decimal? Yr5Income5 { get; set; }
        public decimal? Yr6Income1 { get; set; }
        public decimal? Yr6Income2 { get; set; }
        public decimal? Yr6Income3 { get; set; }
        public decimal? Yr6Income4 { get; set; }
        public decimal? Yr6Income5 { get; set; }
        public decimal? Yr7Income1 { get; set; }
        public decimal? Yr7Income2 { get; set; }
        public decimal? Yr7Income3 { get; set; }
        public decimal? Yr7Income4 { get; set; }
        public decimal? Yr7Income5 { get; set; }
        public decimal? Yr8Income1 { get; set; }
        public decimal? Yr8Income2 { get; set; }
        public decimal? Yr8Income3 { get; set; }
        public decimal? Yr8Income4 { get; set; }
        public decimal? Yr8Income5 { get; set; }
        public decimal? Yr9Income1 { get; set; }
        public decimal? Yr9Income2 { get; set; }
        public decimal? Yr9Income3 { get; set; }
        public decimal? Yr9Income4 { get; set; }
        public decimal? Yr9Income5 { get; set; }
        /// <summary>
        /// Each year's Dependent value is a byte?, so it ranges from 0 to 255 or is null.
        /// </summary>
        public byte? Yr1Dependent { get; set; }
        public byte? Yr2Dependent { get; set; }
        public byte? Yr3Dependent { get; set; }
        public byte? Yr4Dependent { get; set; }
        public byte? Yr5Dependent { get; set; }
        public byte? Yr6Dependent { get; set; }
        public byte? Yr7Dependent { get; set; }
        public byte? Yr8Dependent { get; set; }
        public byte? Yr9Dependent { get; set; }
    }
}
