/*
 * Adds insert behaviour to Point so that points can be written through the splt_Points_INSERT
 * stored procedure. The caller supplies a SqlCommand with an open connection. The class sets the
 * command text, adds one parameter per property, runs the command and returns the identifier
 * already held in nTableUID.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    public class MetCalPoint : Point, IInsertable
    {
        /// <summary>
        /// The procedure takes its arguments by position, so the order in this text must match its
        /// parameter list. The literals -1,0,0,-1 and the trailing NULL fill fixed positions
        /// between and after the named values, so a new column must be placed among them
        /// accordingly.
        /// </summary>
        const string sql = "EXEC splt_Points_INSERT @UID, @nCallSheetResultUID,@nUUTUnitUID,@nUUTFormatUID,@nReferenceUnitUID,@nReferenceFormatUID,@nCardinalPointUnitUID,@nCardinalPointFormatUID,@nCorrectionUnitUID,@nCorrectionFormatUID,@nUUTRangeUnitUID,@nUUTRangeFormatUID,@nSystemAccuracyUnitUID,@nSystemAccuracyFormatUID,@nTemplateItemUID,@nPointOrdinal,@tPointDateTime,@cPointLabel,@cPointStatusFlags,@cPointPassFailStatus,@cFunctionSelectCode,@nUUT,@nReference,@nCardinalPoint,@nCorrection,@cPointDescription,@cRemarks,@cOverrideRemarks,@cDesignation,@cTagId,@nUUTRange,@nSetTime,@cCondition,@nSystemAccuracy,@nClaim,@lAccredited,@lPrinted,@lUUTIsFixed,@lOverride,@lHeader,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID,NULL";

        public decimal nTableUID { get; set; }

        /// <summary>
        /// Insert discards the returned identifier and otherwise does the same work as
        /// InsertAndGetScalar.
        /// </summary>
        public void Insert(SqlCommand cmd)
        {
            this.InsertAndGetScalar(cmd);
        }

        public long InsertAndGetScalar(SqlCommand cmd)
        {
            // Parameters are added without clearing the collection first, so the command passed in
            // must not already hold parameters from an earlier insert.
            cmd.CommandText = sql;
            // Every value goes through SafeParameter, so a null nullable property reaches the
            // procedure as SQL NULL instead of leaving the parameter unsupplied.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCallSheetResultUID", this.nCallSheetResultUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nManualTemplateRowUID", this.nManualTemplateRowUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTUnitUID", this.nUUTUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTFormatUID", this.nUUTFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceUnitUID", this.nReferenceUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceFormatUID", this.nReferenceFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCardinalPointUnitUID", this.nCardinalPointUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCardinalPointFormatUID", this.nCardinalPointFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCorrectionUnitUID", this.nCorrectionUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCorrectionFormatUID", this.nCorrectionFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRangeUnitUID", this.nUUTRangeUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRangeFormatUID", this.nUUTRangeFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSystemAccuracyUnitUID", this.nSystemAccuracyUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSystemAccuracyFormatUID", this.nSystemAccuracyFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTemplateItemUID", this.nTemplateItemUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointOrdinal", this.nPointOrdinal));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@tPointDateTime", this.tPointDateTime));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cPointLabel", this.cPointLabel));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cPointStatusFlags", this.cPointStatusFlags));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cPointPassFailStatus", this.cPointPassFailStatus));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cFunctionSelectCode", this.cFunctionSelectCode));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUT", this.nUUT));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReference", this.nReference));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCardinalPoint", this.nCardinalPoint));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCorrection", this.nCorrection));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cPointDescription", this.cPointDescription));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cRemarks", this.cRemarks));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cOverrideRemarks", this.cOverrideRemarks));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDesignation", this.cDesignation));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cTagId", this.cTagId));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUUTRange", this.nUUTRange));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSetTime", this.nSetTime));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cCondition", this.cCondition));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSystemAccuracy", this.nSystemAccuracy));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nClaim", this.nClaim));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lAccredited", this.lAccredited));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lPrinted", this.lPrinted));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lUUTIsFixed", this.lUUTIsFixed));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lOverride", this.lOverride));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lHeader", this.lHeader));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", this.nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", this.nAddUserUID));
            // @UID is added last, but SqlCommand binds parameters by name. The position of @UID in
            // the statement text, not the order of the Add calls, decides which argument it fills.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@UID", this.nTableUID));

            // The affected-row count is ignored, and any SQL error surfaces to the caller as a
            // SqlException.
            cmd.ExecuteNonQuery();

            // The explicit cast to long drops any fractional part of the identifier and throws
            // OverflowException if the value is outside the long range.
            return (long)this.nTableUID;
        }
    }
}
