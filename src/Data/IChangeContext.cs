using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace MiroZo.Server.Data;

/// <summary>
/// A context whose edits are written to the change history: ChangeHelper reads the tracked
/// entities and adds the history rows to Changes.
/// </summary>
public interface IChangeContext
{
    DbSet<Change> Changes { get; set; }

    ChangeTracker ChangeTracker { get; }
}
