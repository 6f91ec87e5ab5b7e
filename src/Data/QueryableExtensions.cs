namespace MiroZo.Server.Data;

public static class QueryableExtensions
{
    /// <summary>
    /// Applies the filter only when the condition holds, so optional criteria can be chained.
    /// </summary>
    public static IQueryable<T> If<T>(this IQueryable<T> query, bool condition, Func<IQueryable<T>, IQueryable<T>> filter)
    {
        return condition ? filter(query) : query;
    }
}
