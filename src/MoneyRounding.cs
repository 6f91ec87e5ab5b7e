/*
 * Cuts a decimal to two places by rounding toward zero.
 */
using System;

namespace MiroZo.Server.Bankruptcy
{
    public static class MoneyRounding
    {
        //https://learn.microsoft.com/en-us/dotnet/api/system.math.round?view=net-7.0
        public static decimal Decimal2(decimal value)
        {
            // ToZero truncates rather than only breaking ties: 12.349 gives 12.34, and -12.349
            // gives -12.34.
            return Math.Round(value, 2, MidpointRounding.ToZero);
        }
    }
}
