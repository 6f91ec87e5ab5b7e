/*
 * Provides lookups over a BankruptcyContext tied to a check number: a test for whether a number is
 * unused, plus a Disbursed row's change history and its matching cases, each treating a null set
 * as empty.
 */
using System.Collections.Generic;
using System.Linq;
using MiroZo.Server.Bankruptcy.Entities;

namespace MiroZo.Server.Bankruptcy
{
    public static class DisburedExtensions
    {
        public static bool IsIdValid(BankruptcyContext context, int id)
        {
            // Returns true when no Disbursed row has this CheckNumber. It also returns true when
            // context.Disbursed is null, because the ?. chain then yields null.
            return context.Disbursed?.Where(e => e.CheckNumber == id).FirstOrDefault() is null;
        }

        public static ICollection<Change> History(this Disbursed disbursed, BankruptcyContext context)
        {
            // KeyValue1 is compared with CheckNumber.ToString(), so check 1042 matches only the
            // text "1042"; results come newest ChangeDate first.
            return (context.Changes?
                .Where(e => e.TableName == "disbursed" 
                && e.KeyValue1 == disbursed.CheckNumber.ToString())
                .OrderByDescending(a => a.ChangeDate) ?? Enumerable.Empty<Change>()).ToList();
        }

        public static ICollection<Entities.BankruptcyCase> Cases(this Disbursed disbursed, BankruptcyContext context)
        {
            return (context.Cases?
                .Where(e => e.CaseNumber == disbursed.DisbCaseKey) 
                ?? Enumerable.Empty<Entities.BankruptcyCase>()).ToList();
        }
    }
}
