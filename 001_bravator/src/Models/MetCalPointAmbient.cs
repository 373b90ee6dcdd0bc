/*
 * Writes a PointAmbient record through splt_PointAmbients_INSERT. It uses the identifier already
 * held in nTableUID and links the record to its point through nPointUID.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    public class MetCalPointAmbient : PointAmbient, IInsertable
    {
        /// <summary>
        /// Arguments are positional. The literals -1,0,0,-1 sit between the measured values and the
        /// adding facility and user, so a new parameter must be placed to match the procedure's
        /// order.
        /// </summary>
        const string sql = "EXEC splt_PointAmbients_INSERT @nTableUID,@nPointUID,@nAmbientPressureUnitUID,@nAmbientPressureFormatUID,@nAmbientTemperatureUnitUID,@nAmbientTemperatureFormatUID,@nAmbientHumidityUnitUID,@nAmbientHumidityFormatUID,@nAmbientPressure,@nAmbientTemperature,@nAmbientHumidity,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        public decimal nTableUID { get; set; }

        public void Insert(SqlCommand cmd)
        {
            // Clearing first lets one command be reused across many inserts, such as a list
            // returned by MetCalDeserializer.
            cmd.Parameters.Clear();
            cmd.CommandText = sql;
            // SafeParameter sends any null property as SQL NULL.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", this.nTableUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", this.nPointUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientPressureUnitUID", this.nAmbientPressureUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientPressureFormatUID", this.nAmbientPressureFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientTemperatureUnitUID", this.nAmbientTemperatureUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientTemperatureFormatUID", this.nAmbientTemperatureFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientHumidityUnitUID", this.nAmbientHumidityUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientHumidityFormatUID", this.nAmbientHumidityFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientPressure", this.nAmbientPressure));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientTemperature", this.nAmbientTemperature));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAmbientHumidity", this.nAmbientHumidity));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", this.nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", this.nAddUserUID));
            // Nothing is returned because the caller already knows nTableUID; SQL errors surface
            // as SqlException.
            cmd.ExecuteNonQuery();
        }
    }
}
