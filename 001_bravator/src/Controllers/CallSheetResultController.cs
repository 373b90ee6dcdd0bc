/*
 * Serves the AJAX endpoints of a call sheet result screen: deleting a result, rendering its view
 * and point grid, and validating, editing, cloning and deleting its points, plus a check of the
 * current user's edit group. Most actions pass the work to CallSheetResult, PointHelper or
 * HtmlGridHelper and wrap the outcome in a SimpleAjaxResult. That result carries a success flag
 * and either a localized message or the helper's error text. LoadResultViewContext and GetSqlMap
 * return serialized strings instead of a JsonResult.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using System.Web.Mvc;
using System.Web.SessionState;
using System.Security.Principal;
using bravator.Localization;

namespace bravator.Controllers
{
    [Table(Name="CallSheetResults")]
    public class CallSheetResultController : ControllerBase
    {
        [AllowedModes(Helpers.ModuleType.ALL)]
        public ActionResult DeleteWithDependents(decimal id)
        {
            // A missing result is reported before the work order is looked up.
            CallSheetResult callSheetResult = CallSheetResult.Retrieve(id);
            if (callSheetResult == null) return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Any non-null session value under isUnlocked counts as unlocked. Only then may a
            // result of a closed work order be deleted.
            bool isUnlocked = HttpContext.Session["isUnlocked"] != null;

            CallSheet callSheet = CallSheet.Retrieve(callSheetResult.nCallSheetUID);
            if (callSheet.IsClosed && !isUnlocked)
            {
                return Json(new SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            }

            // The delete reports by code: 0 means deleted, 1 means blocked by referencing data and
            // 2 means not found. Every other code becomes the generic error message.
            switch (callSheetResult.DeleteWithDependents())
            {
                case 0:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case 1:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case 2:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        [AllowedModes(Helpers.ModuleType.ALL)]
        public ActionResult LoadResultView(decimal nCallSheetResultUID, bool allowEditing)
        {
            // ViewBag is used through dynamic so the view can read allowEditing.
            dynamic viewBag = ViewBag;
            viewBag.allowEditing = allowEditing;

            CallSheetResult csr = CallSheetResult.Retrieve(nCallSheetResultUID);
            // A missing result yields a null ActionResult instead of a view.
            if (csr == null) return null;

            return View(csr);
        }

        /// <summary>
        /// Loads result view context and generates ExtJS GridPanel object.
        /// </summary>
        /// <param name="cContext">GetCOMPASS_Results, GetDeliverables, GetGeneralResults, GetManualEstimate, GetPSURs, GetUDFResults</param>
        /// <param name="nCallSheetResultUID">Work Order Result ID</param>
        /// <param name="editor">Editor configuration</param>
        /// <param name="orderBy">Point Order By query</param>
        /// <returns>JSON of ExtJs GridPanel contents</returns>
        [HttpPost]
        [AllowedModes(Helpers.ModuleType.ALL)]
        public string LoadResultViewContext(string cContext, decimal nCallSheetResultUID, object editor, string orderBy)
        {
            // An empty orderBy becomes null, so the grid helper gets a single form for "no
            // ordering".
            if (String.IsNullOrEmpty(orderBy)) orderBy = null;

            // For the COMPASS context only, the helper context for this result is refreshed before
            // the grid is rendered.
            if (cContext == "GetCOMPASS_Results") CompassHelper.UpdateContext(nCallSheetResultUID);

            // The result UID goes to the grid as its single string parameter. A null panel is
            // passed back as null rather than as JSON.
            var panel = bravator.Helpers.HtmlGridHelper.RenderGridEd(cContext, null, null, new[] { nCallSheetResultUID.ToString() }, false, null, orderBy, editor);
            if (panel == null) return null;

            return panel.ToJSON();
        }

        /// <summary>
        /// Gets the SQL map of the point fields for a given context.
        /// </summary>
        /// <param name="cContext">Grid Context</param>
        /// <param name="nCustomerUID">(Optional) associated Customer for the User Defined Fields</param>
        /// <returns>JSON array of Point Fields Map</returns>
        [AllowedModes(Helpers.ModuleType.ALL)]
        [HttpPost]
        public string GetSqlMap(string cContext, decimal? nCustomerUID)
        {
            return PointHelper.GetUDFTableColumnsByContext(cContext, nCustomerUID);
        }

        [HttpPost]
        [AllowedModes(Helpers.ModuleType.ALL)]
        public ActionResult ValidatePointData(string ColumnInfo, string NewVal)
        {
            string validationError = PointHelper.ValidatePointData(ColumnInfo, NewVal);
            // Validation passes when the returned message is blank after trimming. The message is
            // sent in both cases, so on success it is empty or whitespace.
            return Json(new SimpleAjaxResult(validationError.Trim().Length == 0, validationError));
        }

        /// <summary>
        /// Updates the point object based on the ColumnInfo key and cell value.
        /// </summary>
        /// <param name="nCallSheetResultUID">Call Sheet Result Unique Indentifier</param>
        /// <param name="ColumnInfo">SQL Mapping</param>
        /// <param name="NewVal">New Value to Save</param>
        /// <param name="nPointUID">Point Unique Identifier</param>
        /// <returns>Success/Failure Response</returns>
        [AllowedModes(Helpers.ModuleType.ALL)]
        [HttpPost]
        public ActionResult UpdatePointData(decimal nCallSheetResultUID, string ColumnInfo, string NewVal, decimal nPointUID)
        {
            string errorMsg = String.Empty;
            // The helper fills errorMsg, and it is only used when the helper returns false.
            bool success = PointHelper.UpdatePointData(nCallSheetResultUID, ColumnInfo, NewVal, nPointUID, out errorMsg);
            if (success) return Json(new SimpleAjaxResult(true, String.Empty));
            return Json(new SimpleAjaxResult(false, errorMsg));
        }

        /// <summary>
        /// Clones a point insert to index requested.
        /// </summary>
        /// <param name="nPointOrdinal">Index to insert before</param>
        /// <returns>Cloned Point New UID</returns>
        [AllowedModes(Helpers.ModuleType.ALL)]
        [HttpPost]
        public ActionResult ClonePoint(decimal nCallSheetResultUID, decimal nPointToCloneUID, int nPointOrdinal)
        {
            string errorMsg = String.Empty;
            try
            {
                // Change tracking is on only for the clone. The finally block turns it off on
                // every exit, including the early failure return and exceptions.
                PointHelper.SetChangeTracking(true);
                decimal newPointUID = PointHelper.ClonePoint(nCallSheetResultUID, nPointToCloneUID, nPointOrdinal, out errorMsg);
                // A UID of -1 signals failure, with the reason in errorMsg. On success the new UID
                // is returned as the message text.
                if (newPointUID == -1) return Json(new SimpleAjaxResult(false, errorMsg));
                return Json(new SimpleAjaxResult(true, Convert.ToString(newPointUID)));
            }
            catch (Exception ex)
            {
                // Any exception from the clone is returned to the client as a failure carrying its
                // message.
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
            finally
            {
                PointHelper.SetChangeTracking(false);
            }
        }

        [HttpPost]
        [AllowedModes(Helpers.ModuleType.ALL)]
        public void SetCurrentSeparator(string separator)
        {
            // The separator is stored in the UserPreference record with UID 1. If that record is
            // missing, the call does nothing.
            UserPreference userPref = UserPreference.Retrieve(1);
            if (userPref == null) return;
            userPref.cValue = separator;
            userPref.Update();
        }

        [AllowedModes(Helpers.ModuleType.ALL)]
        public ActionResult DeletePoint(decimal nPointUID)
        {
            string errorMsg = String.Empty;
            bool success = PointHelper.DeletePoint(nPointUID, out errorMsg);
            if (success) return Json(new SimpleAjaxResult(true, String.Empty));
            else return Json(new SimpleAjaxResult(false, errorMsg));
        }

        [HttpPost]
        [AllowedModes(Helpers.ModuleType.ALL)]
        public Boolean GetUserSecurityGroupPermission()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                NorbetraUser userID = NorbetraUser.CurrentUser;
                // Single requires exactly one security group with this name and throws if there
                // are none or several.
                var GroupID = (from vk in db.SecurityGroups
                               where vk.cGroupName == "MET/CAL Edit Results"
                               select vk.nSecurityGroupUID).Single();

                // Returns true only for a membership of the current user in that group that is
                // active and not deleted.
                return db.SecurityGroupMembers.Any(r => r.nSecurityGroupUID == GroupID && r.nUserUID == userID.nUserUID && r.lActive != 0 && r.lDeleted == 0);
            }
        }
    }
}
