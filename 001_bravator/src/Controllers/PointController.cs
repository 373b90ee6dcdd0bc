/*
 * Serves the point readings screen and its AJAX endpoints: a view for one point, a JSON grid of
 * its readings, lookups for the point description and column map, and validate, update, clone and
 * delete actions on single readings. Each action passes the work to PointHelper,
 * PointReadingHelper or HtmlGridHelper and wraps the outcome as JSON. Most outcomes are sent as a
 * SimpleAjaxResult, which pairs a success flag with a message. Cloning runs with change tracking
 * switched on, and a finally block switches it off again.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using System.Linq.Dynamic;
using System.Data.SqlClient;
using System.Web.UI;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    [Table(Name = "Points")]
    public class PointController : ControllerBase
    {
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public ActionResult PointReadingsViewer(decimal nPointUID, bool allowEditing)
        {
            // The flag reaches the view only through ViewBag, so the view decides whether readings
            // can be edited.
            ViewBag.allowEditing = allowEditing;
            Point point = Point.Retrieve(nPointUID);
            if (point == null)
            {
                // When no point is found, the action returns null instead of a view, because there
                // is no model to render.
                return null;
            }

            return View(point);
        }

        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public string PointReadingsViewerContext(string cContext, decimal nPointUID, object editor, string orderBy)
        {
            // An empty sort field from the client is turned into null, so it is passed on the same
            // way as an absent one.
            if (string.IsNullOrEmpty(orderBy))
            {
                orderBy = null;
            }
            // The point UID goes in as the only element of a string array, alongside the context,
            // the editor and the sort field.
            var myGrid = HtmlGridHelper.RenderGridEd(cContext, null, null, new[] { nPointUID.ToString() }, false, editor: editor, sortField: orderBy);
            if (myGrid == null)
            {
                return null;
            }
            return myGrid.ToJSON();
        }
        
        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public string GetPointDescription(decimal nPointUID)
        {
            var pointDescription = PointHelper.GetPointDescription(nPointUID);
            return pointDescription.ToJSON();
        }
        
        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public string GetSqlMap(string cContext, decimal? nCustomerUID)
        {
            var jsonPoints = PointHelper.GetUDFTableColumnsByContext(cContext, nCustomerUID);
            return jsonPoints;
        }

        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public ActionResult ValidatePointReadingData(string ColumnInfo, string NewVal)
        {
            string errMsg = PointReadingHelper.ValidatePointReadingData(ColumnInfo, NewVal);
            // Validation counts as passed when the returned message is blank after trimming. For
            // example, " " trims to length 0, so the result reports success.
            return Json(new SimpleAjaxResult(errMsg.Trim().Length == 0, errMsg));
        }

        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public ActionResult UpdatePointReadingData(decimal nPointUID, string ColumnInfo, string NewVal, decimal nPointReadingUID)
        {
            string errMsg = string.Empty;
            // errMsg is filled through the out parameter and reaches the client only when the
            // update fails.
            var updateSuccess = PointReadingHelper.UpdatePointReadingData(nPointUID, ColumnInfo, NewVal, nPointReadingUID, out errMsg);
            if (updateSuccess)
            {
                return Json(new SimpleAjaxResult(true, string.Empty));
            }

            return Json(new SimpleAjaxResult(false, errMsg));
        }

        [HttpPost]
        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public ActionResult ClonePointReading(decimal nPointUID, decimal nPointReadingToCloneUID, int nReadingOrdinal)
        {
            string suggestedPointDescription = string.Empty;
            try
            {
                // Tracking is switched on before the clone, and the finally block switches it off
                // whether the clone returns normally, reports failure or throws.
                PointHelper.SetChangeTracking(true);

                var nPointReadingUID = PointReadingHelper.ClonePointReading(nPointUID, nPointReadingToCloneUID, nReadingOrdinal, out suggestedPointDescription);
                // A result of -1 means the clone did not happen. In that case the out string is
                // sent back as the failure message.
                if (nPointReadingUID == -1)
                {
                    return Json(new SimpleAjaxResult(false, suggestedPointDescription));
                }

                // On success the message carries the point UID, not the UID of the new reading.
                return Json(new SimpleAjaxResult(true, Convert.ToString(nPointUID)));
            }
            catch (Exception clonePointReadingException)
            {
                // Exceptions are not passed up. They become a failed result that carries the
                // exception message.
                return Json(new SimpleAjaxResult(false, clonePointReadingException.Message));
            }
            finally
            {
                PointHelper.SetChangeTracking(false);
            }
        }

        [AllowedModes(new ModuleType[] { ModuleType.ALL })]
        public ActionResult DeletePointReading(decimal nPointReadingUID) 
        {
            string errMsg = string.Empty;
            // Only the boolean outcome of the delete decides the success flag sent back.
            var deleteSuccess = PointReadingHelper.DeletePointReading(nPointReadingUID);
            if (deleteSuccess)
            {
                return Json(new SimpleAjaxResult(true, string.Empty));
            }

            return Json(new SimpleAjaxResult(false, errMsg));
        }
    }

}
