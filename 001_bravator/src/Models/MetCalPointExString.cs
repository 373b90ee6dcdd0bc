/*
 * Writes one row of up to sixty string fields for a point through a stored procedure, using a
 * caller-supplied SqlCommand. The class adds a table identifier to the fields of PointExString and
 * fills the command from both. Insert clears and reloads the command's parameters on every call,
 * so one command object can be reused across many rows. The caller must supply a command whose
 * connection is open, and any transaction, before calling Insert. Running it executes the
 * procedure at once and returns nothing.
 */
namespace bravator.Models
{
    /// <summary>
    /// Implementing IInsertable lets a caller hold this and other insertable records by that
    /// interface and call Insert on each with the same command.
    /// </summary>
    public class MetCalPointExString : PointExString, IInsertable
    {
        /// <summary>
        /// The procedure receives sixty-eight arguments in the order written: position 1 is the
        /// table id, 2 the point id, 3 to 62 the sixty string fields, 63 to 66 the fixed literals
        /// -1, 0, 0, -1, and 67 to 68 the facility and user ids. The literals are the same on every
        /// insert, and the sixty-four placeholders must each match a parameter added in Insert.
        /// </summary>
        const string sql = @"EXEC splt_PointExStrings_INSERT @nTableUID,@nPointUID,@cField001,@cField002,@cField003,@cField004,@cField005,@cField006,@cField007,@cField008,@cField009,@cField010,@cField011,@cField012,@cField013,@cField014,@cField015,@cField016,@cField017,@cField018,@cField019,@cField020,@cField021,@cField022,@cField023,@cField024,@cField025,@cField026,@cField027,@cField028,@cField029,@cField030,@cField031,@cField032,@cField033,@cField034,@cField035,@cField036,@cField037,@cField038,@cField039,@cField040,@cField041,@cField042,@cField043,@cField044,@cField045,@cField046,@cField047,@cField048,@cField049,@cField050,@cField051,@cField052,@cField053,@cField054,@cField055,@cField056,@cField057,@cField058,@cField059,@cField060,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        public decimal nTableUID { get; set; }

        /// <summary>
        /// Loads sixty-four parameters and runs the procedure; the shared SqlCommand keeps its
        /// connection and transaction, and only its text and parameters are replaced.
        /// </summary>
        public void Insert(System.Data.SqlClient.SqlCommand cmd)
        { 
            // Without this, parameters from a previous call on the same command would remain
            // alongside the new ones, giving duplicate names when the command is reused for a
            // second row.
            cmd.Parameters.Clear();
            cmd.CommandText = sql;
            // Each placeholder in the SQL text is bound by name, so the order of these Add calls
            // does not affect which value lands in which argument.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", nTableUID));
            // nPointUID, the cField properties and the two audit ids are not declared in this
            // class; they are reached through PointExString.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", nPointUID));
            // All sixty field parameters go through MetCalHelper.SafeParameter in the same way,
            // whatever each field holds.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField001", cField001));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField002", cField002));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField003", cField003));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField004", cField004));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField005", cField005));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField006", cField006));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField007", cField007));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField008", cField008));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField009", cField009));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField010", cField010));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField011", cField011));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField012", cField012));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField013", cField013));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField014", cField014));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField015", cField015));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField016", cField016));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField017", cField017));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField018", cField018));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField019", cField019));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField020", cField020));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField021", cField021));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField022", cField022));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField023", cField023));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField024", cField024));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField025", cField025));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField026", cField026));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField027", cField027));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField028", cField028));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField029", cField029));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField030", cField030));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField031", cField031));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField032", cField032));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField033", cField033));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField034", cField034));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField035", cField035));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField036", cField036));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField037", cField037));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField038", cField038));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField039", cField039));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField040", cField040));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField041", cField041));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField042", cField042));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField043", cField043));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField044", cField044));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField045", cField045));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField046", cField046));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField047", cField047));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField048", cField048));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField049", cField049));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField050", cField050));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField051", cField051));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField052", cField052));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField053", cField053));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField054", cField054));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField055", cField055));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField056", cField056));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField057", cField057));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField058", cField058));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField059", cField059));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cField060", cField060));
            // Facility and user ids fill the last two procedure arguments, after the four fixed
            // literals.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", nAddUserUID));
            // Runs the insert immediately; any error from the database surfaces here as an
            // exception to the caller.
            cmd.ExecuteNonQuery();
        }
    }
}
