/*
 * Defines the data passed into and returned from cash posting. A request names a journal, an
 * optional posting date, two flags and the user. A result carries success, error, abort and
 * journal-status flags, posted and failed counts, and one entry per line with its case numbers,
 * amount, fee and error.
 */
using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using MiroZo.Server.Bankruptcy;
using MiroZo.Server.Data;

namespace MiroZo.Server.Bankruptcy.Posting;

public sealed class CashPostingRequest
{
    public string JournalId { get; set; } = "";
    public DateTime? PostingDate { get; set; }
    public bool PostWithError { get; set; }
    public bool Confirmed { get; set; }
    public string UserName { get; set; } = "";
}

public sealed class CashPostingResult
{
    public bool Success { get; set; }
    public string? Error { get; set; }
    public string JournalId { get; set; } = "";
    /// <summary>
    /// Starts as an empty list, so it is never null.
    /// </summary>
    public List<CashPostingLineResult> Lines { get; set; } = new();
    public bool JournalStatusPosted { get; set; }
    public bool Aborted { get; set; }
    public int PostedCount { get; set; }
    public int FailedCount { get; set; }
}

public sealed class CashPostingLineResult
{
    public int LineNumber { get; set; }
    public string? OriginalCaseNumber { get; set; }
    public string? CaseNumber { get; set; }
    public decimal Amount { get; set; }
    public bool Posted { get; set; }
    public string? Error { get; set; }
    public decimal FeeTaken { get; set; }
}
