/*
 * Stores one point's uncertainty and guard-band data through splt_PointUncertainties_INSERT; with
 * 100 bound parameters it is the largest insert model here. Insert resets the caller's command,
 * loads the EXEC text, binds every inherited PointUncertainty value plus nTableUID by name, and
 * executes once. The procedure receives its 104 arguments by position, so the text alone decides
 * which value lands in which procedure parameter. The command must already have an open
 * connection, and any transaction on it is the caller's to commit or roll back.
 */
using System.Data.SqlClient;

namespace bravator.Models
{
    /// <summary>
    /// Holds no data of its own beyond nTableUID; every other value Insert sends is read from
    /// inherited members at call time.
    /// </summary>
    public class MetCalPointUncertainty : PointUncertainty, IInsertable
    {
        /// <summary>
        /// Order in the text: two keys, 22 unit/format ID pairs (44 placeholders), fourteen method,
        /// limit and factor values, and three numbered blocks of ten. Then come the two modifiers,
        /// nS1 and nS2, four trailing values, -1,0,0,-1 and the two add-UIDs. That gives 100
        /// placeholders plus 4 literals, 104 arguments; a miscount when editing shifts every
        /// argument after the change.
        /// </summary>
        const string sql = "EXEC splt_PointUncertainties_INSERT @nTableUID,@nPointUID,@nGuardBandLowerUnitUID,@nGuardBandLowerFormatUID,@nGuardBandUpperUnitUID,@nGuardBandUpperFormatUID,@nUncertaintyUnitUID,@nUncertaintyFormatUID,@nUncertaintyExpandedUnitUID,@nUncertaintyExpandedFormatUID,@nUncertaintyDominantUnitUID,@nUncertaintyDominantFormatUID,@nUncertaintyStandardUnitUID,@nUncertaintyStandardFormatUID,@nLowerLimitUnitUID,@nLowerLimitFormatUID,@nUpperLimitUnitUID,@nUpperLimitFormatUID,@nUncertaintyParameter1UnitUID,@nUncertaintyParameter1FormatUID,@nUncertaintyParameter2UnitUID,@nUncertaintyParameter2FormatUID,@nUncertaintyParameter3UnitUID,@nUncertaintyParameter3FormatUID,@nUncertaintyParameter4UnitUID,@nUncertaintyParameter4FormatUID,@nUncertaintyParameter5UnitUID,@nUncertaintyParameter5FormatUID,@nUncertaintyParameter6UnitUID,@nUncertaintyParameter6FormatUID,@nUncertaintyParameter7UnitUID,@nUncertaintyParameter7FormatUID,@nUncertaintyParameter8UnitUID,@nUncertaintyParameter8FormatUID,@nUncertaintyParameter9UnitUID,@nUncertaintyParameter9FormatUID,@nUncertaintyParameter10UnitUID,@nUncertaintyParameter10FormatUID,@nModifier1UnitUID,@nModifier1FormatUID,@nModifier2UnitUID,@nModifier2FormatUID,@nS1UnitUID,@nS1FormatUID,@nS2UnitUID,@nS2FormatUID,@cGuardBandMethod,@nGuardBandLower,@nGuardBandUpper,@cUncertaintyMethod,@nUncertainty,@nUncertaintyExpanded,@nUncertaintyDominant,@nUncertaintyStandard,@nLowerLimit,@nUpperLimit,@nCoverageFactor,@nSystemCoverageFactor,@nConfidenceLevel,@cStudentsT,@nUncertaintyParameter1,@nUncertaintyParameter2,@nUncertaintyParameter3,@nUncertaintyParameter4,@nUncertaintyParameter5,@nUncertaintyParameter6,@nUncertaintyParameter7,@nUncertaintyParameter8,@nUncertaintyParameter9,@nUncertaintyParameter10,@cSensitivity1,@cSensitivity2,@cSensitivity3,@cSensitivity4,@cSensitivity5,@cSensitivity6,@cSensitivity7,@cSensitivity8,@cSensitivity9,@cSensitivity10,@cDegreesOfFreedom1,@cDegreesOfFreedom2,@cDegreesOfFreedom3,@cDegreesOfFreedom4,@cDegreesOfFreedom5,@cDegreesOfFreedom6,@cDegreesOfFreedom7,@cDegreesOfFreedom8,@cDegreesOfFreedom9,@cDegreesOfFreedom10,@nModifier1,@nModifier2,@nS1,@nS2,@cEquilibrationParameters,@lStudentsT,@lDominant,@lWelchSatterthwaite,-1,0,0,-1,@nAddFacilityUID,@nAddUserUID";
        /// <summary>
        /// Bound first; left at 0 when the caller never assigns it.
        /// </summary>
        public decimal nTableUID { get; set; }

        /// <summary>
        /// Reads each property once while binding, so the stored row reflects the object's state at
        /// the moment of the call.
        /// </summary>
        public void Insert(SqlCommand cmd)
        {
            // A command reused from another Insert would otherwise still carry that object's
            // parameters, several with the same names as these.
            cmd.Parameters.Clear();
            // CommandType is not set here, so the command must be at its default text type for the
            // EXEC batch to run.
            cmd.CommandText = sql;
            // Binding is by name, so these Add calls could be reordered freely; what must stay
            // aligned is each name here with a placeholder in the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nTableUID", nTableUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nPointUID", nPointUID));
            // Unit/format ID pairs for the guard bands, the uncertainty variants and the limits,
            // in the same sequence as the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandLowerUnitUID", nGuardBandLowerUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandLowerFormatUID", nGuardBandLowerFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandUpperUnitUID", nGuardBandUpperUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandUpperFormatUID", nGuardBandUpperFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyUnitUID", nUncertaintyUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyFormatUID", nUncertaintyFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyExpandedUnitUID", nUncertaintyExpandedUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyExpandedFormatUID", nUncertaintyExpandedFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyDominantUnitUID", nUncertaintyDominantUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyDominantFormatUID", nUncertaintyDominantFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyStandardUnitUID", nUncertaintyStandardUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyStandardFormatUID", nUncertaintyStandardFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nLowerLimitUnitUID", nLowerLimitUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nLowerLimitFormatUID", nLowerLimitFormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUpperLimitUnitUID", nUpperLimitUnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUpperLimitFormatUID", nUpperLimitFormatUID));
            // Ten numbered ID pairs. Adding an eleventh would need a pair here, a value below and
            // placeholders at both matching positions in the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter1UnitUID", nUncertaintyParameter1UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter1FormatUID", nUncertaintyParameter1FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter2UnitUID", nUncertaintyParameter2UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter2FormatUID", nUncertaintyParameter2FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter3UnitUID", nUncertaintyParameter3UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter3FormatUID", nUncertaintyParameter3FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter4UnitUID", nUncertaintyParameter4UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter4FormatUID", nUncertaintyParameter4FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter5UnitUID", nUncertaintyParameter5UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter5FormatUID", nUncertaintyParameter5FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter6UnitUID", nUncertaintyParameter6UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter6FormatUID", nUncertaintyParameter6FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter7UnitUID", nUncertaintyParameter7UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter7FormatUID", nUncertaintyParameter7FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter8UnitUID", nUncertaintyParameter8UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter8FormatUID", nUncertaintyParameter8FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter9UnitUID", nUncertaintyParameter9UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter9FormatUID", nUncertaintyParameter9FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter10UnitUID", nUncertaintyParameter10UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter10FormatUID", nUncertaintyParameter10FormatUID));
            // The last four pairs go with nModifier1, nModifier2, nS1 and nS2, whose values are
            // bound after the degrees of freedom.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier1UnitUID", nModifier1UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier1FormatUID", nModifier1FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier2UnitUID", nModifier2UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier2FormatUID", nModifier2FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS1UnitUID", nS1UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS1FormatUID", nS1FormatUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS2UnitUID", nS2UnitUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS2FormatUID", nS2FormatUID));
            // Values begin with the guard-band method and bounds, followed by the uncertainty
            // method and its four variants.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cGuardBandMethod", cGuardBandMethod));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandLower", nGuardBandLower));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nGuardBandUpper", nGuardBandUpper));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cUncertaintyMethod", cUncertaintyMethod));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertainty", nUncertainty));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyExpanded", nUncertaintyExpanded));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyDominant", nUncertaintyDominant));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyStandard", nUncertaintyStandard));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nLowerLimit", nLowerLimit));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUpperLimit", nUpperLimit));
            // The two coverage factors, the confidence level and cStudentsT close the fourteen
            // values that come before the numbered blocks.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nCoverageFactor", nCoverageFactor));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nSystemCoverageFactor", nSystemCoverageFactor));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nConfidenceLevel", nConfidenceLevel));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cStudentsT", cStudentsT));
            // The numbered blocks run 1 to 10 three times: parameters, sensitivities and degrees
            // of freedom. Each must keep its ascending order in the text, because swapping two
            // same-typed placeholders exchanges their columns silently instead of failing.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter1", nUncertaintyParameter1));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter2", nUncertaintyParameter2));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter3", nUncertaintyParameter3));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter4", nUncertaintyParameter4));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter5", nUncertaintyParameter5));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter6", nUncertaintyParameter6));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter7", nUncertaintyParameter7));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter8", nUncertaintyParameter8));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter9", nUncertaintyParameter9));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nUncertaintyParameter10", nUncertaintyParameter10));
            // Second numbered block, in the same 1 to 10 order as its placeholders in the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity1", cSensitivity1));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity2", cSensitivity2));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity3", cSensitivity3));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity4", cSensitivity4));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity5", cSensitivity5));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity6", cSensitivity6));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity7", cSensitivity7));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity8", cSensitivity8));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity9", cSensitivity9));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cSensitivity10", cSensitivity10));
            // Third numbered block; its placeholders are the last of the three in the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom1", cDegreesOfFreedom1));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom2", cDegreesOfFreedom2));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom3", cDegreesOfFreedom3));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom4", cDegreesOfFreedom4));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom5", cDegreesOfFreedom5));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom6", cDegreesOfFreedom6));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom7", cDegreesOfFreedom7));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom8", cDegreesOfFreedom8));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom9", cDegreesOfFreedom9));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cDegreesOfFreedom10", cDegreesOfFreedom10));
            // These four values match the last four ID pairs bound in the unit/format section.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier1", nModifier1));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nModifier2", nModifier2));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS1", nS1));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nS2", nS2));
            // The last four values before the literals in the text.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@cEquilibrationParameters", cEquilibrationParameters));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lStudentsT", lStudentsT));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lDominant", lDominant));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@lWelchSatterthwaite", lWelchSatterthwaite));
            // These two follow the literals in the text and complete the 100 bound parameters.
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddFacilityUID", nAddFacilityUID));
            cmd.Parameters.Add(MetCalHelper.SafeParameter("@nAddUserUID", nAddUserUID));

            // One round trip sends all 104 arguments, and the affected-row count is discarded. A
            // server error reaches the caller as an exception, and these parameters stay on the
            // command until the next Insert clears them.
            cmd.ExecuteNonQuery();
        }
    }
}
