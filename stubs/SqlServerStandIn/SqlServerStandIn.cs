// The stand-in for SQL Server, which these machines can't run: an in-memory SQLite database with
// the tables of a context's model and the views and procedure of the library's src/Schema. It is
// not part of the library, whose connection-string constructor keeps SQL Server; a caller hands
// it in through the options constructor.
using System.Data.Common;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Stubs;

public static class SqlServerStandIn
{
    /// <summary>
    /// An open in-memory database that lives as long as the connection. It knows getdate(), which
    /// the library's column defaults call.
    /// </summary>
    public static SqliteConnection Open()
    {
        var connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        connection.CreateFunction("getdate", () => DateTime.Now);
        return connection;
    }

    /// <summary>
    /// Options for a context on the connection; a call of a procedure of src/Schema runs its query.
    /// </summary>
    public static DbContextOptions<TContext> Options<TContext>(SqliteConnection connection) where TContext : DbContext
    {
        return new DbContextOptionsBuilder<TContext>()
            .UseSqlite(connection)
            .AddInterceptors(new ProcedureCalls(Schema(typeof(TContext).Assembly, "Procedures")))
            .Options;
    }

    /// <summary>
    /// Creates the tables of the context's model, then the views of src/Schema.
    /// </summary>
    public static void Create(DbContext context)
    {
        var script = context.Database.GenerateCreateScript();
        // SQLite allows AUTOINCREMENT only on an INTEGER key, and its index names are per database
        // where SQL Server's are per table.
        script = Regex.Replace(script, @"\w+(?= NOT NULL CONSTRAINT ""\w+"" PRIMARY KEY AUTOINCREMENT)", "INTEGER");
        script = Regex.Replace(script, @"INDEX ""(\w+)"" ON ""(\w+)""", @"INDEX ""$2_$1"" ON ""$2""");

        using var command = context.Database.GetDbConnection().CreateCommand();
        foreach (var sql in Schema(context.GetType().Assembly, "Views").Values.Prepend(script))
        {
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The SQL files of one folder of src/Schema, embedded in the library, by their names: for
    /// "Schema/Views/reporting.CreditorStatistics.sql", "reporting.CreditorStatistics".
    /// </summary>
    private static Dictionary<string, string> Schema(Assembly library, string folder)
    {
        var prefix = $"{library.GetName().Name}.Schema.{folder}.";
        return library.GetManifestResourceNames()
            .Where(name => name.StartsWith(prefix) && name.EndsWith(".sql"))
            .ToDictionary(name => name[prefix.Length..^".sql".Length], name =>
            {
                using var reader = new StreamReader(library.GetManifestResourceStream(name)!);
                return reader.ReadToEnd();
            });
    }

    /// <summary>
    /// Turns "dbo.procedure @p0, @p1, ..." into the procedure's query. The query's first line
    /// names its parameters in call order, as "-- dbo.procedure @first, @second, ...".
    /// </summary>
    private sealed class ProcedureCalls(Dictionary<string, string> procedures) : DbCommandInterceptor
    {
        public override InterceptionResult<DbDataReader> ReaderExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<DbDataReader> result)
        {
            if (procedures.TryGetValue(command.CommandText.Split(' ', 2)[0], out var query))
            {
                var names = Regex.Matches(query.Split('\n', 2)[0], @"@\w+");
                for (var i = 0; i < names.Count; i++)
                {
                    command.Parameters[i].ParameterName = names[i].Value;
                }

                command.CommandText = query;
            }

            return result;
        }
    }
}
