using System.Collections;

namespace bravator.Json
{
    /// <summary>
    /// A reply the client reads by its success key.
    /// </summary>
    public class AjaxData<T>
    {
        public T success { get; set; }

        public AjaxData(T success)
        {
            this.success = success;
        }
    }

    /// <summary>
    /// The success key with the reply's payload in data (the new record's key, or a page of rows).
    /// </summary>
    public class AjaxData<T, TData> : AjaxData<T>
    {
        public TData data { get; set; }

        public AjaxData(T success, TData data) : base(success)
        {
            this.data = data;
        }
    }

    /// <summary>
    /// A single value under the data key.
    /// </summary>
    public class Data<T>
    {
        public T data { get; set; }

        public Data(T data)
        {
            this.data = data;
        }
    }

    /// <summary>
    /// The rows of a client store, under the data key.
    /// </summary>
    public class JsonDatum<T> : Data<T>
    {
        public JsonDatum(T data) : base(data)
        {
        }
    }

    /// <summary>
    /// A page of rows for a paging store: total is the count of all rows, data holds the page.
    /// </summary>
    public class PaginatedResult<TTotal, TData>
    {
        public TTotal total { get; set; }
        public TData data { get; set; }

        public PaginatedResult(TTotal total, TData data)
        {
            this.total = total;
            this.data = data;
        }
    }

    /// <summary>
    /// All rows at once, so the total is their count.
    /// </summary>
    public class PaginatedResult<TData> : PaginatedResult<int, TData> where TData : ICollection
    {
        public PaginatedResult(TData data) : base(data.Count, data)
        {
        }
    }

    public class Pair<TFirst, TSecond>
    {
        public TFirst First { get; set; }
        public TSecond Second { get; set; }

        public Pair(TFirst first, TSecond second)
        {
            First = first;
            Second = second;
        }
    }

    /// <summary>
    /// Grid settings passed as RenderGrid's config, read there by property name.
    /// </summary>
    public class SelectParams
    {
        public int PageSize { get; set; }
        public bool LocalPaging { get; set; }

        public SelectParams(int pageSize, bool localPaging)
        {
            PageSize = pageSize;
            LocalPaging = localPaging;
        }
    }
}
