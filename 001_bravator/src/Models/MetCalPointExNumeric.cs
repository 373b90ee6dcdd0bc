
/*
 * Writes one numeric point record, tagged with a table UID, to the database through a single
 * stored-procedure call. The class takes the point's data from PointExNumeric: the point UID,
 * sixty value fields (each paired with a unit UID and a format UID), and the adding facility and
 * user UIDs. It adds only nTableUID. Insert puts all of these into a SqlCommand supplied by the
 * caller, binds each placeholder in the constant EXEC text by name, and runs the command. The
 * caller owns the command and its connection. Every call rebuilds the text and the parameter list
 * from scratch, so one command can serve many records in turn.
 */
namespace bravator.Models
{
    /// <summary>
    /// The class declares no constructor, so nTableUID starts at 0 until the caller sets it, and
    /// the inherited values keep whatever the base class gives them until then.
    /// </summary>
    public class MetCalPointExNumeric: PointExNumeric, IInsertable
    {
        /// <summary>
        /// Sent as the first argument of the procedure call, ahead of the point UID, and the only
        /// value this class adds to what PointExNumeric carries. It is a non-nullable decimal, so
        /// an instance that was never assigned sends 0, not a missing value.
        /// </summary>
        public decimal nTableUID { get; set; }

        const string sql = "EXEC splt_PointExNumerics_INSERT " +
"@nTableUID,@nPointUID,@nField001,@nField001UnitUID,@nField001FormatUID,@nField002,@nField002UnitUID,@nField002FormatUID,@nField003,@nField003UnitUID,@nField003FormatUID,@nField004,@nField004UnitUID,@nField004FormatUID," +
"@nField005,@nField005UnitUID,@nField005FormatUID,@nField006,@nField006UnitUID,@nField006FormatUID,@nField007,@nField007UnitUID,@nField007FormatUID,@nField008,@nField008UnitUID,@nField008FormatUID,@nField009,@nField009UnitUID,@nField009FormatUID," +
"@nField010,@nField010UnitUID,@nField010FormatUID,@nField011,@nField011UnitUID,@nField011FormatUID,@nField012,@nField012UnitUID,@nField012FormatUID,@nField013,@nField013UnitUID,@nField013FormatUID,@nField014,@nField014UnitUID,@nField014FormatUID," +
"@nField015,@nField015UnitUID,@nField015FormatUID,@nField016,@nField016UnitUID,@nField016FormatUID,@nField017,@nField017UnitUID,@nField017FormatUID,@nField018,@nField018UnitUID,@nField018FormatUID,@nField019,@nField019UnitUID,@nField019FormatUID," +
"@nField020,@nField020UnitUID,@nField020FormatUID,@nField021,@nField021UnitUID,@nField021FormatUID,@nField022,@nField022UnitUID,@nField022FormatUID,@nField023,@nField023UnitUID,@nField023FormatUID,@nField024,@nField024UnitUID,@nField024FormatUID," +
"@nField025,@nField025UnitUID,@nField025FormatUID,@nField026,@nField026UnitUID,@nField026FormatUID,@nField027,@nField027UnitUID,@nField027FormatUID,@nField028,@nField028UnitUID,@nField028FormatUID,@nField029,@nField029UnitUID,@nField029FormatUID," +
"@nField030,@nField030UnitUID,@nField030FormatUID,@nField031,@nField031UnitUID,@nField031FormatUID,@nField032,@nField032UnitUID,@nField032FormatUID,@nField033,@nField033UnitUID,@nField033FormatUID,@nField034,@nField034UnitUID,@nField034FormatUID," +
"@nField035,@nField035UnitUID,@nField035FormatUID,@nField036,@nField036UnitUID,@nField036FormatUID,@nField037,@nField037UnitUID,@nField037FormatUID,@nField038,@nField038UnitUID,@nField038FormatUID,@nField039,@nField039UnitUID,@nField039FormatUID," +
"@nField040,@nField040UnitUID,@nField040FormatUID,@nField041,@nField041UnitUID,@nField041FormatUID,@nField042,@nField042UnitUID,@nField042FormatUID,@nField043,@nField043UnitUID,@nField043FormatUID,@nField044,@nField044UnitUID,@nField044FormatUID," +
"@nField045,@nField045UnitUID,@nField045FormatUID,@nField046,@nField046UnitUID,@nField046FormatUID,@nField047,@nField047UnitUID,@nField047FormatUID,@nField048,@nField048UnitUID,@nField048FormatUID,@nField049,@nField049UnitUID,@nField049FormatUID," +
"@nField050,@nField050UnitUID,@nField050FormatUID,@nField051,@nField051UnitUID,@nField051FormatUID,@nField052,@nField052UnitUID,@nField052FormatUID,@nField053,@nField053UnitUID,@nField053FormatUID,@nField054,@nField054UnitUID,@nField054FormatUID," +
"@nField055,@nField055UnitUID,@nField055FormatUID,@nField056,@nField056UnitUID,@nField056FormatUID,@nField057,@nField057UnitUID,@nField057FormatUID,@nField058,@nField058UnitUID,@nField058FormatUID,@nField059,@nField059UnitUID,@nField059FormatUID," +
"@nField060,@nField060UnitUID,@nField060FormatUID,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        /// <summary>
        /// Before calling, the caller must give cmd an open connection, plus any transaction it
        /// wants this write to join. It must also leave CommandType as Text, because the command
        /// text is a full EXEC statement and not a bare procedure name. Nothing is caught here, so
        /// any exception from the parameter helper or from the database reaches the caller, and a
        /// failed call leaves no partial work in this object to undo.
        /// </summary>
        public void Insert(System.Data.SqlClient.SqlCommand cmd)
        {
            // Clearing first lets one command object be reused across many records. Without it,
            // parameters left from an earlier Insert, or from any other use of cmd, would stay in
            // the collection next to the ones added below.
            cmd.Parameters.Clear();
            // Replaces whatever text the command held before. The constant is shared by every
            // instance, so only the parameter values differ from one call to the next.
            cmd.CommandText = sql;

            // Each value goes through MetCalHelper.SafeParameter instead of being added directly,
            // so that helper alone decides how a property value becomes a SqlParameter. The name
            // passed must be spelled exactly as in the sql constant, or its placeholder stays
            // unbound and the statement fails when it runs.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", nTableUID));
            // nPointUID and all the field, facility and user properties used below are not
            // declared in this class, so they come from PointExNumeric. Renaming or retyping them
            // there changes what these calls send.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", nPointUID));
            // Fields are added in triples, first the value, then the unit UID, then the format
            // UID, from 001 up to 060. For field k the name is @nField plus k padded to three
            // digits, and the unit and format names add UnitUID and FormatUID to that stem. For k
            // = 12 that gives @nField012, @nField012UnitUID and @nField012FormatUID.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField001", nField001));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField001UnitUID", nField001UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField001FormatUID", nField001FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField002", nField002));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField002UnitUID", nField002UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField002FormatUID", nField002FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField003", nField003));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField003UnitUID", nField003UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField003FormatUID", nField003FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField004", nField004));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField004UnitUID", nField004UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField004FormatUID", nField004FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField005", nField005));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField005UnitUID", nField005UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField005FormatUID", nField005FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField006", nField006));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField006UnitUID", nField006UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField006FormatUID", nField006FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField007", nField007));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField007UnitUID", nField007UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField007FormatUID", nField007FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField008", nField008));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField008UnitUID", nField008UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField008FormatUID", nField008FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField009", nField009));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField009UnitUID", nField009UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField009FormatUID", nField009FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField010", nField010));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField010UnitUID", nField010UnitUID));
            // Field 010 occupies positions 30, 31 and 32 of the call, since 3k = 30 for k = 10.
            // The same rule locates any field in the constant when comparing it with the
            // procedure's parameter list.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField010FormatUID", nField010FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField011", nField011));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField011UnitUID", nField011UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField011FormatUID", nField011FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField012", nField012));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField012UnitUID", nField012UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField012FormatUID", nField012FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField013", nField013));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField013UnitUID", nField013UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField013FormatUID", nField013FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField014", nField014));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField014UnitUID", nField014UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField014FormatUID", nField014FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField015", nField015));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField015UnitUID", nField015UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField015FormatUID", nField015FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField016", nField016));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField016UnitUID", nField016UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField016FormatUID", nField016FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField017", nField017));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField017UnitUID", nField017UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField017FormatUID", nField017FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField018", nField018));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField018UnitUID", nField018UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField018FormatUID", nField018FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField019", nField019));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField019UnitUID", nField019UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField019FormatUID", nField019FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField020", nField020));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField020UnitUID", nField020UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField020FormatUID", nField020FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField021", nField021));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField021UnitUID", nField021UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField021FormatUID", nField021FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField022", nField022));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField022UnitUID", nField022UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField022FormatUID", nField022FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField023", nField023));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField023UnitUID", nField023UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField023FormatUID", nField023FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField024", nField024));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField024UnitUID", nField024UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField024FormatUID", nField024FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField025", nField025));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField025UnitUID", nField025UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField025FormatUID", nField025FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField026", nField026));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField026UnitUID", nField026UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField026FormatUID", nField026FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField027", nField027));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField027UnitUID", nField027UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField027FormatUID", nField027FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField028", nField028));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField028UnitUID", nField028UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField028FormatUID", nField028FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField029", nField029));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField029UnitUID", nField029UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField029FormatUID", nField029FormatUID));
            // After field 030, the collection holds 2 + 30 × 3 = 92 parameters. The collection is
            // not compared with the command text before execution, so a dropped or misspelled name
            // here only shows up when the statement runs.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField030", nField030));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField030UnitUID", nField030UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField030FormatUID", nField030FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField031", nField031));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField031UnitUID", nField031UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField031FormatUID", nField031FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField032", nField032));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField032UnitUID", nField032UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField032FormatUID", nField032FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField033", nField033));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField033UnitUID", nField033UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField033FormatUID", nField033FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField034", nField034));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField034UnitUID", nField034UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField034FormatUID", nField034FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField035", nField035));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField035UnitUID", nField035UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField035FormatUID", nField035FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField036", nField036));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField036UnitUID", nField036UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField036FormatUID", nField036FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField037", nField037));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField037UnitUID", nField037UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField037FormatUID", nField037FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField038", nField038));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField038UnitUID", nField038UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField038FormatUID", nField038FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField039", nField039));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField039UnitUID", nField039UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField039FormatUID", nField039FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField040", nField040));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField040UnitUID", nField040UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField040FormatUID", nField040FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField041", nField041));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField041UnitUID", nField041UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField041FormatUID", nField041FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField042", nField042));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField042UnitUID", nField042UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField042FormatUID", nField042FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField043", nField043));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField043UnitUID", nField043UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField043FormatUID", nField043FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField044", nField044));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField044UnitUID", nField044UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField044FormatUID", nField044FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField045", nField045));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField045UnitUID", nField045UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField045FormatUID", nField045FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField046", nField046));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField046UnitUID", nField046UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField046FormatUID", nField046FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField047", nField047));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField047UnitUID", nField047UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField047FormatUID", nField047FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField048", nField048));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField048UnitUID", nField048UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField048FormatUID", nField048FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField049", nField049));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField049UnitUID", nField049UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField049FormatUID", nField049FormatUID));
            // Field 050 lands at positions 150 to 152. After this triple, 2 + 50 × 3 = 152
            // parameters have been added, which equals the position of its format argument. Add
            // order and text order run in step for every numbered field, so the count after field
            // k always equals 3k + 2.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField050", nField050));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField050UnitUID", nField050UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField050FormatUID", nField050FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField051", nField051));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField051UnitUID", nField051UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField051FormatUID", nField051FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField052", nField052));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField052UnitUID", nField052UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField052FormatUID", nField052FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField053", nField053));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField053UnitUID", nField053UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField053FormatUID", nField053FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField054", nField054));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField054UnitUID", nField054UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField054FormatUID", nField054FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField055", nField055));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField055UnitUID", nField055UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField055FormatUID", nField055FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField056", nField056));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField056UnitUID", nField056UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField056FormatUID", nField056FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField057", nField057));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField057UnitUID", nField057UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField057FormatUID", nField057FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField058", nField058));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField058UnitUID", nField058UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField058FormatUID", nField058FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField059", nField059));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField059UnitUID", nField059UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField059FormatUID", nField059FormatUID));
            // Field 060 is the last numbered field, and after its triple the collection holds 2 +
            // 60 × 3 = 182 parameters. A field 061 would need a new triple here and matching
            // placeholders in the constant placed before the four literals, so that the literals,
            // facility and user keep their positions. The procedure would also have to accept the
            // extra arguments.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField060", nField060));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField060UnitUID", nField060UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nField060FormatUID", nField060FormatUID));
            // The four literals between field 060 and this argument have no parameters, so only
            // the facility and user UIDs remain, sent at positions 187 and 188. When the
            // collection is complete it holds 184 parameters for the 188 arguments of the call.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", nAddUserUID));

            // Runs the whole EXEC in one synchronous round trip, and the affected-row count it
            // returns is ignored. The parameters stay attached to cmd afterwards, until the next
            // Insert clears them or the caller reuses the command.
            cmd.ExecuteNonQuery();
        }
    }
}
