using System.Globalization;
using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Data;

/// <summary>
/// Builds the history rows for the pending edits of a context. It must run before the save, while
/// the tracker still holds the original values.
/// </summary>
public class ChangeHelper
{
    private readonly IChangeContext _context;

    public ChangeHelper(IChangeContext context)
    {
        _context = context;
    }

    /// <summary>
    /// Adds one Change per changed property of every modified entity; added and deleted rows and the
    /// history rows themselves are not recorded.
    /// </summary>
    public void AddChangeEntries(string userName)
    {
        var now = DateTime.Now;
        var changes = new List<Change>();

        foreach (var entry in _context.ChangeTracker.Entries().Where(e => e.State == EntityState.Modified && e.Entity is not Change))
        {
            var key = entry.Metadata.FindPrimaryKey()?.Properties[0];

            foreach (var property in entry.Properties.Where(p => p.IsModified && !Equals(p.OriginalValue, p.CurrentValue)))
            {
                changes.Add(new Change
                {
                    TableName = entry.Metadata.GetTableName(),
                    KeyValue1 = key is null ? null : Text(entry.Property(key.Name).CurrentValue),
                    FieldName = property.Metadata.GetColumnName(),
                    OldValue = Text(property.OriginalValue),
                    NewValue = Text(property.CurrentValue),
                    ChangeDate = now,
                    UserName = userName
                });
            }
        }

        _context.Changes.AddRange(changes);
    }

    private static string? Text(object? value) => value is null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
}
