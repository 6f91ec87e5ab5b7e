/*
 * Holds one check entry keyed by a long CheckId. It has an optional int check number, string
 * creditor, case and claim references, an optional decimal total, optional check and clear dates,
 * and string codes for clearing, source, status, bank account and name.
 */
using System;

namespace MiroZo.Server.Bankruptcy
{
    public class Checksoutstdg
    {
        public long CheckId { get; set; }
        public int? CheckNo { get; set; }
        public string CredNumb { get; set; }
        public string CaseNum { get; set; }
        public string ClmNum { get; set; }
        public decimal? TotChkAmt { get; set; }
        public DateTime? CheckDate { get; set; }
        public string ClearedCode { get; set; }
        public string Source { get; set; }
        public string Status { get; set; }
        public string CheckBankAcct { get; set; }
        public DateTime? Cleardate { get; set; }
        public string Checkname { get; set; }
    }
}
