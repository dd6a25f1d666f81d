using System.Collections.Generic;

namespace BloggerApp.Core
{
    public enum FilterOps
    {
        eq
    }

    public enum OrderOps
    {
        asc
    }

    /// <summary>
    /// One condition of a list query: the field, the value it is compared with, the comparison and
    /// the sort order on that field.
    /// </summary>
    public class FilterOperators
    {
        public FilterOperators(string field, string value, FilterOps filterOp, OrderOps orderOp)
        {
            Field = field;
            Value = value;
            FilterOp = filterOp;
            OrderOp = orderOp;
        }

        public string Field { get; set; }
        public string Value { get; set; }
        public FilterOps FilterOp { get; set; }
        public OrderOps OrderOp { get; set; }
    }

    /// <summary>
    /// The filters of a list query with its two paging arguments.
    /// </summary>
    public class ListQueryObject
    {
        public ListQueryObject(List<FilterOperators> filters, int pageSize, int pageNumber)
        {
            Filters = filters;
            PageSize = pageSize;
            PageNumber = pageNumber;
        }

        public List<FilterOperators> Filters { get; set; }
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
    }
}
