using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Bankruptcy;

/// <summary>
/// Finds the cash input lines belonging to a journal by splitting its Id.
/// </summary>
public static class CashJournalExtensions
{
    /// <summary>
    /// Retrieves related CashInput transactions based on the YearMonth and Count extracted from the CashJournal Id.
    /// </summary>
    public static ICollection<CashInput>? Entries(this CashJournal journal, BankruptcyContext context)
    {
        // A null or empty Id gives null, not an empty list, so callers must handle both.
        if (string.IsNullOrEmpty(journal.Id)) return null;
        
        // Ensure the ID is long enough to be split into YearMonth (6 chars) and Count
        if (journal.Id.Length < 7)
        {
            // If the length is insufficient, it cannot be a valid CashJournal Id for this operation.
            throw new ArgumentException($"CashJournal.Id must be at least 7 characters long. Current length: {journal.Id.Length}", nameof(journal.Id));
        }

        // With the Id "20240312", year-month is "202403" and count is "12".
        var yearMonth = journal.Id.Substring(0, 6);
        // Everything after the sixth character is taken, however long.
        var count = journal.Id.Substring(6);
        
        // Null if the context has no CashInputs set; results are untracked, so changes to them are
        // never saved.
        return context.CashInputs?
            .Where(o => o.JournalYearMonth == yearMonth && o.JournalCount == count)
            .OrderBy(o => o.LineNum)
            .AsNoTracking()
            .ToList();
    }
}
