using Microsoft.Data.Sqlite;
using Stubs;

namespace MiroZo.Server.Bankruptcy.Tests;

/// <summary>
/// A fresh database on the SQL Server stand-in, with the contexts a caller would open on it.
/// </summary>
public sealed class StandInDatabase : IDisposable
{
    public SqliteConnection Connection { get; } = SqlServerStandIn.Open();

    public StandInDatabase()
    {
        using var context = NewContext();
        SqlServerStandIn.Create(context);
    }

    public BankruptcyContext NewContext() => new(SqlServerStandIn.Options<BankruptcyContext>(Connection), null!);

    /// <summary>
    /// Saves the rows through a context of their own, as another user of the database would.
    /// </summary>
    public void Seed(params object[] rows)
    {
        using var context = NewContext();
        context.AddRange(rows);
        context.SaveChanges();
    }

    public void Dispose() => Connection.Dispose();
}
