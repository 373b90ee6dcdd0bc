/*
 * Stores and reads back manual-template calibration readings as call sheet results and points, and
 * generates designer rows for template steps. Calibrate normalises each row's reading and limits
 * and passes them to SetReading, which finds or creates the result, the point matched by row
 * ordinal and that point's string, numeric, uncertainty and tolerance records, fills them through
 * PopulateNumericPoint or PopulateNonNumericPoint, and then rolls pass/fail up to the result and
 * the work order. GetReading, GetReadingLimits and GetPassFailStatus locate the same point by row
 * ordinal to read values back, and CopyCalibration clones results with all their records as "As
 * Left" copies. The wizard methods build evenly spaced InsideLimit rows whose limits come from
 * CalculateError. Shared conventions: lower 9999 and upper -9999 mean no limit, a -9999 reading
 * means N/A, and format UID 14 is the fallback format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Models;
using t_RowType = bravator.Helpers.t_RowType;

using System.Globalization;

namespace bravator.Helpers
{
    /// <summary>
    /// Holds only static methods; the three status fields are the only state, and nothing else is
    /// kept between calls.
    /// </summary>
    public class ManualTemplateHelper
    {
        /// <summary>
        /// Status strings written to points and results; DeterminePassFail, GetReading and
        /// ResetSingleInstanceRowPassFailStatus compare against the literals "Pass" and "Fail"
        /// directly, so these values must stay in step with them.
        /// </summary>
        private static string PASS = "Pass";
        private static string FAIL = "Fail";
        /// <summary>
        /// Set on a point whose reading arrived as -9999 in SetReading; the Boolean branch and the
        /// null-reading branch of PopulateNumericPoint keep this status rather than overwriting it.
        /// </summary>
        private static string NA = "N/A";

        /// <summary>
        /// Walks every row of every event in order and saves each through one shared data context.
        /// Returns false with a row-prefixed message on the first row that fails with a message; a
        /// failure with an empty message only skips that row. callSheetResults collects each
        /// distinct result UID that SetReading returned, in first-seen order.
        /// </summary>
        public static bool Calibrate(List<ManualTemplateCalibration> events, decimal nProcedureUID, out List<decimal> callSheetResults, out string errorMessage)
        {
            // Both outputs are set up front so they hold defined values on every return path.
            errorMessage = "";
            callSheetResults = new List<decimal>();

            using (var ctx = new NorbetraWebDataContext())
            {
                // Perform the calibration
                foreach (var calibration in events)
                {
                    foreach (var row in calibration.Rows)
                    {
						// The row type comes from the stored numeric code; the textbox test below
						// compares the enum member's name, so it matches only the Textbox member.
						t_RowType rowType = (t_RowType)row.nRowType;
                        string cReading = string.Empty;

                        // Convert to FormatNCalc
                        if (rowType.ToString().ToLower() == "textbox")
                        {
                            cReading = row.cReading;
                        }
                        else
                        {
                            // Numeric readings are re-rendered at the row's resolution, e.g.
                            // "3.14159" with nResolution 2 becomes "3.14" and "5" becomes "5.00";
                            // text that does not parse, such as an empty string, passes through
                            // unchanged so SetReading can still interpret or reject it.
                            double x;
                            if (double.TryParse(row.cReading, out x))
                            {
                                cReading = x.ToString("F" + row.nResolution);
                            }
                            else
                            {
                                cReading = row.cReading;
                            }
                        }
                        // A present but unparsable reference nominal becomes 0, because TryParse
                        // leaves n at 0 on failure; only a null string keeps the value null.
                        decimal? nRefNominal = null;
                        if (row.cRefNominal != null)
                        {
                            decimal n;
                            decimal.TryParse(row.cRefNominal, out n);
                            nRefNominal = n;
                        }

                        // Same rule as the reference nominal: null stays null, unparsable text
                        // becomes 0.
                        decimal? nNominal = null;
                        if (row.cNominal != null)
                        {
                            decimal n;
                            decimal.TryParse(row.cNominal, out n);
                            nNominal = n;
                        }

                        // 9999 as lower and -9999 as upper mean no limit on that side, and
                        // PopulateNumericPoint tests these exact values. Only the lower limit is
                        // taken for greater-than and inside types, only the upper for less-than
                        // and inside types, e.g. a LessThanLimit row keeps lower 9999 whatever the
                        // row holds.
                        double nLowerLimit = 9999;
                        double nUpperLimit = -9999;
                        switch (rowType)
                        {
                            case t_RowType.GreaterThanLimit:
                            case t_RowType.GreaterThanLimitRef:
                            case t_RowType.InsideLimit:
                            case t_RowType.InsideLimitRef:
                                nLowerLimit = row.nLowerLimit;
                                break;
                        }

                        switch (rowType)
                        {
                            case t_RowType.LessThanLimit:
                            case t_RowType.LessThanLimitRef:
                            case t_RowType.InsideLimit:
                            case t_RowType.InsideLimitRef:
                                nUpperLimit = row.nUpperLimit;
                                break;
                        }

                        // Passed as iSource; a nonzero value makes PopulateNumericPoint compute
                        // the error as nominal minus reading instead of reading minus nominal.
                        int nInputIsSource = row.lUUTIsSource;

                        // The first row of an event may create the call sheet result; the UID
                        // returned is written back into calibration.nCallSheetResultUID below, so
                        // later rows of the same event attach to that same result.
                        decimal retPassNumber = SetReading(
                            ctx: ctx,
                            nManualTemplateRowUID: row.nManualTemplateRowUID,
                            nCallSheetUID: calibration.nCallSheetUID,
                            nProcedureUID: nProcedureUID,
                            cReading: cReading,
                            nNominal: nNominal,
                            nReference: nRefNominal,
                            nLowerLimit: nLowerLimit,
                            nUpperLimit: nUpperLimit,
                            iSource: nInputIsSource,
                            nCallSheetResultUID: calibration.nCallSheetResultUID,
                            errorMessage: out errorMessage,
                            cDataCondition: calibration.cDataCondition,
                            mCSRNotes: calibration.mDataNotes
                        );

                        // -1 is SetReading's failure value; any other value is a result UID.
                        if (retPassNumber == -1)
                        {
                            // An error occurred. Return false with the message
                            if (string.IsNullOrEmpty(errorMessage))
                                continue;

                            // Rows are reported with a one-based position, so nOrdinal 0 appears
                            // as row 1.
                            errorMessage = L.__("ERROR_ON_ROW") + " " + (row.nOrdinal + 1) + ": " + errorMessage;
                            return false;
                        }
                        else
                        {
                            // Rows of one event normally return the same UID, so the list ends up
                            // with one entry per result rather than per row.
                            if (!callSheetResults.Contains(retPassNumber))
                                callSheetResults.Add(retPassNumber);
                            calibration.nCallSheetResultUID = retPassNumber;
                        }
                    } // foreach(row)
                }
                return true;
            }
        }

        /// <summary>
        /// Duplicates each listed call sheet result as a new "As Left" result, together with its
        /// active, non-deleted points and each point's string, numeric, uncertainty and tolerance
        /// records, reparented to the new copies. UIDs that retrieve nothing are skipped silently.
        /// The return value only reflects whether any UIDs were supplied, not whether any were
        /// copied; newCallSheetResultUIDs holds the new UIDs in input order.
        /// </summary>
        public static bool CopyCalibration(decimal nManualTemplateUID, decimal[] nCallSheetResultUID, out List<decimal> newCallSheetResultUIDs)
        {
            newCallSheetResultUIDs = new List<decimal>();

            using (var ctx = new NorbetraWebDataContext())
            {
                foreach (var aUID in nCallSheetResultUID)
                {
                    var oldCSR = CallSheetResult.Retrieve(aUID);
                    if (oldCSR != null)
                    {
                        CallSheetResult newCSR = new CallSheetResult();
                        // Copy moves every public property, including the old key and
                        // nCallSheetUID, so the new result stays on the same call sheet; the key
                        // is replaced by the value Insert returns below.
                        Copy(oldCSR, newCSR);
                        newCSR.cCallSheetResultType = "As Left";
                        // The start time is the moment of copying, not the original's.
                        newCSR.tStartTime = DateTime.UtcNow;
                        newCSR.nCallSheetResultUID = newCSR.Insert();
                        newCallSheetResultUIDs.Add(newCSR.nCallSheetResultUID);

                        // Only active, non-deleted points are copied; inactive or deleted ones are
                        // left behind.
                        var points = ctx.Points.Where(pts => pts.nCallSheetResultUID == oldCSR.nCallSheetResultUID && pts.lActive != 0 && pts.lDeleted == 0).ToList();
                        foreach (var point in points)
                        {
                            Point newP = new Point();
                            Copy(point, newP);
                            newP.nCallSheetResultUID = newCSR.nCallSheetResultUID;

                            // Child records are read by the old point UID; each copy is then
                            // pointed at the new point UID before it is inserted.
                            var pesList = ctx.PointExStrings.Where(pes => pes.nPointUID == point.nPointUID && pes.lActive != 0 && pes.lDeleted == 0).ToList();
                            var penList = ctx.PointExNumerics.Where(pen => pen.nPointUID == point.nPointUID && pen.lActive != 0 && pen.lDeleted == 0).ToList();
                            var punList = ctx.PointUncertainties.Where(pun => pun.nPointUID == point.nPointUID && pun.lActive != 0 && pun.lDeleted == 0).ToList();
                            var ptolList = ctx.PointTolerances.Where(ptol => ptol.nPointUID == point.nPointUID && ptol.lActive != 0 && ptol.lDeleted == 0).ToList();

                            // Insert's returned key replaces the copied old key, so the child
                            // records below link to the new point and not the original.
                            newP.nPointUID = newP.Insert();

                            foreach (var pes in pesList)
                            {
                                var newPes = new PointExString();
                                Copy(pes, newPes);
                                newPes.nPointUID = newP.nPointUID;
                                newPes.Insert();
                            }

                            foreach (var pen in penList)
                            {
                                var newPen = new PointExNumeric();
                                Copy(pen, newPen);
                                newPen.nPointUID = newP.nPointUID;
                                newPen.Insert();
                            }

                            foreach (var pun in punList)
                            {
                                var newPun = new PointUncertainty();
                                Copy(pun, newPun);
                                newPun.nPointUID = newP.nPointUID;
                                newPun.Insert();
                            }

                            foreach (var ptol in ptolList)
                            {
                                var newPtol = new PointTolerance();
                                Copy(ptol, newPtol);
                                newPtol.nPointUID = newP.nPointUID;
                                newPtol.Insert();
                            }
                        } // foreach(point)

                        // Update the work order results of the callsheet
                        var aCS = CallSheet.Retrieve(oldCSR.nCallSheetUID, ctx);
                        // The work order summary is recomputed now that another result exists on
                        // the call sheet; if the call sheet cannot be retrieved the summary is
                        // left as is, but the copy stands.
                        if (aCS != null)
                        {
                            aCS.cWorkOrderResults = CallSheetHelper.DeterminePassFail(oldCSR.nCallSheetUID, ctx);
                            aCS.Update(ctx);
                        }
                    }
                }

                // True whenever the input array is non-empty, even if every UID was skipped.
                return nCallSheetResultUID.Length > 0;
            }
        }

        /// <summary>
        /// Copies values property by property using the runtime type of obj, reading and writing
        /// through ConfigHelper by name. Key fields are copied too, so callers must overwrite keys
        /// afterwards, as CopyCalibration does. A null obj throws at GetType.
        /// </summary>
        private static void Copy<T>(T obj, T output) where T : class
        {
            var type = obj.GetType();
            foreach (var pi in type.GetProperties())
            {
                ConfigHelper.SetPropertyByName(output, pi.Name,
                    ConfigHelper.GetPropertyValueByName(obj, pi.Name));
            }
        }

        /// <summary>
        /// Saves one reading for one template row and returns the UID of the call sheet result it
        /// went into, or -1 with errorMessage set. Steps: load the row and call sheet, reuse or
        /// create the result, find or create the point matched by ordinal, ensure its string and
        /// numeric extension records exist, fill the point according to row type, then recompute
        /// the result's status from all its active points and the work order summary from the call
        /// sheet.
        /// </summary>
        public static decimal SetReading(
            NorbetraWebDataContext ctx,
            decimal nManualTemplateRowUID,
            decimal nCallSheetUID,
            decimal nProcedureUID,
            string cReading,
            decimal? nNominal,
            decimal? nReference,
            double nLowerLimit,
            double nUpperLimit,
            int iSource,
            decimal? nCallSheetResultUID,
            out string errorMessage,
            string cDataCondition = null,
            string mCSRNotes = null
            )
        {
            errorMessage = string.Empty;
            var row = ManualTemplateRow.Retrieve(nManualTemplateRowUID, ctx);
            // Failures here happen before any write and return -1 with a message, so Calibrate
            // stops on them.
            if (row == null)
            {
                errorMessage = L.__("MANUAL_TEMPLATE_ROW_NOT_FOUND");
                return -1;
            }

            var rowType = (t_RowType)row.nRowType;

            // Get or create the callsheet
            var cs = CallSheet.Retrieve(nCallSheetUID, ctx);
            if (cs == null)
            {
                errorMessage = L.__("MANUAL_TEMPLATE_WORK_ORDER_NOT_FOUND");
                return -1;
            }

            // Get or create callsheetresult
            CallSheetResult csr = null;
            // A UID that no longer retrieves a result is treated like none, and a new result is
            // created instead of failing.
            if (nCallSheetResultUID != null)
                csr = CallSheetResult.Retrieve(nCallSheetResultUID.Value, ctx);
            if (csr == null)
            {
                csr = new CallSheetResult();
                csr.cDescription = "Manual Template";
                csr.nCallSheetUID = nCallSheetUID;
                csr.cDataOrigin = "MET/TEAM";
                csr.nRunAtFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                csr.nTechnicianUID = NorbetraUser.CurrentUser.nUserUID;
                csr.nProcedureUID = nProcedureUID;
                csr.cCallSheetResultType = cDataCondition;
                csr.lRun = -1;
                csr.mNotes = mCSRNotes;
                csr.tStartTime = DateTime.UtcNow;
                csr.tEndTime = null;
                // One past the highest active result ordinal on this call sheet; see
                // GetNextCallSheetResultOrdinal.
                csr.nCallSheetResultOrdinal = GetNextCallSheetResultOrdinal(nCallSheetUID, ctx);
                // Insert's return value becomes the key so the points created below can reference
                // this result.
                csr.nCallSheetResultUID = csr.Insert(ctx);
            }
            else
            {
                // An existing result takes the latest notes and data condition and has its end
                // time stamped; its start time, technician and procedure stay as first recorded.
                csr.mNotes = mCSRNotes;
                csr.cCallSheetResultType = cDataCondition;
                csr.tEndTime = DateTime.UtcNow;
            }
            // Provisional status; it is replaced by DeterminePassFail once this point is saved.
            csr.cStatus = PASS;

            // Now that we have a csr, create a point
            var allPoints = ctx.Points.Where(pt => pt.nCallSheetResultUID == csr.nCallSheetResultUID && pt.lDeleted == 0 && pt.lActive != 0).ToList();
            // Points are matched to template rows by ordinal within the result, so a second
            // reading for the same row updates the existing point instead of adding one.
            var match = allPoints.Where(w => w.nPointOrdinal == row.nOrdinal).FirstOrDefault();
            if (match == null)
            {
                match = new Point();
                match.nCallSheetResultUID = csr.nCallSheetResultUID;
                // A null row ordinal is stored as 1.
                match.nPointOrdinal = row.nOrdinal ?? 1;
                match.cPointPassFailStatus = PASS;
                match.tPointDateTime = DateTime.UtcNow;
                match.cFunctionSelectCode = GetFunctionSelectCode(rowType);
                match.cPointDescription = row.cDescription;
                match.lAccredited = 0;
                match.lHeader = GetIsHeader(rowType);
                match.lOverride = 0;
                match.lPrinted = 0;
                match.lUUTIsFixed = 0;
                match.nManualTemplateRowUID = nManualTemplateRowUID;
                match.cPointLabel = row.cLabel;
                match.Insert(ctx);
            }
			else 
			{
				// On a repeat reading the descriptive fields are refreshed from the row, so
				// template edits reach existing points; the pass/fail status is left for the code
				// below to set.
				match.tPointDateTime = DateTime.UtcNow;
                match.cFunctionSelectCode = GetFunctionSelectCode(rowType);
                match.cPointDescription = row.cDescription;
                match.lHeader = GetIsHeader(rowType);
                match.cPointLabel = row.cLabel;
			}

            if (nReference != null)
            {
                // The decimal is converted to double through its string form.
                match.nReference = double.Parse(nReference.ToString());
            }

            // Textbox rows keep the entered text in cPointPassFailStatus; GetReading returns it
            // from there.
            if (rowType == t_RowType.Textbox)
            {
                match.cRemarks = "";
                match.cPointPassFailStatus = cReading;
            }

            // A reading of -9999 in any numeric spelling, e.g. "-9999.00", marks the point N/A and
            // clears the reading, so PopulateNumericPoint takes its null-reading branch. This runs
            // after the Textbox assignment, so a textbox holding -9999 also becomes N/A.
            double cStatus;
            if (double.TryParse(cReading, out cStatus) && cStatus == -9999)
            {
                match.cPointPassFailStatus = NA;
                cReading = null;
            }

            // Any nonzero number means Checked; zero, null and unparsable text mean Unchecked.
            // Because this follows the -9999 check, a checkbox read as -9999 ends as Unchecked
            // rather than N/A.
            if (rowType == t_RowType.Checkbox)
            {
                match.cRemarks = "";
                double status;
                if (double.TryParse(cReading, out status))
                {
                    if (status == 0)
                    {
                        match.cPointPassFailStatus = "Unchecked";
                    }
                    else
                    {
                        match.cPointPassFailStatus = "Checked";
                    }
                }
                else
                {
                    match.cPointPassFailStatus = "Unchecked";
                }
            }

            // The string and numeric extension records are created once per point; cField009 (the
            // row's step) and nField030 (the row type code) are written only at creation and not
            // refreshed on later readings.
            var pes = ctx.PointExStrings.Where(p => p.nPointUID == match.nPointUID && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
            if (pes == null)
            {
                pes = new PointExString();
                pes.nPointUID = match.nPointUID;
                pes.cField009 = row.cStep;
                pes.Insert(ctx);
            }
            var pen = ctx.PointExNumerics.Where(p => p.nPointUID == match.nPointUID && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
            if (pen == null)
            {
                pen = new PointExNumeric();
                pen.nPointUID = match.nPointUID;
                pen.nField030 = (int)rowType;
                pen.Insert(ctx);
            }

            // Non-numeric types only clear or keep the status, limit types build the uncertainty
            // and tolerance records and compute pass/fail, and Boolean types map the reading to
            // Pass or Fail. Any other type returns -1 before the result status is recomputed.
            switch (rowType)
            {
                case t_RowType.Blank:
                case t_RowType.Checkbox:
                case t_RowType.ReportLabel:
                case t_RowType.BoldLabel:
                case t_RowType.Textbox:
                    if (!PopulateNonNumericPoint(match, row, cReading, out errorMessage))
                        return -1;
                    match.Update(ctx);
                    break;
                case t_RowType.InsideLimit:
                case t_RowType.LessThanLimit:
                case t_RowType.GreaterThanLimit:
                case t_RowType.InsideLimitRef:
                case t_RowType.LessThanLimitRef:
                case t_RowType.GreaterThanLimitRef:

                    // Uncertainty defaults are read from system settings only when the record is
                    // first created; later changes to those settings do not reach existing points.
                    var pun = ctx.PointUncertainties.Where(p => p.nPointUID == match.nPointUID && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
                    if (pun == null)
                    {
                        pun = new PointUncertainty();
                        pun.nPointUID = match.nPointUID;
                        pun.lDominant = 0;
                        int isStudentsT = 0;
                        // The Student's t flag is -1 when the setting, trimmed, equals y, yes,
                        // true, 1 or -1 ignoring case, and 0 otherwise, including for the default
                        // "0".
                        string value = SystemDefault.GetValue("Use Student T", "0");
                        if (string.Compare(value.Trim(), "y", true) == 0 ||
                            string.Compare(value.Trim(), "yes", true) == 0 ||
                            string.Compare(value.Trim(), "true", true) == 0 ||
                            string.Compare(value.Trim(), "1", true) == 0 ||
                            string.Compare(value.Trim(), "-1", true) == 0)
                        {
                            isStudentsT = -1;
                        }
                        pun.lStudentsT = isStudentsT;
                        // The coverage factor is set only when the setting parses as a float; the
                        // empty default leaves it untouched.
                        string strValue = SystemDefault.GetValue("Uncert Coverage Factor", "");
                        float fVal;
                        if (float.TryParse(strValue, out fVal))
                        {
                            pun.nSystemCoverageFactor = fVal;
                        }

                        pun.lWelchSatterthwaite = 0;
                        pun.Insert(ctx);
                    }
					
                    var ptol = ctx.PointTolerances.Where(p => p.nPointUID == match.nPointUID && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
                    if (ptol == null)
                    {
                        ptol = new PointTolerance();
                        ptol.nPointUID = match.nPointUID;
                        ptol.Insert(ctx);
                    }

                    // The five records are saved only after PopulateNumericPoint succeeds; on
                    // failure -1 is returned before any of them is updated.
                    if (!PopulateNumericPoint(match, pun, ptol, pen, pes, row, cReading, nNominal, nReference, 
                        nLowerLimit, nUpperLimit, iSource,
                        out errorMessage))
                        return -1;
                    match.Update(ctx);
                    pun.Update(ctx);
                    ptol.Update(ctx);
                    pen.Update(ctx);
                    pes.Update(ctx);
                    break;
                case t_RowType.BooleanPass:
                case t_RowType.BooleanFail:
                    // An N/A point keeps its status. Otherwise BooleanFail passes on zero and
                    // fails on any other number, and BooleanPass is the reverse, e.g. reading 1 on
                    // a BooleanFail row gives Fail. A reading that does not parse leaves the
                    // status as it stood.
                    if (match.cPointPassFailStatus != NA)
                    {
                        double retVal;
                        if (double.TryParse(cReading, out retVal))
                        {
                            if (rowType == t_RowType.BooleanFail)
                            {
                                if (retVal == 0)
                                {
                                    match.cPointPassFailStatus = PASS;
                                }
                                else
                                {
                                    match.cPointPassFailStatus = FAIL;
                                }

                            }
                            else if (rowType == t_RowType.BooleanPass)
                            {
                                if (retVal == 0)
                                {
                                    match.cPointPassFailStatus = FAIL;
                                }
                                else
                                {
                                    match.cPointPassFailStatus = PASS;
                                }

                            }
                        }
                    }

                    // PopulateNonNumericPoint does not touch the status for Boolean types, so the
                    // mapping above survives; it only clears the numeric reading fields.
                    if (!PopulateNonNumericPoint(match, row, cReading, out errorMessage))
                        return -1;

                    match.Update(ctx);
                    break;
                default:
                    errorMessage = L.__("MANUAL_TEMPLATE_UNSUPPORTED_ROW_TYPE");
                    return -1;
            }

            // get the active points for this callsheet result
            var activePointsInCSR = ctx.Points.Where(pt => pt.lDeleted == 0 && pt.lActive != 0 && pt.nCallSheetResultUID == csr.nCallSheetResultUID);
            csr.cStatus = DeterminePassFail(activePointsInCSR);

            // Fix overall result string
            csr.Update(ctx);
            // The work order summary is recomputed from the whole call sheet after this result is
            // saved.
            cs.cWorkOrderResults = CallSheetHelper.DeterminePassFail(csr.nCallSheetUID, ctx);
            cs.Update(ctx);

            return csr.nCallSheetResultUID;
        }

        /// <summary>
        /// Returns one past the highest ordinal among active, non-deleted results on the call
        /// sheet, e.g. ordinals 1, 2 and 4 give 5; with none it returns 1.
        /// </summary>
        private static decimal GetNextCallSheetResultOrdinal(decimal nCallSheetUID, NorbetraWebDataContext ctx)
        {
            var list = ctx.CallSheetResults.Where(csr => csr.nCallSheetUID == nCallSheetUID && csr.lActive != 0 && csr.lDeleted == 0)
                .OrderByDescending(csr => csr.nCallSheetResultOrdinal);
            if (list.Count() == 0)
                return 1;
            return list.First().nCallSheetResultOrdinal + 1;
        }

        /// <summary>
        /// Clears the numeric reading and sets unit and format 1 for rows that carry no
        /// measurement. Blank and label rows also get an empty status; every other type keeps the
        /// status SetReading gave it. It always returns true.
        /// </summary>
        private static bool PopulateNonNumericPoint(
            Point match, ManualTemplateRow row, string cReading, out string errorMessage)
        {
            errorMessage = string.Empty;
            match.nUUT = null;
            match.nUUTUnitUID = 1;
            match.nUUTFormatUID = 1;
            switch ((t_RowType)row.nRowType)
            {
                case t_RowType.Blank:
                case t_RowType.ReportLabel:
                case t_RowType.BoldLabel:
                    {
                        match.cPointPassFailStatus = "";
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// Fills the point, uncertainty, tolerance and extension records for a limit row and sets
        /// the point's status through GetPassFail. A null nominal gives 0, and a missing reference,
        /// or a row with no reference nominal, takes the nominal and its unit. Ref row types
        /// measure against the reference and use its unit; the others use the nominal. Returns
        /// false with a message when the reading is not numeric or a format cannot be found.
        /// </summary>
        private static bool PopulateNumericPoint(Point match, PointUncertainty pun, PointTolerance ptol,
            PointExNumeric pen, PointExString pes, ManualTemplateRow row,
            string cReading, decimal? nNominal, decimal? nReference, double lowerLimit, double upperLimit,
            int iSource, out string errorMessage)
        {
            errorMessage = string.Empty;

            // A null reading indicates N/A
            if (cReading == null)
            {
                match.nUUT = null;

                pen.nField027 = null;
                pen.nField029 = null;

                match.nUUTFormatUID = 14; // N/A format
                match.nUUTUnitUID = 1;

                pen.nField027FormatUID = 14;
                pen.nField027UnitUID = 1;
                pen.nField029FormatUID = 14;
                pen.nField029UnitUID = 1;

               

                ptol.nError = null;
                ptol.nErrorFormatUID = 14;
                ptol.nErrorUnitUID = 1;

                if (match.cPointPassFailStatus != NA)
                    match.cPointPassFailStatus = PASS;
                return true;
            }

            double nCallSheetResultReading;
            // Handle invalid input (double.Parse can fail)
            if (double.TryParse(cReading, out nCallSheetResultReading) == false)
            {
                errorMessage = L.__("MEASUREMENT_NAN");
                return false;
            }

            double nCardinalPoint = 0;
            // A null nNominal prints as an empty string, which fails to parse and leaves 0.
            double.TryParse(nNominal.ToString(), out nCardinalPoint);
            decimal cardinalPointUnitUID = row.nNominalUnitUID;

            double nReferencePoint = 0;
            bool hasReferencePoint = double.TryParse(nReference.ToString(), out nReferencePoint);
            decimal referenceUnitUID = row.nRefUnitUID;

            // Example: a row with nominal 10 and no reference nominal gets reference 10 in the
            // nominal's unit.
            if (!hasReferencePoint || row.cRefNominal == null)
            {
                nReferencePoint = nCardinalPoint;
                referenceUnitUID = cardinalPointUnitUID;
            }

            // The nominal printed at the row's resolution decides the one format UID shared by
            // nominal, reference, limits, tolerances and error, e.g. nominal 10 with resolution 3
            // is looked up as "10.000".
            string formatNCalc = string.Format("F{0}", row.nResolution);

            string formatEP = string.Format("{0:" + formatNCalc + "}", nCardinalPoint);
            decimal formatUID = GetFormatUID(formatEP);
            if (formatUID == -1)
            {
                errorMessage = L.__("UNRECOGNIZED_FORMAT");
                return false;
            }

            var rowType = (t_RowType)row.nRowType;
            bool isLimitReference = rowType == t_RowType.InsideLimitRef ||
                rowType == t_RowType.LessThanLimitRef ||
                rowType == t_RowType.GreaterThanLimitRef;
            decimal unitUID = isLimitReference ? referenceUnitUID : cardinalPointUnitUID;

            match.nUUT = nCallSheetResultReading;
            match.nUUTUnitUID = unitUID;
            // The reading gets its own format from its text as received, which Calibrate has
            // already rounded to the row resolution.
            match.nUUTFormatUID = GetFormatUID(cReading);
            if (match.nUUTFormatUID == -1)
            {
                errorMessage = L.__("UNRECOGNIZED_FORMAT");
                return false;
            }

            match.nCardinalPoint = nCardinalPoint;
            match.nCardinalPointUnitUID = cardinalPointUnitUID;
            match.nCardinalPointFormatUID = formatUID;

            // Only ever set here, never cleared; a new point starts at 0 in SetReading.
            if (row.lUUTIsSource != 0)
            {
                match.lUUTIsFixed = -1;
            }

            match.nReference = nReferencePoint;
            match.nReferenceUnitUID = referenceUnitUID;
            match.nReferenceFormatUID = formatUID;

            // The uncertainty is expressed in the reference unit; a null uncertainty gets format
            // 14.
            pun.nUncertaintyExpanded = row.nUncertainty;
            pun.nUncertaintyExpandedUnitUID = referenceUnitUID;
            pun.nUncertaintyExpandedFormatUID = row.nUncertainty != null ? GetFormatUID(row.nUncertainty.Value.ToString()) : 14;

            // Limits arrive with Calibrate's sentinels, so a side stays unset unless the row type
            // supplied it; GreaterThanLimitRef never stores an upper and LessThanLimitRef never
            // stores a lower limit here.
            if (row.nRowType != (short)t_RowType.BooleanFail &&
                row.nRowType != (short)t_RowType.GreaterThanLimitRef &&
                upperLimit != -9999)
            {
                pun.nUpperLimit = upperLimit;
                pun.nUpperLimitUnitUID = unitUID;
                pun.nUpperLimitFormatUID = formatUID;
            }
            if (row.nRowType != (short)t_RowType.BooleanPass &&
                row.nRowType != (short)t_RowType.LessThanLimitRef &&
                lowerLimit != 9999)
            {
                pun.nLowerLimit = lowerLimit;
                pun.nLowerLimitUnitUID = unitUID;
                pun.nLowerLimitFormatUID = formatUID;
            }

            // Tolerances are distances from the basis value: nominal 10 with limits 9.9 and 10.2
            // gives positive 0.2 and negative 0.1, subject to floating-point rounding.
            if (upperLimit != -9999)
            {
                ptol.nTolerancePositive = upperLimit - (isLimitReference ? nReferencePoint : nCardinalPoint);
                ptol.nTolerancePositiveUnitUID = unitUID;
                ptol.nTolerancePositiveFormatUID = formatUID;
            }
            if (lowerLimit != 9999)
            {
                ptol.nToleranceNegative = (isLimitReference ? nReferencePoint : nCardinalPoint) - lowerLimit;
                ptol.nToleranceNegativeUnitUID = unitUID;
                ptol.nToleranceNegativeFormatUID = formatUID;
            }

            // With both sides present the tolerance is the smaller distance, 0.1 in the example;
            // with one side it is that side's distance. With neither side, nToleranceNegative is
            // copied as it stands.
            if (upperLimit != -9999 && lowerLimit != 9999)
            {
                if (ptol.nTolerancePositive == ptol.nToleranceNegative)
                {
                    ptol.nTolerance = ptol.nTolerancePositive;
                }
                else
                {
                    ptol.nTolerance = ptol.nTolerancePositive < ptol.nToleranceNegative ?
                        ptol.nTolerancePositive : ptol.nToleranceNegative;
                }
            }
            else if (upperLimit != -9999)
            {
                ptol.nTolerance = ptol.nTolerancePositive;
            }
            else
            {
                ptol.nTolerance = ptol.nToleranceNegative;
            }

            ptol.nToleranceUnitUID = unitUID;
            ptol.nToleranceFormatUID = formatUID;

            // The error's sign follows iSource: reading 10.05 against nominal 10 gives 0.05
            // normally and -0.05 when the UUT is the source.
            if (iSource != 0)
            {
                ptol.nError = (isLimitReference ? nReferencePoint : nCardinalPoint) - match.nUUT;
            }
            else
            {
                ptol.nError = match.nUUT - (isLimitReference ? nReferencePoint : nCardinalPoint);
            }
            ptol.nErrorUnitUID = unitUID;
            ptol.nErrorFormatUID = formatUID;

            // nField010 holds the basis value (reference for Ref types, else nominal), nField015
            // always the nominal, and nField027 and nField029 both the reading with its unit and
            // format.
            pen.nField010 = isLimitReference ? nReferencePoint : nCardinalPoint;
            pen.nField010UnitUID = unitUID;
            pen.nField010FormatUID = formatUID;

            pen.nField015 = nCardinalPoint;
            pen.nField015UnitUID = cardinalPointUnitUID;
            pen.nField015FormatUID = formatUID;

            pen.nField027 = match.nUUT;
            pen.nField027UnitUID = match.nUUTUnitUID;
            pen.nField027FormatUID = match.nUUTFormatUID;

            pen.nField029 = match.nUUT;
            pen.nField029UnitUID = match.nUUTUnitUID;
            pen.nField029FormatUID = match.nUUTFormatUID;

            pes.cField011 = row.nTur.ToString();
            // Status is decided last, after the uncertainty limits it reads have been set.
            match.cPointPassFailStatus = GetPassFail(match, pun, row);

            return true;
        }

        /// <summary>
        /// Overwrites the caller's limits with those stored on the uncertainty record of the row's
        /// point in the given result; sides not relevant to the row type, or stored as null, keep
        /// the caller's values. A missing row, result, point or uncertainty record leaves both
        /// values unchanged.
        /// </summary>
        public static void GetReadingLimits(NorbetraWebDataContext ctx, decimal nManualTemplateRowUID, decimal nCallSheetResultUID,
            ref double nUpperLimit, ref double nLowerLimit)
        {
            var row = ManualTemplateRow.Retrieve(nManualTemplateRowUID);
            if (row == null)
                return;

            // Get the callsheetresult
            var csr = ctx.CallSheetResults.Where(csrs => csrs.nCallSheetResultUID == nCallSheetResultUID).FirstOrDefault();

            if (csr == null)
                return;

            var point = ctx.Points.Where(points => points.nCallSheetResultUID == csr.nCallSheetResultUID
                && points.nPointOrdinal == row.nOrdinal && points.lDeleted == 0 && points.lActive != 0).FirstOrDefault();

            if (point == null)
                return;

            var punCheck = ctx.PointUncertainties.Where(p => p.nPointUID == point.nPointUID && p.lDeleted == 0 && p.lActive != 0).FirstOrDefault();
            if (punCheck != null)
            {
                var rowType = (t_RowType)row.nRowType;
                if (rowType == t_RowType.InsideLimit ||
                    rowType == t_RowType.GreaterThanLimit ||
                    rowType == t_RowType.InsideLimitRef ||
                    rowType == t_RowType.GreaterThanLimitRef)
                {
                    if (punCheck.nLowerLimit != null)
                        nLowerLimit = Convert.ToDouble(punCheck.nLowerLimit);
                }

                if (rowType == t_RowType.InsideLimit ||
                    rowType == t_RowType.LessThanLimit ||
                    rowType == t_RowType.InsideLimitRef ||
                    rowType == t_RowType.LessThanLimitRef)
                {
                    if (punCheck.nUpperLimit != null)
                        nUpperLimit = Convert.ToDouble(punCheck.nUpperLimit);
                }
            }
        }

        /// <summary>
        /// Reads a saved reading back for display: finds the point by the row's ordinal in the
        /// result and returns the reading as text in the form each row type was entered. Returns
        /// null when the row, result or point is missing, or for types not listed, such as labels
        /// and blank rows.
        /// </summary>
        public static string GetReading(NorbetraWebDataContext ctx, decimal nManualTemplateRowUID, decimal nCallSheetResultUID,
            out decimal? nReference, out decimal? nNominal)
        {
            nNominal = null;
            nReference = null;

            var row = ManualTemplateRow.Retrieve(nManualTemplateRowUID);
            if (row == null)
                return null;

            // Get the callsheetresult
            var csr = ctx.CallSheetResults.Where(csrs => csrs.nCallSheetResultUID == nCallSheetResultUID).FirstOrDefault();

            if (csr == null)
                return null;

            var point = ctx.Points.Where(points => points.nCallSheetResultUID == csr.nCallSheetResultUID
                && points.nPointOrdinal == row.nOrdinal && points.lDeleted == 0 && points.lActive != 0).FirstOrDefault();

            if (point == null)
                return null;

            var rowType = (t_RowType)row.nRowType;
            switch (rowType)
            {
                // Limit types also return the stored nominal and reference, converted through
                // their text; a null reading returns an empty string rather than null.
                case t_RowType.InsideLimit:
                case t_RowType.LessThanLimit:
                case t_RowType.GreaterThanLimit:
                case t_RowType.InsideLimitRef:
                case t_RowType.LessThanLimitRef:
                case t_RowType.GreaterThanLimitRef:
                    if (point != null)
                    {
                        if (point.nReference != null)
                            nReference = decimal.Parse(point.nReference.ToString());
                        if (point.nCardinalPoint != null)
                            nNominal = decimal.Parse(point.nCardinalPoint.ToString());
                    }
                    return point.nUUT != null ? point.nUUT.ToString() : "";

                case t_RowType.Textbox:
                    if (point != null)
                        return point.cPointPassFailStatus;
                    break;

                // Maps the stored status back to the entered value: BooleanFail returns "0" for
                // Pass, BooleanPass returns "1" for Pass, and any other status, including N/A,
                // gives the opposite digit.
                case t_RowType.BooleanPass:
                case t_RowType.BooleanFail:
                    if (point != null)
                    {
                        var result = point.cPointPassFailStatus;
                        if (rowType == t_RowType.BooleanFail)
                        {
                            if (result == "Pass")
                                return "0";
                            return "1";
                        }
                        else if (rowType == t_RowType.BooleanPass)
                        {
                            if (result == "Pass")
                                return "1";
                            return "0";
                        }
                    }
                    break;

                case t_RowType.Checkbox:
                    // Any status other than "unchecked", ignoring case and surrounding spaces,
                    // reads as checked.
                    return point.cPointPassFailStatus.Trim().ToLower() == "unchecked" ? "0" : "1";
            }
            return null;
        }

        /// <summary>
        /// Returns the stored status text of the row's point in the result, or null when the row,
        /// result or point cannot be found.
        /// </summary>
        public static string GetPassFailStatus(NorbetraWebDataContext ctx, decimal nManualTemplateRowUID, decimal nCallSheetResultUID)
        {
            var row = ManualTemplateRow.Retrieve(nManualTemplateRowUID);
            if (row == null)
                return null;

            // Get the callsheetresult
            var csr = ctx.CallSheetResults.Where(csrs => csrs.nCallSheetResultUID == nCallSheetResultUID).FirstOrDefault();

            if (csr == null)
                return null;

            var point = ctx.Points.Where(points => points.nCallSheetResultUID == csr.nCallSheetResultUID
                && points.nPointOrdinal == row.nOrdinal && points.lDeleted == 0 && points.lActive != 0).FirstOrDefault();

            if (point == null)
                return null;

            return point.cPointPassFailStatus;
        }

        /// <summary>
        /// Builds evenly spaced InsideLimit rows for a plain meter by calling the transducer
        /// variant with no output range and span-based full-scale error off.
        /// </summary>
        public static List<ManualTemplateDesignerRow> GenerateWizardSteps(
            double startValue, double endValue, double stepSize, decimal nUnitUID, int resolution,
            double? readingError, bool readingErrorIsPPM, double? fullScaleError, bool fullScaleErrorIsPPM, bool useGreaterOfError,
            double? floor, bool reverseOrder, int numberOfExistingSteps, char separator
            )
        {
            return GenerateWizardTransducerSteps(
                startValue, endValue, stepSize, nUnitUID,
                null, null, null,
                resolution, readingError, readingErrorIsPPM, fullScaleError,
                fullScaleErrorIsPPM, false, useGreaterOfError, floor, reverseOrder, numberOfExistingSteps,
                separator
                );
        }

        /// <summary>
        /// Produces one designer row per step from startValueInput up to and including
        /// endValueInput. With both output ends given, each input value is mapped linearly onto the
        /// output range, the input becomes the reference nominal, and the output becomes the
        /// nominal in nUnitUIDOutput; otherwise the input itself is the nominal. Limits are the
        /// nominal plus and minus the error from CalculateError, rounded to the resolution.
        /// </summary>
        public static List<ManualTemplateDesignerRow> GenerateWizardTransducerSteps(
            double startValueInput, double endValueInput, double stepSizeInput, decimal nUnitUIDInput,
            double? startValueOutput, double? endValueOutput, decimal? nUnitUIDOutput, 
            int resolution, double? readingError, bool readingErrorIsPPM, double? fullScaleError,
            bool fullScaleErrorIsPPM, bool fullScaleErrorUseSpan, bool useGreaterOfError, double? floor, bool reverseOrder, int numberOfExistingSteps,
            char separator
            )
        {
            var retList = new List<ManualTemplateDesignerRow>();

            double nMeterValue = startValueInput;
            // Ordinals continue after existing steps, e.g. with 3 existing steps the first new row
            // is 4.
            int aCount = 1 + numberOfExistingSteps;
            // Slope 1 and intercept 0 make the output equal the input when there is no transducer.
            double slope = 1;
            double intercept = 0;
            decimal unitUIDInput = nUnitUIDInput;
            double? spanValue = null;

            bool isTransducer = endValueOutput != null && startValueOutput != null;
            if (isTransducer)
            {
                // Example: input 0 to 10 mapped to output 4 to 20 gives slope 1.6 and intercept 10
                // × 1.6 − 20 = −4, so input 5 maps to 5 × 1.6 − (−4) = 12.
                slope = (endValueOutput.Value - startValueOutput.Value) / (endValueInput - startValueInput); // slope = (Out2-Out1)/(In2-In1)
                intercept = (endValueInput * slope) - endValueOutput.Value; // y-int = x(slope) - y
                // nUnitUIDOutput must be non-null whenever both output ends are given, since
                // .Value throws on null.
                unitUIDInput = nUnitUIDOutput.Value;
                spanValue = endValueOutput.Value - startValueOutput.Value;
            }

            // Values accumulate by repeated addition, e.g. 0 to 10 by 2.5 gives rows for 0, 2.5,
            // 5, 7.5 and 10.
            while (nMeterValue <= endValueInput)
            {
                var step = new ManualTemplateDesignerRow();

                if (isTransducer)
                {
                    step.cRefNominal = nMeterValue.ToString("F" + resolution, CultureInfo.InvariantCulture);
                    step.nRefUnitUID = nUnitUIDInput;
                }
                else
                {
                    step.cRefNominal = null;
                    step.nRefUnitUID = 1;
                }

                double nOutputValue = nMeterValue * slope - intercept;

                step.cNominal = nOutputValue.ToString("F" + resolution, CultureInfo.InvariantCulture);
                step.nNominalUnitUID = unitUIDInput;

                // A zero output end switches full-scale error to the span, because a percentage of
                // 0 would otherwise always be 0. Without a transducer the same happens when the
                // input end is 0, with span end minus start, e.g. −10 to 0 gives −10, whose
                // magnitude 10 CalculateError uses.
                if (isTransducer)
                {
                    if (endValueOutput == 0)
                    {
                        fullScaleErrorUseSpan = true;
                    }
                }
                else
                {
                    if (endValueInput == 0)
                    {
                        spanValue = endValueInput - startValueInput;
                        fullScaleErrorUseSpan = true;
                    }
                }

                // The full-scale value is the output end for a transducer and the input end
                // otherwise.
                double aErrorCalc = CalculateError(nOutputValue, 
                                                    isTransducer ? endValueOutput : endValueInput,
                                                    spanValue,
                                                    readingError, readingErrorIsPPM,
                                                    fullScaleError, fullScaleErrorIsPPM, fullScaleErrorUseSpan, floor,
                                                    useGreaterOfError);

                // Limits are symmetric about the output value and then rounded through text at the
                // row resolution so they print exactly, e.g. 10 ± 0.07 at resolution 2 gives 9.93
                // and 10.07.
                step.nLowerLimit = nOutputValue - Math.Abs(aErrorCalc);
                step.nUpperLimit = nOutputValue + Math.Abs(aErrorCalc);

                step.nLowerLimit = Convert.ToDouble(step.nLowerLimit.ToString("F" + resolution, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                step.nUpperLimit = Convert.ToDouble(step.nUpperLimit.ToString("F" + resolution, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);

                // The description uses the rounded limits and the symbol of the nominal's unit.
                step.cDescription = GenerateDescriptionForWizard(step.nLowerLimit, step.cNominal, GetUnitSymbol(unitUIDInput), step.nUpperLimit, resolution, separator);
                step.cLabel = null;

                step.cStep = GenerateStepNumber(aCount);

                step.cUncertaintyNotes = null;
                step.lUUTIsSource = 0;
                step.nOrdinal = aCount;
                step.nResolution = resolution;
                step.nRowType = (int)t_RowType.InsideLimit;
                step.nTur = 0;
                step.nUncertainty = 0;

                retList.Add(step);

                nMeterValue += stepSizeInput;
                aCount++;
            }

            // Reversing lists values high to low; RenumberRows then gives them ascending ordinals
            // again, e.g. values 0, 5, 10 with ordinals 1, 2, 3 become 10, 5, 0 with ordinals 1,
            // 2, 3.
            if (reverseOrder)
            {
                retList.Reverse();
                RenumberRows(ref retList);
            }


            return retList;
        }

        /// <summary>
        /// Sets the first active, non-deleted point with this ordinal in the result back to Pass
        /// and saves it; returns false when no such point exists. The result's overall status is
        /// not recomputed here.
        /// </summary>
        public static bool ResetSingleInstanceRowPassFailStatus(decimal nCallSheetResultUID, int nOrdinal)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                var match = ctx.Points
                    .Where(pt => pt.nCallSheetResultUID == nCallSheetResultUID && pt.nPointOrdinal == nOrdinal && pt.lDeleted == 0 && pt.lActive != 0);

                if (match.Count() > 0)
                {
					var m = Point.Retrieve(match.First().nPointUID);
					m.cPointPassFailStatus = "Pass";
					m.Update();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Renders "lower&lt;unit&gt; &lt;= x &lt;= upper&lt;unit&gt;" with both limits at the
        /// given resolution and the decimal point replaced by separator, e.g. 9.93 and 10.07 with
        /// unit V and ',' give "9,93V &lt;= x &lt;= 10,07V".
        /// </summary>
        private static string GenerateDescriptionForWizard(double lower, string nominal, string unit, double upper, int resolution, char separator)
        {
            string lowerStr = lower.ToString("F" + resolution, CultureInfo.InvariantCulture);
            lowerStr = lowerStr.Replace(",", "");
            lowerStr = lowerStr.Replace('.', separator);
            
            string upperStr = upper.ToString("F" + resolution, CultureInfo.InvariantCulture);
            upperStr = upperStr.Replace(",", "");
            upperStr = upperStr.Replace('.', separator);
            return string.Format("{0}{1} <= x <= {2}{3}", lowerStr, unit, upperStr, unit);
        }

        /// <summary>
        /// Reverses the order of the nOrdinal values across the list by swapping from both ends
        /// toward the middle, then rewrites each cStep from its new ordinal; the row objects stay
        /// in place. For 4 rows the loop swaps 0 with 3 and 1 with 2; for 5 rows the middle row
        /// swaps with itself; an empty list does nothing. Every nOrdinal must be non-null, since
        /// .Value is read.
        /// </summary>
        public static void RenumberRows(ref List<ManualTemplateDesignerRow> l)
        {
            int max = l.Count() - 1;
            for (int i = 0; i <= Math.Floor(max / 2.0); i++)
            {
                var tmp = l[i].nOrdinal;
                l[i].nOrdinal = l[max - i].nOrdinal;
                l[max - i].nOrdinal = tmp;
            }
            for (int i = 0; i <= max; i++)
            {
                l[i].cStep = GenerateStepNumber(l[i].nOrdinal.Value);
            }
        }

        private static string GenerateStepNumber(int ordinal)
        {
            return string.Format("{0}", ordinal);
        }

        /// <summary>
        /// Returns the allowed error: reading error as a percentage, or ppm, of the nominal's
        /// magnitude, combined with full-scale error taken on the span or full-scale value, by sum
        /// or, with useGreaterOfError, by the larger; floor is then added. Example: nominal 10 at
        /// 0.5% gives 0.05, full scale 20 at 0.1% gives 0.02; the sum is 0.07, the greater 0.05,
        /// and floor 0.01 makes 0.08 or 0.06.
        /// </summary>
        private static double CalculateError(double nominalValue, double? fullScaleValue, double? spanValue,
            double? readingError, bool readingErrorIsPPM, double? fullScaleError, bool fullScaleErrorIsPPM, bool fullScaleErrorUseSpan,
            double? floor, bool useGreaterOfError)
        {
            double retVal = 0;
            double readingPercent = 0;
            double fullScalePercent = 0;
            double denominator = 100.0;
            if (readingErrorIsPPM)
                denominator = 1000000;
            if (readingError != null)
            {
                readingPercent = Math.Abs(nominalValue) * (Math.Abs(readingError.Value) / denominator);
            }
            // The denominator is reset so the reading's ppm choice does not carry over to the
            // full-scale term.
            denominator = 100.0;
            if (fullScaleErrorIsPPM)
                denominator = 1000000;
            // Full-scale error needs both the full-scale value and the error; the span is used
            // only when requested and available.
            if (fullScaleValue != null && fullScaleError != null)
            {
                if (fullScaleErrorUseSpan && spanValue != null)
                {
                    fullScalePercent = Math.Abs(spanValue.Value) * (Math.Abs(fullScaleError.Value) / denominator);
                }
                else
                {
                    fullScalePercent = Math.Abs(fullScaleValue.Value) * (Math.Abs(fullScaleError.Value) / denominator);
                }
            }

            if (useGreaterOfError)
            {
                retVal = readingPercent > fullScalePercent ? readingPercent : fullScalePercent;
            }
            else
            {
                retVal = readingPercent + fullScalePercent;
            }
            if (floor != null)
                retVal += floor.Value;

            return retVal;
        }

        /// <summary>
        /// Maps a number's text to a format UID by its scale, computed with "." as decimal
        /// separator, using the first active, non-deleted format with that scale. Null text, a
        /// scale of -1 or no matching format all give 14, the same value used for N/A readings.
        /// Opens its own context on each call.
        /// </summary>
        private static decimal GetFormatUID(string numberString)
        {
            if (numberString == null)
                return 14;

            int scale = UnitHelper.GetScaleFromNumberString(numberString, ".");
            if (scale == -1)
                return 14;

            using (var ctx = new NorbetraWebDataContext())
            {
                var format = ctx.Formats.Where(u => u.nScale == scale && u.lDeleted == 0 && u.lActive != 0).FirstOrDefault();
                if (format == null)
                    return 14;
                return format.nFormatUID;
            }
        }

        /// <summary>
        /// The code is stored on new and updated points; the Ref variants differ only by a "!"
        /// after "pass", and types not listed give null.
        /// </summary>
        private static string GetFunctionSelectCode(t_RowType rowType)
        {
            switch (rowType)
            {
                case t_RowType.Blank:
                    return null;
                case t_RowType.BooleanFail:
                    return "Npass";
                case t_RowType.BooleanPass:
                    return "Ypass";
                case t_RowType.Checkbox:
                    return "YN";
                case t_RowType.GreaterThanLimit:
                    return "> pass";
                case t_RowType.InsideLimit:
                    return "> pass <";
                case t_RowType.BoldLabel:
                    return "label";
                case t_RowType.ReportLabel:
                    return "label";
                case t_RowType.LessThanLimit:
                    return "< pass";
                case t_RowType.Textbox:
                    return "text";
                case t_RowType.LessThanLimitRef:
                    return "< pass!";
                case t_RowType.GreaterThanLimitRef:
                    return "> pass!";
                case t_RowType.InsideLimitRef:
                    return "> pass! <";
            }
            return null;
        }

        /// <summary>
        /// Returns 0 for every row type, so no point is marked as a header.
        /// </summary>
        private static int GetIsHeader(t_RowType rowType)
        {
            return 0;
        }

        /// <summary>
        /// Compares the reading with the uncertainty limits. Greater-than types pass at or above
        /// the lower limit and fail when none is stored; inside types pass within both limits
        /// inclusive, a missing limit counting as 0, e.g. 10.2 passes within 9.9 to 10.2. Every
        /// other type passes at or below the upper limit, and a null reading or limit fails because
        /// the lifted comparison is false.
        /// </summary>
        private static string GetPassFail(Point match, PointUncertainty pun, ManualTemplateRow row)
        {
            var rowType = (t_RowType)row.nRowType;
            switch (rowType)
            {
                case t_RowType.GreaterThanLimit:
                case t_RowType.GreaterThanLimitRef:
                    if (pun.nLowerLimit == null)
                        return FAIL;

                    if (match.nUUT >= (pun.nLowerLimit ?? double.MaxValue))
                    {
                        return PASS;
                    }
                    else
                        return FAIL;

                case t_RowType.InsideLimit:
                case t_RowType.InsideLimitRef:
                    if (match.nUUT >= (pun.nLowerLimit ?? 0) && match.nUUT <= (pun.nUpperLimit ?? 0))
                    {
                        return PASS;
                    }
                    return FAIL;

                default:
                    if (match.nUUT <= pun.nUpperLimit)
                        return PASS;
                    return FAIL;
            }
        }

        /// <summary>
        /// Rolls point statuses up by precedence: any Fail, then Fail Indeterminate, Indeterminate,
        /// Pass Indeterminate. Anything else, including no points or only N/A, Checked, empty or
        /// text statuses, gives Pass.
        /// </summary>
        private static string DeterminePassFail(IEnumerable<Point> activePoints)
        {
            //if there currently is any instance of "Fail" return "Fail".
            if (activePoints.Any(x => x.cPointPassFailStatus == "Fail"))
            {
                return "Fail";
            }
            if (activePoints.Any(x => x.cPointPassFailStatus == "Fail Indeterminate"))
            {
                return "Fail Indeterminate";
            }
            if (activePoints.Any(x => x.cPointPassFailStatus == "Indeterminate"))
            {
                return "Indeterminate";
            }
            if (activePoints.Any(x => x.cPointPassFailStatus == "Pass Indeterminate"))
            {
                return "Pass Indeterminate";
            }
            if (activePoints.Any(x => x.cPointPassFailStatus == "Pass"))
            {
                return "Pass";
            }
            return "Pass";
        }

        /// <summary>
        /// Looks up the unit's symbol in its own context; an unknown UID gives an empty string.
        /// </summary>
        private static string GetUnitSymbol(decimal nUnitUID)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                var unit = ctx.Units.Where(u => u.nUnitUID == nUnitUID).FirstOrDefault();
                if(unit == null) {return string.Empty;}
                return unit.cUnitSymbol;
            }
        }
    }
}
