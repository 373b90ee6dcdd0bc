/*
 * Stores one point's tolerance settings by executing splt_PointTolerances_INSERT on a command the
 * caller supplies. Values come from inherited PointTolerance members plus this class's nTableUID.
 * They are bound as named parameters and sent in one ExecuteNonQuery, which needs an open
 * connection from the caller.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    /// <summary>
    /// Holds only nTableUID itself; every other value sent is read from inherited members when
    /// Insert is called.
    /// </summary>
    public class MetCalPointTolerance : PointTolerance, IInsertable
    {
        /// <summary>
        /// There are 30 named placeholders, then -1,0,0,-1, then the two add-UIDs: 34 positional
        /// arguments in all. The procedure matches them by position, so this sequence decides which
        /// value reaches which procedure parameter, and the Add order does not.
        /// </summary>
        const string sql = "EXEC splt_PointTolerances_INSERT @nTableUID, @nPointUID,@nToleranceUnitUID,@nToleranceFormatUID,@nTolerancePositiveUnitUID,@nTolerancePositiveFormatUID,@nToleranceNegativeUnitUID,@nToleranceNegativeFormatUID,@nReferenceToleranceUnitUID,@nReferenceToleranceFormatUID,@nErrorUnitUID,@nErrorFormatUID,@nToleranceErrorUnitUID,@nToleranceErrorFormatUID,@nTolerance,@nTolerancePositive,@nToleranceNegative,@cToleranceReference,@nReferenceTolerance,@nReadingErrorPercent,@nReadingErrorReferencePercent,@nFullScaleErrorPercent,@nFullScaleErrorReferencePercent,@nSetErrorPercent,@nSetFullScaleErrorPercent,@nToleranceErrorPercent,@nError,@nToleranceError,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";

        /// <summary>
        /// First positional argument; it is 0 if never assigned.
        /// </summary>
        public decimal nTableUID { get; set; }

        public void Insert(SqlCommand cmd)
        {
            // Clears parameters left on a reused command by an earlier Insert, so only this
            // object's 30 are sent.
            cmd.Parameters.Clear();
            // CommandType is untouched, so the command must be at its default text type for this
            // EXEC batch to run.
            cmd.CommandText = sql;
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", nTableUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", nPointUID));
            // Twelve unit/format ID pairs come first, one pair each for the tolerance, positive,
            // negative, reference tolerance, error and tolerance error values bound further down.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceUnitUID", nToleranceUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceFormatUID", nToleranceFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTolerancePositiveUnitUID", nTolerancePositiveUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTolerancePositiveFormatUID", nTolerancePositiveFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceNegativeUnitUID", nToleranceNegativeUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceNegativeFormatUID", nToleranceNegativeFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceToleranceUnitUID", nReferenceToleranceUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceToleranceFormatUID", nReferenceToleranceFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nErrorUnitUID", nErrorUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nErrorFormatUID", nErrorFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceErrorUnitUID", nToleranceErrorUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceErrorFormatUID", nToleranceErrorFormatUID));
            // The values follow in the same order the text lists them. The percent values have no
            // unit/format pair of their own.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTolerance", nTolerance));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTolerancePositive", nTolerancePositive));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceNegative", nToleranceNegative));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cToleranceReference", cToleranceReference));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReferenceTolerance", nReferenceTolerance));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReadingErrorPercent", nReadingErrorPercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nReadingErrorReferencePercent", nReadingErrorReferencePercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nFullScaleErrorPercent", nFullScaleErrorPercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nFullScaleErrorReferencePercent", nFullScaleErrorReferencePercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSetErrorPercent", nSetErrorPercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSetFullScaleErrorPercent", nSetFullScaleErrorPercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceErrorPercent", nToleranceErrorPercent));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nError", nError));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nToleranceError", nToleranceError));
            // These sit after the literals in the text; binding by name makes their place among
            // the Add calls irrelevant.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", nAddUserUID));

            // Runs once all 30 parameters are bound. On failure the parameters stay on the command
            // until the next Insert clears them, and the exception goes to the caller.
            cmd.ExecuteNonQuery();
        }
    }
}
