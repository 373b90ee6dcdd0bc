// Stands in for System.Linq.Dynamic (the string-based Where/OrderBy/Select the controllers call on
// queries). A thin front: the work is done by the served package System.Linq.Dynamic.Core, whose
// namespace differs.
using DQ = System.Linq.Dynamic.Core.DynamicQueryableExtensions;

namespace System.Linq.Dynamic
{
    public static class DynamicQueryable
    {
        public static IQueryable<T> Where<T>(this IQueryable<T> source, string predicate, params object[] values)
        {
            return DQ.Where(source, predicate, values);
        }

        public static IQueryable Where(this IQueryable source, string predicate, params object[] values)
        {
            return DQ.Where(source, predicate, values);
        }

        public static IQueryable<T> OrderBy<T>(this IQueryable<T> source, string ordering, params object[] values)
        {
            return DQ.OrderBy(source, ordering, values);
        }

        public static IQueryable OrderBy(this IQueryable source, string ordering, params object[] values)
        {
            return DQ.OrderBy(source, ordering, values);
        }

        public static IQueryable Select(this IQueryable source, string selector, params object[] values)
        {
            return DQ.Select(source, selector, values);
        }
        public static int Count(this IQueryable source)
        {
            return DQ.Count(source);
        }

        public static IQueryable Skip(this IQueryable source, int count)
        {
            return DQ.Skip(source, count);
        }

        public static IQueryable Take(this IQueryable source, int count)
        {
            return DQ.Take(source, count);
        }
    }
}
