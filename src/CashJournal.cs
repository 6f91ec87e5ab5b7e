using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MiroZo.Server.Bankruptcy;

public partial class CashJournal
{
    /// <summary>
    /// For a journal Id of nine characters, Entries compares the first six with JournalYearMonth
    /// and the last three with JournalCount. An Id under seven characters makes it throw
    /// ArgumentException, and a null or empty Id makes it return null.
    /// </summary>
    public string Status { get; set; } = "";

    public string? Id { get; set; }

    public string? UserId { get; set; }

    public DateTime? Posted { get; set; }

    public decimal? Total { get; set; }

    public string? BatchId { get; set; }

    public string? Source { get; set; }
}
