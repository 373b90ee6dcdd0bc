/*
 * Writes a PointStatistic record through splt_PointStatistics_INSERT. The record is linked to its
 * point by nPointUID and uses the preassigned nTableUID as its identifier. The caller owns the
 * SqlCommand and its open connection. Insert clears and refills the parameters, so one command can
 * serve a whole batch.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    public class MetCalPointStatistic : PointStatistic, IInsertable
    {
        /// <summary>
        /// Arguments are positional. Unit and format identifier pairs come first, then the measured
        /// values, sample counts, chi-squared and the two flags. The literals -1,0,0,-1 come next,
        /// then the adding facility and user. Adding a column means editing this text and the
        /// parameter list together, in the procedure's order.
        /// </summary>
        const string sql = "EXEC splt_PointStatistics_INSERT @nTableUID,@nPointUID,@nMinimumUUTUnitUID,@nMinimumUUTFormatUID,@nMaximumUUTUnitUID,@nMaximumUUTFormatUID,@nMinimumReferenceUnitUID,@nMinimumReferenceFormatUID,@nMaximumReferenceUnitUID,@nMaximumReferenceFormatUID,@nUUTStandardDeviationUnitUID,@nUUTStandardDeviationFormatUID,@nUUTRawStandardDeviationUnitUID,@nUUTRawStandardDeviationFormatUID,@nReferenceStandardDeviationUnitUID,@nReferenceStandardDeviationFormatUID,@nReference2StandardDeviationUnitUID,@nReference2StandardDeviationFormatUID,@nReferenceRawStandardDeviationUnitUID,@nReferenceRawStandardDeviationFormatUID,@nReferenceRaw2StandardDeviationUnitUID,@nReferenceRaw2StandardDeviationFormatUID,@nSampleRateUnitUID,@nSampleRateFormatUID,@nMinimumUUT,@nMaximumUUT,@nMinimumReference,@nMaximumReference,@nUUTStandardDeviation,@nUUTRawStandardDeviation,@nReferenceStandardDeviation,@nReference2StandardDeviation,@nReferenceRawStandardDeviation,@nReferenceRaw2StandardDeviation,@nNumberOfSamplesReference,@nNumberOfSamplesUUT,@nNumberOfSamplesDiscarded,@nSampleRate,@nChiSquared,@lNoisy,@lReliable,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        public decimal nTableUID { get; set; }

        public void Insert(SqlCommand cmd)
        {
            // Clearing keeps parameters left over from a previous insert on the same command from
            // clashing with these names.
            cmd.Parameters.Clear();
            cmd.CommandText = sql;
            // Every value passes through SafeParameter, so a null property reaches the procedure
            // as SQL NULL instead of leaving the parameter unsupplied.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", this.nTableUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", this.nPointUID));
            // Each measured quantity has its own unit and format identifier pair, added here in
            // the same order as in the statement text, so the two lists can be checked against
            // each other line by line.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumUUTUnitUID", this.nMinimumUUTUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumUUTFormatUID", this.nMinimumUUTFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumUUTUnitUID", this.nMaximumUUTUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumUUTFormatUID", this.nMaximumUUTFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumReferenceUnitUID", this.nMinimumReferenceUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumReferenceFormatUID", this.nMinimumReferenceFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumReferenceUnitUID", this.nMaximumReferenceUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumReferenceFormatUID", this.nMaximumReferenceFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTStandardDeviationUnitUID", this.nUUTStandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTStandardDeviationFormatUID", this.nUUTStandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRawStandardDeviationUnitUID", this.nUUTRawStandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRawStandardDeviationFormatUID", this.nUUTRawStandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceStandardDeviationUnitUID", this.nReferenceStandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceStandardDeviationFormatUID", this.nReferenceStandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReference2StandardDeviationUnitUID", this.nReference2StandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReference2StandardDeviationFormatUID", this.nReference2StandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRawStandardDeviationUnitUID", this.nReferenceRawStandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRawStandardDeviationFormatUID", this.nReferenceRawStandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRaw2StandardDeviationUnitUID", this.nReferenceRaw2StandardDeviationUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRaw2StandardDeviationFormatUID", this.nReferenceRaw2StandardDeviationFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSampleRateUnitUID", this.nSampleRateUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSampleRateFormatUID", this.nSampleRateFormatUID));
            // Parameters bind by name, so the order of these Add calls does not matter to the
            // server. The order of names in the statement text is what must match the procedure.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumUUT", this.nMinimumUUT));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumUUT", this.nMaximumUUT));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMinimumReference", this.nMinimumReference));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nMaximumReference", this.nMaximumReference));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTStandardDeviation", this.nUUTStandardDeviation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRawStandardDeviation", this.nUUTRawStandardDeviation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceStandardDeviation", this.nReferenceStandardDeviation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReference2StandardDeviation", this.nReference2StandardDeviation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRawStandardDeviation", this.nReferenceRawStandardDeviation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceRaw2StandardDeviation", this.nReferenceRaw2StandardDeviation));
            // The three sample counts are passed separately from the sample rate, which has its
            // own unit and format pair above.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nNumberOfSamplesReference", this.nNumberOfSamplesReference));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nNumberOfSamplesUUT", this.nNumberOfSamplesUUT));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nNumberOfSamplesDiscarded", this.nNumberOfSamplesDiscarded));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSampleRate", this.nSampleRate));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nChiSquared", this.nChiSquared));
            // lNoisy and lReliable are the last named values before the fixed literals in the
            // statement.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lNoisy", this.lNoisy));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lReliable", this.lReliable));
            // The adding facility and user fill the two named slots after the literals, at the end
            // of the statement.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", this.nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", this.nAddUserUID));
            // The affected-row count is ignored, and any SQL error surfaces to the caller as a
            // SqlException.
            cmd.ExecuteNonQuery();
        }
    }
}
