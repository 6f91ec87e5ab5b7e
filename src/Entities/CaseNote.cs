/*
 * Models one note row tied to a case id and claim id, and builds new notes whose sequence number
 * continues past the highest number already stored or tracked for that case and claim pair.
 */
namespace MiroZo.Server.Bankruptcy.Entities;

public class CaseNote
{
    public string? CsNtCaseId { get; set; }
    public string? CsNtClmId { get; set; }
    public int Csntseqnum { get; set; }
    public string? CsNtCode { get; set; }
    public DateTime? CsNtActnDate { get; set; }
    public string? CsNtText { get; set; }
    public string? CsNtInitial { get; set; }
    public DateTime? CsNtEntryDate { get; set; }
    public DateTime? CsNtLastUpdate { get; set; }
    public string? CsNtDispCode { get; set; }
    public DateTime? CsNtDispDate { get; set; }
    public string? CsNtSource { get; set; }
    public string? CsNtInternal { get; set; }
    public int? CsNtImageId { get; set; }
    public bool? CsNtAlwaysOnTop { get; set; }
    public int? CsNtFlagIndex { get; set; }
    public int? CsNtColorIndex { get; set; }
    public decimal? CsNtAmount { get; set; }
    public byte? CsNtCourtSequence { get; set; }
    public string? CsNtReference { get; set; }
    public string? CsNtJudge { get; set; }
    public int? CsNtParentNote { get; set; }
    public string? AssignedTo { get; set; }
    public string? AssignedBy { get; set; }
    public DateTime? DateAssigned { get; set; }
    public DateTime? DateCompleted { get; set; }
    public string? ComletedBy { get; set; }
    public string? CompletedBy { get; set; }

    /// <summary>
    /// Returns a note that is not attached and is stamped with local current time; the caller must
    /// add it to the context so that a later Create on the same context counts its number, or both
    /// notes get the same sequence.
    /// </summary>
    public static CaseNote Create(BankruptcyContext context, string caseId, string clmId, string code, string text)
{
    var c = new CaseNote
    {
        CsNtCaseId = caseId,
        CsNtClmId = clmId,
        CsNtCode = code,
        CsNtText = text,
        CsNtEntryDate = DateTime.Now
    };

    // Takes the larger of the saved maximum and the tracked maximum, each 0 when nothing matches,
    // then adds 1: saved max 3 plus an unsaved tracked note at 4 gives 5, and no notes at all
    // gives 1.
    var sequence = Math.Max(context.Notes?
        .Where(e => e.CsNtCaseId == caseId && e.CsNtClmId == clmId)
        .Max(e => (int?)e.Csntseqnum) ?? 0,
        context.ChangeTracker.Entries<CaseNote>()
        .Where(e => e.Entity.CsNtCaseId == caseId && e.Entity.CsNtClmId == clmId)
        .Max(e => (int?)e.Entity.Csntseqnum) ?? 0) + 1;

    c.Csntseqnum = sequence;

    return c;
}
}
