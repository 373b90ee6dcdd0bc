// Stands in for the paged-list library that Utility/Linq.cs (ToPagedList) wraps queries in: one
// page of a source, with the source's total count.
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public interface IPagedList<T> : IList<T>
    {
        int PageIndex { get; }
        int PageSize { get; }
        int TotalCount { get; }
    }

    /// <summary>
    /// The rows of page pageIndex (0-based) of pageSize rows. Without a totalCount the source is
    /// counted; a query is counted and paged by its provider.
    /// </summary>
    public class PagedList<T> : List<T>, IPagedList<T>
    {
        public int PageIndex { get; private set; }
        public int PageSize { get; private set; }
        public int TotalCount { get; private set; }

        public PagedList(IQueryable<T> source, int pageIndex, int pageSize)
            : this(source, pageIndex, pageSize, source.Count()) { }

        public PagedList(IQueryable<T> source, int pageIndex, int pageSize, int totalCount)
        {
            Fill(source.Skip(pageIndex * pageSize).Take(pageSize), pageIndex, pageSize, totalCount);
        }

        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize)
            : this(source, pageIndex, pageSize, source.Count()) { }

        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize, int totalCount)
        {
            Fill(source.Skip(pageIndex * pageSize).Take(pageSize), pageIndex, pageSize, totalCount);
        }

        private void Fill(IEnumerable<T> page, int pageIndex, int pageSize, int totalCount)
        {
            AddRange(page);
            PageIndex = pageIndex;
            PageSize = pageSize;
            TotalCount = totalCount;
        }
    }
}
