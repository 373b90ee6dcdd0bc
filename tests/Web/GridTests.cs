using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json;
using Xunit;

namespace Tests.Web
{
    // The grid screens' job: a seeded grid context (udf_GetUCIGridByContext over Context, ContextElements and
    // ContextElementLink) gives its columns and its query, and GridHelper pages, sorts, filters and counts the rows.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class GridTests
    {
        static readonly string[] Symbols = { "gtB", "gtA", "gtC" };

        // Signed in (the session's user and mode, as after LogOn), with three units of the base unit "gridtest".
        static void SignedIn(System.Action test)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/Grid/LoadData", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
                user.SetActiveFacility(1);
                context.Session["user"] = user;
                if (!Unit.GetList().Any(u => u.cBaseUnit == "gridtest"))
                    for (int i = 0; i < Symbols.Length; i++)
                        new Unit { cUnitSymbol = Symbols[i], cBaseUnit = "gridtest", nCode = 900 + i }.Insert();
                test();
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        static GridPageData Page(string filter, int start, int limit, string sort, string dir)
        {
            string sql = GridHelper.GetContextQuery("FindUnits", filter);
            return GridHelper.GetJSONResults(sql, start, limit, null, "FindUnits", null, sort, false, dir);
        }

        static string Filter(string column, string operation, string value)
        {
            return JsonConvert.SerializeObject(new[] { new DataFilter { Column = column, Operation = operation, Value = value } });
        }

        static List<string> Symbol(GridPageData page)
        {
            return page.records.Cast<Dictionary<string, object>>().Select(r => (string)r["cUnitSymbol"]).ToList();
        }

        [Fact]
        public void UnitsContextGivesItsColumnsAndAPageOfRowsFromTheTable()
        {
            SignedIn(() =>
            {
                var columns = GridHelper.GetColumns("FindUnits");
                Assert.Equal(new[] { "cUnitSymbol", "cPrefix", "cBaseUnit", "nCode", "nConversionFactor", "lActive", "UID" }, columns.Select(c => c.DataIndex));
                Assert.Equal("Symbol", columns[0].Header);
                Assert.True(columns.Single(c => c.DataIndex == "lActive").Hidden);

                // The second row of three, in the query's own order (by symbol).
                var page = Page(Filter("un.cBaseUnit", "=", "gridtest"), 1, 1, "", "ASC");
                Assert.Equal(3, page.totalCount);
                Assert.Equal(new[] { "gtB" }, Symbol(page));
                var row = (Dictionary<string, object>)page.records.Single();
                Assert.Equal(Unit.GetList().Single(u => u.cUnitSymbol == "gtB").nUnitUID, (decimal)row["UID"]);
            });
        }

        [Fact]
        public void SortFilterAndCountFollowTheTable()
        {
            SignedIn(() =>
            {
                // Sorted by a column's field name, descending; a page of two of the three.
                var page = Page(Filter("un.cBaseUnit", "=", "GRIDTEST"), 0, 2, "cUnitSymbol", "DESC");
                Assert.Equal(new[] { "gtC", "gtB" }, Symbol(page));
                Assert.Equal(3, page.totalCount);

                // A filter narrows both the rows and the count.
                page = Page(JsonConvert.SerializeObject(new[] {
                    new DataFilter { Column = "un.cBaseUnit", Operation = "=", Value = "gridtest" },
                    new DataFilter { Column = "un.cUnitSymbol", Operation = "Contains", Value = "c", Conjunction = "AND" } }), 0, 25, "", "ASC");
                Assert.Equal(new[] { "gtC" }, Symbol(page));
                Assert.Equal(1, page.totalCount);
            });
        }

        // A query without WHERE is paged in the database too, sorted by the chosen column's field.
        [Fact]
        public void QueryWithoutWhereIsSortedByTheChosenColumn()
        {
            SignedIn(() =>
            {
                string sql = "SELECT un.nUnitUID AS [UID], un.cUnitSymbol AS [Symbol] FROM Units un JOIN Units gt ON gt.nUnitUID = un.nUnitUID AND gt.cBaseUnit = 'gridtest'";
                Assert.Equal(new[] { "gtC", "gtB", "gtA" }, Symbol(GridHelper.GetJSONResults(sql, 0, 3, null, "FindUnits", null, "cUnitSymbol", false, "DESC")));
            });
        }

        // Paged without a sort field, the rows are numbered by the table's key, also where the select list doesn't name it,
        // and in the query's own order where no key is read (a derived table).
        [Fact]
        public void PageWithoutSortFieldIsNumberedByTheKeyOrInTheQuerysOrder()
        {
            SignedIn(() =>
            {
                var betweenify = typeof(GridHelper).Assembly.GetType("bravator.SqlHelper").GetMethod("Betweenify"); // SqlHelper is internal
                foreach (var sql in new[] { "SELECT * FROM Units WHERE cBaseUnit = 'gridtest'", "SELECT un.cUnitSymbol FROM (SELECT * FROM Units) un WHERE un.cBaseUnit = 'gridtest'" })
                {
                    var rows = new System.Data.DataTable();
                    new System.Data.SqlClient.SqlDataAdapter((string)betweenify.Invoke(null, new object[] { sql, 1, 2, null, "ASC" }),
                        System.Configuration.ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString).Fill(rows);
                    Assert.Equal(new[] { "gtB", "gtA" }, rows.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["cUnitSymbol"]));
                }
            });
        }

        // The find screen reads each table of a context's query by its alias, also where the query ends with the table.
        [Fact]
        public void AliasesAreReadUpToTheQuerysLastWord()
        {
            var aliases = (System.Func<string, Dictionary<string, string>>)System.Delegate.CreateDelegate(typeof(System.Func<string, Dictionary<string, string>>),
                typeof(GridHelper).Assembly.GetType("bravator.SqlHelper").GetMethod("GetAliases")); // SqlHelper is internal
            Assert.Equal("dbo.udf_LabProductivity(strReplace1)", aliases("SELECT lp.* FROM dbo.udf_LabProductivity(strReplace1) lp")["lp"]);
            Assert.Equal("Units", aliases("SELECT * FROM Units")[""]);
        }
    }
}
