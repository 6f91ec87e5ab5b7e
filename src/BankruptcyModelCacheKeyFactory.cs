using System;
using System.Runtime.CompilerServices;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace MiroZo.Server.Bankruptcy
{
    /// <summary>
    /// Gives Entity Framework a cache key so that contexts whose set of missing division columns
    /// differs get separately built models rather than one shared model.
    /// </summary>
    public class BankruptcyModelCacheKeyFactory : Microsoft.EntityFrameworkCore.Infrastructure.IModelCacheKeyFactory
    {
        public object Create(DbContext context, bool designTime)
        {
            // Other contexts get the plain key of type and design-time flag, so every instance of
            // one such type shares a single model.
            if (context is BankruptcyContext bc)
            {
                // Combine the context type with the tracked missing columns to ensure the model is updated when columns are missing.
                var missingCols = string.Join(",", bc.MissingDivisionColumns.Select(c => c.ToLowerInvariant()).OrderBy(c => c, StringComparer.Ordinal));
                // The columns are lower-cased and sorted ordinally, so "B,a" and "A,b" give the
                // same key "a,b" and casing or order never forces a rebuild.
                return (bc.GetType(), designTime, missingCols);
            }
            return (context.GetType(), designTime);
        }

        /// <summary>
        /// Overload without the design-time flag; it always builds the runtime key.
        /// </summary>
        public object Create(DbContext context)
        {
            return Create(context, false);
        }
    }
}
