/*
 * Finds employers and reads their related cases, receipts, history and statistics from the
 * BankruptcyContext passed in. SearchFor chains If calls, each guarded by a test on whether a
 * criteria field is filled, and runs up to two queries: a full pass, then an optional looser pass.
 * History, Cases and Receipts return lists that hold one blank row when nothing matches.
 * Statistics reads a single statistics row. Nothing here saves changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Bankruptcy.Entities
{
    public static class EmployerExtensions
    {
        /// <summary>
        /// The result is picked in this order: the only match if there is exactly one; otherwise
        /// the first match by name whose Type is not "I"; otherwise, when fuzzy logic is on, the
        /// first match of a second pass that ignores the address fields. The criteria's Name is
        /// never used as a filter.
        /// </summary>
        public static Employer? SearchFor(this Employer criteria, BankruptcyContext context, bool useFuzzyLogic = false)
        {
            try
            {
                if (context.Employers == null)
                    return null;

                var result = context.Employers
                                    .If(!string.IsNullOrEmpty(criteria.Address1), q => q.Where(e => e.Address1!.Contains(criteria.Address1!) || e.Address2!.Contains(criteria.Address1!)))
                                    .If(!string.IsNullOrEmpty(criteria.Address2), q => q.Where(e => e.Address2!.Contains(criteria.Address2!)))
                                    .If(!string.IsNullOrEmpty(criteria.City), q => q.Where(e => e.City!.Contains(criteria.City!)))
                                    .If(!string.IsNullOrEmpty(criteria.State), q => q.Where(e => e.State!.Contains(criteria.State!)))
                                    .If(!string.IsNullOrEmpty(criteria.Zip), q => q.Where(e => e.Zip!.Contains(criteria.Zip!)))
                                    .If(!string.IsNullOrEmpty(criteria.Phone), q => q.Where(e => e.Phone!.Contains(criteria.Phone!)))
                                    .If(!string.IsNullOrEmpty(criteria.Email), q => q.Where(e => e.Email!.Contains(criteria.Email!)))
                                    .OrderBy(a => a.Name)
                                    .AsNoTracking()
                                    .ToList();

                // A single match is returned even when its Type is "I".
                if (result?.Count == 1)
                    return result[0];

                // ToUpper makes both "i" and "I" count as excluded. A null Type compares unequal
                // to "I", so an employer with no Type is kept.
                var activeResult = result?.Where(c => c.Type?.ToUpper() != "I");

                // The loop returns the first kept row in name order. If no row is kept, it falls
                // through to the fuzzy step.
                foreach (var c in activeResult ?? []) 
                    return c; 

                if (!useFuzzyLogic)
                    return null;

                // This pass drops both address filters and keeps the city, state, zip, phone and
                // email filters. Unlike the first pass, it does not skip employers whose Type is
                // "I".
                var fuzzyResult = context.Employers
                                         .If(!string.IsNullOrEmpty(criteria.City), q => q.Where(e => e.City!.Contains(criteria.City!)))
                                         .If(!string.IsNullOrEmpty(criteria.State), q => q.Where(e => e.State!.Contains(criteria.State!)))
                                         .If(!string.IsNullOrEmpty(criteria.Zip), q => q.Where(e => e.Zip!.Contains(criteria.Zip!)))
                                         .If(!string.IsNullOrEmpty(criteria.Phone), q => q.Where(e => e.Phone!.Contains(criteria.Phone!)))
                                         .If(!string.IsNullOrEmpty(criteria.Email), q => q.Where(e => e.Email!.Contains(criteria.Email!)))
                                         .OrderBy(a => a.Name)
                                         .AsNoTracking()
                                         .ToList();

                if (fuzzyResult?.Count == 1)
                    return fuzzyResult[0];

                // With several fuzzy matches, the first one in name order is returned.
                foreach (var i in fuzzyResult ?? []) 
                    return i;
                
                return null;
            }
            catch (Exception ex)
            {
                // Failures are rethrown with the search fields and the fuzzy flag in the message,
                // and the original exception is kept inside.
                throw new InvalidOperationException($"Failed to search for employer. Name: {criteria.Name}, Phone: {criteria.Phone}, Email: {criteria.Email}, City: {criteria.City}, State: {criteria.State}, Zip: {criteria.Zip}, FuzzyLogic: {useFuzzyLogic}", ex);
            }
        }

        /// <summary>
        /// Returns true only when no employer has the id. A null Employers set gives false.
        /// </summary>
        public static bool IsIdValid(BankruptcyContext context, string id)
        {
            var employers = context.Employers;

            if (employers == null)
                return false;

            return !employers.Any(t => t.Id == id);
        }

        /// <summary>
        /// Get the changes for an employer
        /// </summary>
        /// <param name="employer">the employer</param>
        /// <param name="context">the database context</param>
        /// <returns>a collection of the employer changes</returns>
        public static ICollection<Change> History(this Employer employer, BankruptcyContext context)
        {
            var entity = context.Changes;

            // Changes are filtered on table name "employer" with the id in KeyValue1, and the
            // newest come first.
            var models = entity?.AsNoTracking().Where(e => e.TableName == "employer" &&
                                                 e.KeyValue1 == employer.Id)
                                                 .OrderByDescending(a => a.ChangeDate)    
                                                 .ToList();

            // An empty result gets one blank Change, so callers can rely on at least one row.
            // Creditor history, by contrast, returns an empty list.
            if (models is { Count: 0 })
                models.Add(new Change());

            return models!;
        }

        /// <summary>
        /// Get the employer cases
        /// </summary>
        /// <param name="employer">the employer</param>
        /// <param name="context">the database context</param>
        /// <returns>a collection of the employer cases</returns>
        public static ICollection<BankruptcyCase> Cases(this Employer employer, BankruptcyContext context)
        {
            var entity = context.Cases;

            // A case matches if the employer appears in any of the four employer columns. Results
            // are sorted by debtor name.
            var models = entity?.AsNoTracking()
                                .Where(e => e.Employer1 == employer.Id ||
                                            e.Employer2 == employer.Id ||
                                            e.CoEmployer1 == employer.Id ||
                                            e.CoEmployer2 == employer.Id)
                                .OrderBy(a => a.DebtorName)
                                .ToList();

            if (models is { Count: 0 })
                models.Add(new BankruptcyCase());

            return models!;
        }

        /// <summary>
        /// Get the employer receipt totals
        /// </summary>
        /// <param name="employer">the employer</param>
        /// <param name="context">the database context</param>
        /// <returns>a collection of the employer receipt totals</returns>
        public static ICollection<ReceiptsTotal> Receipts(this Employer employer, BankruptcyContext context)
        {
            var entity = context.ReceiptsTotals;

            // Receipt totals come back in calendar order, sorted by year and then by month within
            // each year.
            var models = entity?.AsNoTracking()
                                .Where(e=>e.EmpId == employer.Id)
                                .OrderBy(a => a.Year)
                                .ThenBy(a => a.Month).ToList();

            if (models is { Count: 0 })
                models.Add(new ReceiptsTotal());

            return models!;
        }

        public static EmployerStatistics? Statistics(this Employer employer, BankruptcyContext context)
        {
            // Returns null when no row has this Id. Creditor statistics instead return an empty
            // object in that case.
            return context.EmployerStatistics.FirstOrDefault(e=>e.Id == employer.Id);
        }
    }
}
