using System.Collections.Generic;
using System.Linq;
using bravator.Models;
using bravator.Controllers;

namespace bravator.Helpers
{
	public class CallSheetHelper
    {
        /// <summary>
        /// Determine work order pass fail status based on results in call sheet results list
        /// As Left pass/fail status is used if available.
        /// If there is no As Left results, As Found pass/fail status is used.
        /// </summary>
        internal static string DeterminePassFail(decimal nCallSheetUID, NorbetraWebDataContext ctx)
        {
            decimal nAssetUID = CallSheet.Retrieve(nCallSheetUID, ctx).nAssetUID;
            decimal nTypeUID = Asset.Retrieve(nAssetUID, ctx).nTypeUID;

            // Get a collection of Type Procedure Defaults Active
            IQueryable<TypeProcedureDefault> typeProcedureDefaults = ctx.TypeProcedureDefaults.Where(x => x.nTypeUID == nTypeUID
                && (x.cMaintenanceType == "Calibration" || x.cMaintenanceType == "Cal/Repair")
                && x.lDeleted == 0 && x.lActive != 0).Select(tpds => tpds);
            // Get all the call sheet results for each type procedure default
            List<CallSheetResult> activeCallSheetResults = new List<CallSheetResult>();
            // Only results whose procedure is an active, undeleted calibration default for the
            // asset's type are collected; results under other procedures are ignored.
            foreach (TypeProcedureDefault tpd in typeProcedureDefaults)
            {
                // Copied into a local so the query below compares against this procedure's value.
                decimal nProcedureUID = tpd.nProcedureUID;
                IQueryable<CallSheetResult> callSheetResults = ctx.CallSheetResults.Where(x => x.nCallSheetUID == nCallSheetUID
                    && x.nProcedureUID == nProcedureUID
                    && x.lDeleted == 0 && x.lActive != 0).Select(csrs => csrs);
                // The Count call runs the query once, and ToList runs it a second time.
                if (callSheetResults.Count() > 0)
                {
                    activeCallSheetResults.AddRange(callSheetResults.ToList());
                }
            }
            return DeterminePassFail(activeCallSheetResults);
        }

        /// <summary>
        /// Determine Pass Fail status based on a collection of Call Sheet Results
        /// </summary>
        internal static string DeterminePassFail(IEnumerable<CallSheetResult> activeCallSheetResults)
        {
            // Get AsLeft Call Sheet Results
            // If there are no As Left results then use As Found
            IEnumerable<CallSheetResult> car = activeCallSheetResults.Where(x => x.cCallSheetResultType == "As Left" || x.cCallSheetResultType == "Found\\Left");
            // If no result is typed As Left or Found\Left, every result is rated instead, so As
            // Found and any other types count together.
            if (car.Count() == 0)
            {
                car = activeCallSheetResults;
            }
            // An empty list, or one with no active results, rates as Indeterminate rather than
            // Pass.
            if (car.Count() == 0)
            {
                return "Indeterminate";
            }
            else if (car.Where(x => x.cStatus == "Fail").Any())
            {
                return "Fail";
            }
            else if (car.Where(x => x.cStatus == "Fail Indeterminate").Any())
            {
                return "Fail Indeterminate";
            }
            else if (car.Where(x => x.cStatus == "Indeterminate").Any())
            {
                return "Indeterminate";
            }
            else if (car.Where(x => x.cStatus == "Pass Indeterminate").Any())
            {
                return "Pass Indeterminate";
            }
            else if (car.Where(x => x.cStatus == "Pass").Any())
            {
                return "Pass";
            }
            // Results whose status matches none of the listed values are treated as Pass.
            return "Pass";
        }

        /// <summary>
        /// Get Work Order Results for a specific Call Sheet
        /// </summary>
        public static string GetWorkOrderResults(decimal nCallSheetUID)
        {
            string cWorkOrderResults;
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                IQueryable<CallSheet> csr = ctx.CallSheets.Where(cs =>
                    cs.nCallSheetUID == nCallSheetUID
                    && cs.lDeleted == 0 && cs.lActive != 0);
                // A missing, deleted or inactive call sheet yields an empty string instead of
                // null.
                if (csr.Any())
                {
                    cWorkOrderResults = csr.First().cWorkOrderResults;
                }
                else
                {
                    cWorkOrderResults = string.Empty;
                }
            }
            return cWorkOrderResults;
        }

        public static bool IsValidPassFailStatus(string data)
        {
            List<ComboItem> laItems = UCIHelper.GetComboItems("CallSheets", "cWorkOrderResults");
            // An empty combo list rejects every status, including null.
            if (laItems.Count == 0) { return false; }
            return laItems.Select(x => x.cText).Contains(data);
        }
	}
}
