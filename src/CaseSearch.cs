/*
 * Carries one result row out to JSON clients, with each property pinned to a fixed camelCase key
 * by JsonPropertyName. The key therefore stays the same if a C# property is renamed or the
 * serializer's naming policy changes. Every member is nullable, and under default System.Text.Json
 * options a null is written as a JSON null rather than left out.
 */
using System.Text.Json.Serialization;

namespace MiroZo.Server.Bankruptcy;

/// <summary>
/// Represents the result row returned from the SearchCases stored procedure.
/// </summary>
public class CaseSearch
{
    /// <summary>
    /// Editing any of these key strings changes the JSON contract that consumers read.
    /// </summary>
    [JsonPropertyName("div")]
    public string? Div { get; set; }

    [JsonPropertyName("caseNumber")]
    public string? CaseNumber { get; set; }

    [JsonPropertyName("chapter")]
    public string? Chapter { get; set; }

    [JsonPropertyName("lastName")]
    public string? LastName { get; set; }

    [JsonPropertyName("debtorName")]
    public string? DebtorName { get; set; }

    [JsonPropertyName("codebtorName")]
    public string? CodebtorName { get; set; }

    [JsonPropertyName("address1")]
    public string? Address1 { get; set; }

    [JsonPropertyName("address2")]
    public string? Address2 { get; set; }

    [JsonPropertyName("city")]
    public string? City { get; set; }

    [JsonPropertyName("state")]
    public string? State { get; set; }

    [JsonPropertyName("zip")]
    public string? Zip { get; set; }

    [JsonPropertyName("status")]
    public string? Status { get; set; }

    [JsonPropertyName("pendingStatus")]
    public string? PendingStatus { get; set; }

    [JsonPropertyName("ssn")]
    public string? Ssn { get; set; }

    [JsonPropertyName("ssn2")]
    public string? Ssn2 { get; set; }

    /// <summary>
    /// The key is "ndcStatus" although the property is NDCStatus, because the attribute and not the
    /// property name decides it.
    /// </summary>
    [JsonPropertyName("ndcStatus")]
    public string? NDCStatus { get; set; }

    /// <summary>
    /// The money fields are decimal, so they serialize as JSON numbers without binary
    /// floating-point rounding.
    /// </summary>
    [JsonPropertyName("delqAmt")]
    public decimal? DelqAmt { get; set; }

    [JsonPropertyName("baseAmt")]
    public decimal? BaseAmt { get; set; }

    [JsonPropertyName("fundsAvail")]
    public decimal? FundsAvail { get; set; }

    [JsonPropertyName("totalBalDue")]
    public decimal? TotalBalDue { get; set; }

    [JsonPropertyName("totalRcpts")]
    public decimal? TotalRcpts { get; set; }
}
