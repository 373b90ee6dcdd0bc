/*
 * Writes one row of logical flags, keyed by a point, to SQL Server by running
 * splt_PointExLogicals_INSERT on a command the caller supplies. The object holds the values in
 * members it inherits from PointExLogical, plus its own nTableUID. Insert resets the command,
 * binds each value as a named parameter and executes once. The caller owns the command, its
 * connection and any transaction, and must set every value before calling Insert, since Insert
 * sends whatever the properties hold at that moment.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    /// <summary>
    /// This class adds only the table key and the insert logic. The sixty flags, the point key and
    /// the two add-UIDs are inherited, so adding a flag needs a base property, a slot in the text
    /// and an Add line.
    /// </summary>
    public class MetCalPointExLogical : PointExLogical, IInsertable
    {
        /// <summary>
        /// EXEC passes arguments by position, so the order of names here must match the procedure's
        /// parameter list; the order of the Add calls does not matter. 64 placeholders plus the
        /// literals -1,0,0,-1 make 68 arguments, and inserting or removing an item shifts every
        /// later argument.
        /// </summary>
        const string sql = "EXEC splt_PointExLogicals_INSERT @nTableUID,@nPointUID,@lField001,@lField002,@lField003,@lField004,@lField005,@lField006,@lField007,@lField008,@lField009,@lField010,@lField011,@lField012,@lField013,@lField014,@lField015,@lField016,@lField017,@lField018,@lField019,@lField020,@lField021,@lField022,@lField023,@lField024,@lField025,@lField026,@lField027,@lField028,@lField029,@lField030,@lField031,@lField032,@lField033,@lField034,@lField035,@lField036,@lField037,@lField038,@lField039,@lField040,@lField041,@lField042,@lField043,@lField044,@lField045,@lField046,@lField047,@lField048,@lField049,@lField050,@lField051,@lField052,@lField053,@lField054,@lField055,@lField056,@lField057,@lField058,@lField059,@lField060,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        /// <summary>
        /// Sent as the first argument and stays 0 unless the caller sets it before Insert.
        /// </summary>
        public decimal nTableUID { get; set; }

        /// <summary>
        /// The row count from ExecuteNonQuery is discarded, and any SqlException from the procedure
        /// reaches the caller, since nothing here catches it.
        /// </summary>
        public void Insert(SqlCommand cmd)
        {
            // SqlCommand keeps its parameters between executions, so a command reused for several
            // objects would otherwise still hold the previous object's parameters.
            cmd.Parameters.Clear();
            // CommandType is not set here, so the command must be at its default text type for
            // this EXEC batch to run.
            cmd.CommandText = sql;
            // SqlClient binds by name, so each placeholder in the text needs a matching Add; a
            // placeholder with no parameter makes SQL Server reject the batch as an undeclared
            // variable.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", nTableUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", nPointUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField001", lField001));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField002", lField002));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField003", lField003));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField004", lField004));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField005", lField005));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField006", lField006));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField007", lField007));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField008", lField008));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField009", lField009));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField010", lField010));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField011", lField011));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField012", lField012));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField013", lField013));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField014", lField014));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField015", lField015));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField016", lField016));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField017", lField017));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField018", lField018));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField019", lField019));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField020", lField020));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField021", lField021));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField022", lField022));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField023", lField023));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField024", lField024));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField025", lField025));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField026", lField026));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField027", lField027));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField028", lField028));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField029", lField029));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField030", lField030));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField031", lField031));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField032", lField032));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField033", lField033));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField034", lField034));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField035", lField035));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField036", lField036));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField037", lField037));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField038", lField038));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField039", lField039));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField040", lField040));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField041", lField041));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField042", lField042));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField043", lField043));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField044", lField044));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField045", lField045));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField046", lField046));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField047", lField047));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField048", lField048));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField049", lField049));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField050", lField050));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField051", lField051));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField052", lField052));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField053", lField053));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField054", lField054));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField055", lField055));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField056", lField056));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField057", lField057));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField058", lField058));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField059", lField059));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lField060", lField060));
            // These two follow the four literals in the text, but as named parameters their place
            // among the Add calls does not matter.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", nAddUserUID));

            // Requires cmd.Connection to be assigned and open; changing properties after this
            // point has no effect on the stored row.
            cmd.ExecuteNonQuery();
        }
    }
}
