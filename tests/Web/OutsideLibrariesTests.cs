using System.Linq;
using System.Linq.Dynamic;
using bravator.Utility;
using Xunit;

namespace Tests.Web
{
    public class OutsideLibrariesTests
    {
        public class Row { public string cName { get; set; } }

        // A list screen's ListData: the filter column's Contains and the sort text go through
        // dynamic LINQ (System.Linq.Dynamic.Core), then Paginate takes the page from the count.
        [Fact]
        public void ListFilterAndSortTextRunThroughDynamicLinqThenPaginate()
        {
            var rows = new[] { "Volt meter", "Scale", "Ohm meter", "Volt source" }.Select(n => new Row { cName = n }).AsQueryable();

            var query = rows.Where("cName.Contains( @0 )", "meter").OrderBy("cName DESC");

            Assert.Equal(2, query.Count());
            Assert.Equal(new[] { "Ohm meter" }, query.Paginate(1, 1).Select(r => r.cName).ToArray());
        }
    }
}
