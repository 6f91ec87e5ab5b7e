namespace MiroZo.Server.Data;

/// <summary>
/// One history row: a column of one table row, keyed by KeyValue1, that changed from OldValue to
/// NewValue when UserName saved it on ChangeDate.
/// </summary>
public class Change
{
    public int ChangeId { get; set; }
    public string? TableName { get; set; }
    public string? KeyValue1 { get; set; }
    public string? FieldName { get; set; }
    public string? OldValue { get; set; }
    public string? NewValue { get; set; }
    public DateTime? ChangeDate { get; set; }
    public string? UserName { get; set; }
}
