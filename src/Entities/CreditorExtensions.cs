/*
 * Looks up a creditor and the rows tied to it through the BankruptcyContext passed in by the
 * caller. SearchFor sends the creditor's contact fields to a database procedure and keeps a result
 * only when exactly one row comes back. History, Claims and Disbursements read related tables
 * without change tracking and return the results as lists. Statistics reads the creditor's case
 * counts. No method here saves changes, and a null DbSet makes a method return null, false or an
 * empty list without querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Bankruptcy.Entities;

public static class CreditorExtensions
{
    /// <summary>
    /// Zero rows and several rows both give null, so a caller cannot tell "no match" from
    /// "ambiguous match" by the return value alone.
    /// </summary>
    public static Creditor? SearchFor(this Creditor c, BankruptcyContext context, bool attorneyOnly = false, bool includeInactive = false)
    {
        try
        {
            if (context.Creditors == null)
                return null;

            // Blank strings become nulls, so an empty field is sent to the procedure as a database
            // null. The order of entries here is the order in which the procedure receives its
            // arguments, so reordering them would shift every value into the wrong parameter. The
            // two flags go last as 1 or 0.
            var parameters = new List<object?>
            {
                string.IsNullOrEmpty(c.Phone) ? null : c.Phone,
                string.IsNullOrEmpty(c.Email) ? null : c.Email,
                string.IsNullOrEmpty(c.State) ? null : c.State,
                string.IsNullOrEmpty(c.City) ? null : c.City,
                string.IsNullOrEmpty(c.Zip) ? null : c.Zip,
                string.IsNullOrEmpty(c.Name) ? null : c.Name,
                string.IsNullOrEmpty(c.Address1) ? null : c.Address1,
                string.IsNullOrEmpty(c.Address2) ? null : c.Address2,
                attorneyOnly ? 1 : 0,
                includeInactive ? 1 : 0
            };

            // Builds one "{i}" token per parameter. With ten entries this gives "{0}" through
            // "{9}", and the command text becomes "dbo.searchForCreditor  {0}, {1}, ..., {9}".
            // FromSqlRaw turns each token into a database parameter instead of pasting the value
            // into the text.
            var placeholders = Enumerable.Range(0, parameters.Count).Select(i => $"{{{i}}}");

            var sql = string.Concat("dbo.searchForCreditor", "  ", string.Join(", ", placeholders));

            // ToList runs the procedure right here. AsNoTracking keeps the returned creditors out
            // of the context's change tracker.
            var items = context.Creditors.FromSqlRaw(sql, parameters.ToArray()).AsNoTracking().ToList();

            // For example, if two creditors share a phone and nothing else narrows the search, two
            // rows come back and the method returns null.
            return items.Count == 1 ? items[0] : null;
        }
        catch (Exception ex)
        {
            // Any failure, including a database error, is rethrown with the search fields in the
            // message, and the original exception is kept as the inner exception.
            throw new InvalidOperationException($"Failed to search for creditor. Phone: {c.Phone}, Email: {c.Email}, Name: {c.Name}, City: {c.City}, State: {c.State}, Zip: {c.Zip}", ex);
        }
    }

    /// <summary>
    /// Checks if the id is unused.  Returning true if no creditor has it.
    /// </summary>
    public static bool IsIdValid(BankruptcyContext context, string id)
    {
        // A missing Creditors set gives false, so the id is treated as not usable rather than as
        // free.
        var creditors = context.Creditors;

        if (creditors == null)
            return false;

        return !creditors.Any(t => t.Id == id);
    }

    #region table relationships

    /// <summary>
    /// Gets the changes history.
    /// </summary>
    /// <param name="creditor">The creditor.</param>
    /// <param name="context">The context.</param>
    /// <returns>ICollection&lt;Change&gt;.</returns>
    public static ICollection<Change> History(this Creditor creditor, BankruptcyContext context)
    {
        var entity = context.Changes;

        // Change rows are selected by table name "creditors" with the creditor id in KeyValue1,
        // and the newest come first. When the Changes set is null the result is an empty list.
        var models = entity?.AsNoTracking().Where(e => e.TableName == "creditors" && 
                                                       e.KeyValue1 == creditor.Id).OrderByDescending(a => a.ChangeDate).ToList();

        return models ?? new List<Change>();    
    }

    /// <summary>
    /// Gets the claims.
    /// </summary>
    /// <param name="creditor">The creditor.</param>
    /// <param name="context">The context.</param>
    /// <returns>ICollection&lt;Claim&gt;.</returns>
    public static ICollection<Claim> Claims(this Creditor creditor, BankruptcyContext context)
    {
        var entity = context.Claims;

        // A claim matches if the creditor id appears in any one of six creditor columns. Each
        // claim row is returned once even when several of its columns hold the id. Results are
        // sorted by CaseId in descending order.
        var models = entity?.Where(e => e.Creditor == creditor.Id ||
                                        e.Creditor342c == creditor.Id ||
                                        e.Creditor342e == creditor.Id ||
                                        e.Creditor342f == creditor.Id ||
                                        e.CreditorFrbp7004 == creditor.Id ||
                                        e.CreditorPetn == creditor.Id).AsNoTracking().OrderByDescending(a => a.CaseId).ToList();
        return models ?? new List<Claim>();
    }

    public static ICollection<Disbursed> Disbursements(this Creditor creditor,BankruptcyContext context )
    {
        // DateTime.Today is local midnight, so the cutoff is midnight on the same calendar day
        // five years back, and transactions dated on that day are included.
        var fiveYearsAgo = DateTime.Today.AddYears(-5);

        var entity = context.Disbursed;

        // Rows are collapsed to one summary per check number. Principal and interest are summed,
        // and the earliest transaction date is used as the check's date. Every other field of each
        // result is left at its default. The list is ordered newest first, with ties broken by
        // ascending check number.
        var models = entity?.Where(e => e.DisbCreditor == creditor.Id && e.DisbTrDate >= fiveYearsAgo).AsNoTracking().GroupBy(a => a.CheckNumber)
                                                                                                       .Select(g => new Disbursed
                                                                                                        {
                                                                                                           CheckNumber = g.Key,
                                                                                                           DisbPrinAmt = g.Sum(d => d.DisbPrinAmt),
                                                                                                           DisbIntAmt = g.Sum(d => d.DisbIntAmt),
                                                                                                           DisbTrDate = g.Min(d => d.DisbTrDate)
                                                                                                        }).OrderByDescending(a => a.DisbTrDate).ThenBy(a => a.CheckNumber).ToList();

        return models ?? new List<Disbursed>();
    }
    #endregion

    #region Statistics

    /// <summary>
    /// Gets the case counts for the creditor
    /// </summary>
    public static CreditorStatistics? Statistics(this Creditor creditor, BankruptcyContext context)
    {
        // A null set gives null, while a missing row gives an empty object whose counts are all
        // null. This lets a caller tell an unavailable table from a creditor that has no
        // statistics row.
        if (context.CreditorStatistics == null)
            return null;

        var row = context.CreditorStatistics.FirstOrDefault(statistic => statistic.Id == creditor.Id);

        return row ?? new CreditorStatistics();
    }
    #endregion
}
