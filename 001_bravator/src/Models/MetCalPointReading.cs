/*
 * Holds one reading as plain properties and writes it through splt_PointReadings_INSERT, sending
 * nTableUID as @ID.
 */
using System;

namespace bravator.Models
{
    public class MetCalPointReading : IInsertable
    {
        /// <summary>
        /// Arguments are positional, and the literals -1, 0, 0, -1 fill fixed slots before the
        /// adding facility and user.
        /// </summary>
        const string sql = "EXEC splt_PointReadings_INSERT @ID, @uid, @nAssetUID, @nReadingUnitUID, @nReadingFormatUID, @tReadingDateTime, @nReadingOrdinal, @nReading, @cReadingUnit, @cReadingLabel, @cReadingType, -1, 0, 0, -1, @nAddFacilityUID, @nAddUserUID";

        public decimal nTableUID { get; set; }
        public long z { get; set; }
        public long a { get; set; }
        public long b { get; set; }
        public long c { get; set; }
        public DateTime d { get; set; }
        public int e { get; set; }
        public double f { get; set; }
        public string g { get; set; }
        public string h { get; set; }
        public string i { get; set; }

        /// <summary>
        /// The class has no base type, so it declares the facility and user identifiers itself.
        /// </summary>
        public long nAddFacilityUID { get; set; }
        public long nAddUserUID { get; set; }
         
        public void Insert(System.Data.SqlClient.SqlCommand cmd)
        {
            // Clearing first lets the same command insert a whole batch of readings, one after
            // another.
            cmd.Parameters.Clear();
            cmd.CommandText = sql;
            // AddWithValue is used directly here. Value-type properties always carry a value, so
            // only the three string properties g, h and i need mapping from null to DBNull.Value.
            cmd.Parameters.AddWithValue("@ID", nTableUID);
            cmd.Parameters.AddWithValue("@uid", z);
            cmd.Parameters.AddWithValue("@nAssetUID", a);
            cmd.Parameters.AddWithValue("@nReadingUnitUID", b);
            cmd.Parameters.AddWithValue("@nReadingFormatUID", c);
            cmd.Parameters.AddWithValue("@tReadingDateTime", d);
            cmd.Parameters.AddWithValue("@nReadingOrdinal", e);
            cmd.Parameters.AddWithValue("@nReading", f);
            cmd.Parameters.AddWithValue("@cReadingUnit", (object)g ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@cReadingLabel", (object)h ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@cReadingType", (object)i ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@nAddFacilityUID", nAddFacilityUID);
            cmd.Parameters.AddWithValue("@nAddUserUID", nAddUserUID);

                // The affected-row count is ignored and nothing is returned.
                cmd.ExecuteNonQuery();
        }
    }
}
