/*
 * Builds filters for maintenance-due ("recall") assets from request values and turns them into
 * grid data, a nested grid plugin or a Crystal report written to the response. ProcessFilter is
 * the shared core of Filter, ReloadPlugin and Print: it fills a DataFilter list and returns an
 * ORDER BY fragment. Filter and ReloadPlugin pass the list on as JSON. Print flattens it into SQL
 * text itself and replaces the facility placeholder with the active facility. Dates are converted
 * to universal time before filtering, and each report or grid action puts the thread culture back
 * to the default before rendering.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Localization;
using bravator.Models;
using System.Threading;
using MetTeamShared;
using Microsoft.VisualBasic;
using System.Web;

namespace bravator.Controllers
{
    [Table(Name = "Assets")]
    public class RecallController : ControllerBase
    {
        /// <summary>
        /// Produces the filter list and the ordering text for the other actions. The dates are
        /// passed by ref so that any defaults filled in here reach the caller, and Print relies on
        /// that for its report parameters.
        /// </summary>
        private void ProcessFilter(out string orderBy, out List<DataFilter> filters, ref DateTime? startDate, ref DateTime? endDate, bool allOwners, decimal? owner, 
            bool includeChildren, decimal? department, string location, int excludeIndex, int sortIndex, string faclilityFilter)
        {
            filters = new List<DataFilter>();
            StringBuilder queryStr = new StringBuilder(1024);
            // A missing start falls back to the start of 2000 and a missing end to the current
            // time, so the date range below always has both bounds.
            if (!startDate.HasValue)
            {
                startDate = new DateTime(2000, 1, 1);
            }
            if (!endDate.HasValue)
            {
                endDate = DateTime.Now;
            }
            // Both bounds are inclusive. The format's '/' and ':' are culture-dependent
            // separators, so the invariant culture keeps the text the same under the user culture
            // that callers set.
            filters.Add(new DataFilter() { Column = "tNextMaintDate", Operation = "<=", Conjunction = "AND", Value = endDate.Value.ToString(dateTimeFormatISO, CultureInfo.InvariantCulture) });
            filters.Add(new DataFilter() { Column = "tNextMaintDate", Operation = ">=", Conjunction = "AND", Value = startDate.Value.ToString(dateTimeFormatISO, CultureInfo.InvariantCulture) });

            string strOrderBy = "";
            // Owner filtering applies only when allOwners is false and an owner is given. With
            // includeChildren it becomes a group: equality OR a dbo.IsRelated test whose value
            // packs the owner, the column and 0, so owner 12 gives "12,nFacilityUID,0".
            if (!allOwners && owner.HasValue && owner.HasValue)
            {
                if (!includeChildren)
                {
                    filters.Add(new DataFilter() { Column = "nFacilityUID", Operation = "=", Conjunction = "AND", Value = owner.Value.ToString() });
                }
                else
                {
                    filters.Add(new DataFilter()
                    {
                        Group = new List<DataFilter>()
                {
                    new DataFilter() { Column = "nFacilityUID", Operation = "=", Conjunction = "AND", Value = owner.Value.ToString() },
                    new DataFilter() { Operation = "ISRELATED", Column = "dbo.IsRelated", Conjunction = "OR", Value = owner.Value.ToString() + ",nFacilityUID,0" },
                }
                    });
                }
            }
            // The department filter is independent of includeChildren but is also turned off by
            // allOwners.
            if (!allOwners && department.HasValue && department.HasValue)
            {
                filters.Add(new DataFilter() { Column = "nDepartmentUID", Operation = "=", Conjunction = "AND", Value = department.Value.ToString() });
            }
            // A blank or whitespace-only location adds no filter, but a non-blank one is matched
            // untrimmed.
            if (location != null && location.Trim().Length > 0)
            {
                filters.Add(new DataFilter() { Column = "cPhysicalLocation", Operation = "=", Conjunction = "AND", Value = location });
            }
            // 1 keeps only assets with lOnsite = 0, 2 keeps only those with a nonzero value, and
            // any other index adds no filter. Case 1 also puts the same condition ahead of the
            // ORDER BY text, so Print, which appends orderBy to its WHERE text, gets it twice.
            switch (excludeIndex)
            {
                case 1:
                    strOrderBy += " AND lOnsite = 0 ";
                    filters.Add(new DataFilter() { Column = "lOnsite", Operation = "=", Conjunction = "AND", Value = "0" });
                    break;
                case 2:
                    filters.Add(new DataFilter() { Column = "lOnsite", Operation = "<>", Conjunction = "AND", Value = "0" });
                    break;
                default:
                    break;
            }

            //(nAssignedFacUID = glngFacilityUID OR nMaintenanceFacUID = glngFacilityUID OR nAuthorizedFacUID = glngFacilityUID)
            if (faclilityFilter != null)
            {
                // Each character picks a facility-role column: '0' assigned, '1' maintenance, '2'
                // authorized. The counter also advances on other characters, so only a list whose
                // first character is 0–2 gets AND on its first member. For example, "02" yields
                // nAssignedFacUID (AND) and nAuthorizedFacUID (OR).
                int i = 0;
                string conjunction;
                List<DataFilter> safetyFilter = new List<DataFilter>();
                foreach (char c in faclilityFilter)
                {
                    i++;
                    if (i == 1)
                    {
                        conjunction = "AND";
                    }
                    else
                    {
                        conjunction = "OR";
                    }
                    switch (c)
                    {
                        case '0':
                            // The value is the literal placeholder "glngFacilityUID". Print
                            // replaces it with the active facility after flattening.
                            safetyFilter.Add(new DataFilter() { Column = "nAssignedFacUID", Operation = "=", Conjunction = conjunction, Value = "glngFacilityUID" });
                            break;
                        case '1':
                            safetyFilter.Add(new DataFilter() { Column = "nMaintenanceFacUID", Operation = "=", Conjunction = conjunction, Value = "glngFacilityUID" });
                            break;
                        case '2':
                            safetyFilter.Add(new DataFilter() { Column = "nAuthorizedFacUID", Operation = "=", Conjunction = conjunction, Value = "glngFacilityUID" });
                            break;
                    }
                }
                // The group is added even when no character matched, for example with an empty
                // string.
                filters.Add(new DataFilter()
                {
                    Group = safetyFilter
                });
            }
            // Indexes 0–8 pick a fixed column order, and any other value sorts like 0.
            switch (sortIndex)
            {
                case 0:
                    strOrderBy += " ORDER BY tNextMaintDate, cID";
                    break;
                case 1:
                    strOrderBy += " ORDER BY cFacilityName, tNextMaintDate";
                    break;
                case 2:
                    strOrderBy += " ORDER BY cFacilityName, nDepartmentUID, cID";
                    break;
                case 3:
                    strOrderBy += " ORDER BY cFacilityName, nDepartmentUID, tNextMaintDate";
                    break;
                case 4:
                    strOrderBy += " ORDER BY cDescription, cID";
                    break;
                case 5:
                    strOrderBy += " ORDER BY cDescription, tNextMaintDate";
                    break;
                case 6:
                    strOrderBy += " ORDER BY cPhysicalLocation, cID";
                    break;
                case 7:
                    strOrderBy += " ORDER BY cPhysicalLocation, tNextMaintDate";
                    break;
                case 8:
                    strOrderBy += " ORDER BY cFacilityName, cID";
                    break;
                default:
                    strOrderBy += " ORDER BY tNextMaintDate, cID";
                    break;
            }
            orderBy = strOrderBy;
        }
        /// <summary>
        /// Shows the default view for this action.
        /// </summary>
        public ActionResult Generate()
        {
            return View();
        }

        /// <summary>
        /// Used for filter values with the invariant culture, and for report parameters with
        /// whatever culture is current at that point.
        /// </summary>
        string dateTimeFormatISO = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Returns JSON holding the grid store's rows and the serialized filter text, so the client
        /// can reuse the filter.
        /// </summary>
        [HttpPost]
        public string Filter(DateTime? startDate, DateTime? endDate, bool allOwners, decimal? owner, bool includeChildren, decimal? department, string location, 
            int excludeIndex, int sortIndex, string context = null, string faclilityFilter = null)
        {
            List<DataFilter> filters = new List<DataFilter>();
            StringBuilder queryStr = new StringBuilder(1024);
            string orderBy = "";

            // Filters are built under the user's culture, and the default culture is restored once
            // serialization is done.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            // ToUniversalTime treats a value of unspecified kind as local time.
            if (startDate.HasValue) startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue) endDate = endDate.Value.ToUniversalTime();
            // Without a context the customer recall grid is used.
            context = context ?? "FillGrdRecallCustomers";
            ProcessFilter(out orderBy, out filters, ref startDate, ref endDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, faclilityFilter);
            // Ignoring nulls leaves unset properties out of the JSON. Plain filters carry no
            // Group, and group wrappers carry no Column or Operation.
            string datafilter = JsonConvert.SerializeObject(filters, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore,
                });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            ExtGridPanel grid = null;
            // A context containing "-band", in any case, gets 25-row pages split on the client.
            // Others request up to 15000 rows without local paging. The ordering goes in the
            // second slot of the replacement array.
            if (context.ToLower().Contains("-band"))
            {
                grid = HtmlGridHelper.RenderGrid(context, datafilter, new { PageSize = 25, LocalPaging = true }, new string[] { "", orderBy });
            }
            else
            {
                grid = HtmlGridHelper.RenderGrid(context, datafilter, new { PageSize = 15000, LocalPaging = false }, new string[] { "", orderBy });
            }
            return new { grid.Store.Data, datafilter }.ToJSON();
        }
        /// <summary>
        /// Returns the nested grid partial set up for the services-due band, linking parent and
        /// child rows on nFacilityUID. The ordering text and the filter JSON go in through
        /// ViewData.
        /// </summary>
        [HttpPost]
        public PartialViewResult ReloadPlugin(DateTime? startDate, DateTime? endDate, bool allOwners, decimal? owner, bool includeChildren, decimal? department, string location, 
            int excludeIndex, int sortIndex, string context = null, string faclilityFilter = null)
        {
            List<DataFilter> filters = new List<DataFilter>();
            string orderBy = "";
            if (startDate.HasValue) startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue) endDate = endDate.Value.ToUniversalTime();
            ProcessFilter(out orderBy, out filters, ref startDate, ref endDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, faclilityFilter);
            string datafilter = JsonConvert.SerializeObject(filters, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
            });

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            ViewData["NestedGridContext"] = "FillgrdServicesDue-Band1";
            ViewData["PluginName"] = "nestedServicesDue";
            ViewData["NestedGridListener"] = "nestedListener";
            ViewData["ParentLinkID"] = "nFacilityUID";
            ViewData["ChildLinkID"] = "nFacilityUID";
            ViewData["strReplace"] = orderBy;
            ViewData["DataFilter"] = datafilter;

            return PartialView("~/Views/Grid/NestedGridPlugin.ascx");
        }

        /// <summary>
        /// Customer-portal print. It builds its own filters instead of using ProcessFilter: quoted
        /// date bounds plus an IN list of facility ids.
        /// </summary>
        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerRecallPrint(DateTime? startDate, DateTime? endDate, string[] nFacilityUID)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            List<DataFilter> filters = new List<DataFilter>();
            StringBuilder queryStr = new StringBuilder();

            if (startDate.HasValue) startDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue) endDate = endDate.Value.ToUniversalTime();

            Thread.CurrentThread.CurrentCulture = Localization.LocalizationService.GetUserCulture();

            filters.Add(new DataFilter() { Column = "tNextMaintDate", Operation = "<=", Conjunction = "AND", Quoted = true, Value = endDate.Value.ToString(dateTimeFormatISO, CultureInfo.InvariantCulture) });
            filters.Add(new DataFilter() { Column = "tNextMaintDate", Operation = ">=", Conjunction = "AND", Quoted = true, Value = startDate.Value.ToString(dateTimeFormatISO, CultureInfo.InvariantCulture) });

            string filterFac = "";
            // Each id is trimmed and parsed with the invariant culture, and null or non-numeric
            // entries are skipped. For example, [" 5", "x", "7"] becomes "5,7,", and the trailing
            // comma is then cut off.
            foreach (string fac in nFacilityUID)
            {
                decimal facUID;
                if (fac != null && decimal.TryParse(fac.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out facUID))
                {
                    filterFac += facUID.ToString(CultureInfo.InvariantCulture) + ",";
                }
            }
            if (filterFac.Length > 0) filterFac = filterFac.Substring(0, filterFac.Length - 1);

            filters.Add(new DataFilter() { Column = "nFacilityUID", Operation = "IN", Value = filterFac });
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            // Nothing is rendered without a signed-in user.
            if (NorbetraUser.CurrentUser == null) return null;

            // The default culture is current here, so these strings may use different separators
            // than the invariant filter values.
            parameters.Add("StartDate", startDate.Value.ToString(dateTimeFormatISO));
            parameters.Add("EndDate", endDate.Value.ToString(dateTimeFormatISO));

            String reportFile = "";
            // The report file comes from the "Recall - Customer Portal" system default, with an
            // empty fallback.
            reportFile = SystemDefault.GetValue("Recall - Customer Portal", "");
            String NestedReportContext = "FillGrdRecallCustomerPortal";
            CrystalController controller = new CrystalController();

            IReportDocument rptDoc = controller.RenderSQLReport(reportFile, NestedReportContext, new string[] { "", "" }, parameters, null, true, Response, filters.ToArray());
            // The report is written straight into the response stream, so the action returns null
            // rather than a view.
            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, rptDoc, "Print", false);
            return null;
        }

        /// <summary>
        /// Prints the recall report, grouped (shaped) or flat according to flat, building its SQL
        /// WHERE text from the ProcessFilter output.
        /// </summary>
        public ActionResult Print(DateTime? startDate, DateTime? endDate, string facilityFilter, bool allOwners, bool flat, decimal? owner, bool includeChildren, decimal? department, 
            string location, int sortIndex, int excludeIndex, string excludeMsg, string sortMsg, string lab = "")
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            List<DataFilter> filters = new List<DataFilter>();
            StringBuilder queryStr = new StringBuilder(1024);
            StringBuilder filterStr = new StringBuilder(1024);
            string orderBy = "";

            // The sort and exclusion captions arrive as localization keys and are translated
            // before use.
            sortMsg = L.__(sortMsg);
            excludeMsg = L.__(excludeMsg);
            DateTime? oStartDate = null;
            DateTime? oEndDate = null;

            // Separate copies carry the UTC dates so ProcessFilter's defaults land in them and the
            // parameters stay untouched.
            if (startDate.HasValue) oStartDate = startDate.Value.ToUniversalTime();
            if (endDate.HasValue) oEndDate = endDate.Value.ToUniversalTime();

            Thread.CurrentThread.CurrentCulture = LocalizationService.GetUserCulture();

            ProcessFilter(out orderBy, out filters, ref oStartDate, ref oEndDate, allOwners, owner, includeChildren, department, location, excludeIndex, sortIndex, facilityFilter);
            
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            string reportType = string.Empty;
            // The reportType query value selects the output format for RenderToOutputStream. It
            // stays empty when absent.
            if (Request.QueryString["reportType"] != null) reportType = Request.QueryString["reportType"].ToString();

            // Flattens the filters into text. A group always joins with AND and is wrapped in
            // parentheses, and its first member's conjunction is dropped by the m counter. For
            // example, a two-member group gives " AND ( a OR b) ".
            foreach (DataFilter filter in filters)
            {
                if (filter.Group != null)
                {
                    queryStr.Append(" AND (");
                    int m = 0;
                    foreach (DataFilter dF in filter.Group)
                    {
                        queryStr.Append(" " + ((m++ == 0) ? "" : dF.Conjunction) + " " + dF.ToString());
                    }
                    queryStr.Append(") ");
                    // The placeholder is replaced across all text built so far with the active
                    // facility's string form.
                    queryStr = queryStr.Replace("glngFacilityUID", NorbetraUser.CurrentUser.ActiveFacility.ToString());
                }
                else
                {
                    queryStr.Append(" " + filter.Conjunction + " " + filter.ToString());
                }
            }
            // The shaped report's second band gets the filters plus ordering, and its first band
            // gets the filters alone.
            filterStr.Append(queryStr.ToString());
            filterStr.Append(" " + orderBy);

            String reportFile = "";
            String NestedReportContext = "FillGrdRecallCustomers";
            String NestedReportContext0 = "FillgrdServicesDue-Band0";
            String NestedReportContext1 = "FillgrdServicesDue-Band1";
            CrystalController controller = new CrystalController();

            if (NorbetraUser.CurrentUser == null) return null;

            if (!oStartDate.HasValue || !oEndDate.HasValue) return null;

            sortMsg = sortMsg ?? "";
            excludeMsg = excludeMsg ?? "";
            // Example: sortMsg "By date" with excludeMsg "Onsite" gives "By date" followed by the
            // localized EXCLUDING text and "Onsite". With no exclusion only the sort caption and a
            // trailing space remain.
            string sort = sortMsg + " " + (excludeMsg.Length > 0 ? " " + L.__("EXCLUDING_TXT") + " " + excludeMsg : "");
            parameters.Add("Lab", lab);
            parameters.Add("StartDate", oStartDate.Value.ToString(dateTimeFormatISO));
            parameters.Add("EndDate", oEndDate.Value.ToString(dateTimeFormatISO));
            parameters.Add("Sort", sort);

            reportFile = "";
            // The grouped and flat layouts use different system-default report files.
            if (!flat)
            {
                reportFile = SystemDefault.GetValue("Recall", "");
            }
            else
            {
                reportFile = SystemDefault.GetValue("Recall - No group", "");
            }   

            IReportDocument rptDoc = null;
            if (!flat) //We want shaped report
            {
                rptDoc = controller.RenderShapedSQLReport(reportFile, NestedReportContext0, NestedReportContext1, parameters,
                    new string[] { queryStr.ToString() }, new string[] { "", filterStr.ToString() }, null, null,
                    true, Response);
            }
            else //Flat report
            {
                // For the flat report the ordering is appended to the WHERE text itself, in the
                // second slot of the replacement array.
                queryStr.Append(" " + orderBy);
                rptDoc = controller.RenderSQLReport(reportFile, NestedReportContext, new string[] { "", queryStr.ToString() }, parameters, null, true, Response, null); 
            }

            CrystalHelper.RenderToOutputStream(System.Web.HttpContext.Current.Response, rptDoc, reportType, false);
            return null;
        }

        /// <summary>
        /// Returns JSON listing each distinct, trimmed, non-blank physical location of the owner's
        /// assets. A null or 0 department means all departments.
        /// </summary>
        public string GetLocations(decimal nOwnerUID, decimal? nDepartmentUID)
        {
            List<string> locations = new List<string>();
            List<Asset> all = Asset.GetList(w => w.nFacilityUID == nOwnerUID, false).ToList();
            foreach (Asset asset in all)
            {
                if ((nDepartmentUID.HasValue && (asset.nDepartmentUID == nDepartmentUID || nDepartmentUID == 0)) || !nDepartmentUID.HasValue)
                    if ((asset.cPhysicalLocation ?? "").Trim().Length > 0 && !locations.Contains(asset.cPhysicalLocation.Trim())) locations.Add(asset.cPhysicalLocation.Trim());
            }

            // The JSON is built by hand as {"Values":[{"Value":"..."},...]}, and no locations
            // gives an empty array.
            string str = "{ \"Values\": [";
            foreach (string s in locations)
                str += "{ \"Value\": \"" + s + "\"},";

            // Removes the comma left after the last entry.
            if (locations.Count > 0)
                str = str.Remove(str.Length - 1, 1);

            str += "]}";
            return str;
        }
    }

    /// <summary>
    /// Holds a file's name and its raw bytes.
    /// </summary>
    public class ReceiveBatchFile
    {
        public String FileName { get; set; }
        public Byte[] FileData { get; set; }
    }
}
