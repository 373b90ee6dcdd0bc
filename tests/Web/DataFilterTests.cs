/*
 * Checks that DataFilter.FilterSQL puts the conditions of a JSON filter array, in parentheses and
 * joined by AND, at the front of the WHERE clause of a given SELECT, ahead of its own predicate.
 */
using System;
using bravator.Helpers;
using Xunit;

namespace Tests.Web
{
    // GridHelper.GetContextQuery adds the client's filter JSON to a context's SQL through DataFilter.FilterSQL.
    public class DataFilterTests
    {
        const string Sql = "SELECT cID, nFacilityUID FROM Assets WHERE lDeleted = 0 ORDER BY cID";

        [Fact]
        public void FilterGoesFirstIntoTheWhereClauseWithGroupsAndQuotesEscaped()
        {
            // "contains" becomes LIKE '%…%' with the quote doubled. Quoted false leaves 5 bare. A
            // Group is put in parentheses, and its second condition joins with the OR it names.
            var json = "[{\"Column\":\"cID\",\"Operation\":\"contains\",\"Value\":\"O'Brien\"},"
                + "{\"Group\":[{\"Column\":\"nFacilityUID\",\"Operation\":\"=\",\"Value\":\"5\",\"Quoted\":false},"
                + "{\"Column\":\"nDepartmentUID\",\"Operation\":\"=\",\"Conjunction\":\"OR\",\"Value\":\"5\",\"Quoted\":false}]}]";

            Assert.Equal("SELECT cID, nFacilityUID FROM Assets WHERE (cID LIKE '%O''Brien%' AND (nFacilityUID = 5 OR nDepartmentUID = 5)) AND lDeleted = 0 ORDER BY cID",
                DataFilter.FilterSQL(Sql, json));
        }

        [Fact]
        public void ColumnOrOperationCarryingSqlIsRefusedOrReplaced()
        {
            // A column that is not a plain name throws ArgumentException.
            Assert.Throws<ArgumentException>(() => DataFilter.FilterSQL(Sql, "[{\"Column\":\"1=1; DROP TABLE Assets; --\",\"Value\":\"x\"}]"));
            // An operation that is not recognised falls back to "=".
            Assert.Equal("SELECT cID, nFacilityUID FROM Assets WHERE (cID = 'x') AND lDeleted = 0 ORDER BY cID",
                DataFilter.FilterSQL(Sql, "[{\"Column\":\"cID\",\"Operation\":\"= 'x' OR 1=1 --\",\"Value\":\"x\"}]"));
        }
    }
}
