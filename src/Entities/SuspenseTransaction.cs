/*
 * Holds one suspense transaction for a case, with its date, input id, amount, transaction and
 * source types, and description.
 */
using System;

namespace MiroZo.Server.Bankruptcy.Entities 
{
    public class SuspenseTransaction
    {
        public string? SuspCaseKey { get; set; }

        /// <summary>
        /// Unlike the other fields, the date is non-nullable and defaults to DateTime.MinValue when
        /// unset.
        /// </summary>
        public DateTime SuspTranDate { get; set; }

        public string? SuspInputId { get; set; }

        public decimal? SuspAmt { get; set; }

        public string? SuspTrType { get; set; }

        public string? SuspSrcType { get; set; }

        public string? SuspDescr { get; set; }
    }
}
