/*
 * Assigns call sheets to a technician and feeds the grids of the assignment screen.
 * AssignCallSheets makes the set of active, non-deleted call sheets held by a user match the
 * posted ids. It first clears each held sheet that is not listed, then assigns every listed one.
 * AssignWorkOrder sets or clears a single sheet's technician. Every assignment change is followed
 * by an AuditModel.UpdateReason call. The grid loaders run named queries through HtmlGridHelper
 * and return the store data as JSON.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using bravator.Json;
using System.Web;
using bravator.Models;
using System.Collections.Generic;
using bravator.Helpers;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "TechAssigns")]
    public class TechAssignController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Edit()
        {
            // The blank edit view starts with the current user preselected as the assigned
            // technician.
            return View(new CallSheet() { nAssignedTechUID = NorbetraUser.CurrentUser.nUserUID, });
        }

        public JsonResult AssignCallSheets(decimal[] ids, decimal nUseruID)
        {
            using (var context = new NorbetraWebDataContext())
            {
                // Clearing runs before assigning, so the result is exactly the posted set. For
                // example, a user holding 1, 2 and 3 who is posted ids [2, 4] ends with 2 and 4,
                // and 1 and 3 are cleared. A null ids array clears every sheet the user holds.
                foreach (var callSheet in CallSheet.GetList(w => w.nAssignedTechUID == nUseruID && w.lActive != 0 && w.lDeleted == 0))
                {
                    if (ids == null || !ids.Contains(callSheet.nCallSheetUID))
                    {
                        callSheet.nAssignedTechUID = null;
                        callSheet.Update();
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");
                    }
                }
                // With null ids nothing is assigned. Listed sheets that are inactive or deleted
                // are skipped by the filter.
                if (ids != null)
                foreach (
                    var callSheet in CallSheet.GetList(w => ids.Contains(w.nCallSheetUID) && w.lDeleted == 0 && w.lActive != 0))
                {
                    callSheet.nAssignedTechUID = nUseruID;
                    callSheet.Update();
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");
                }
            }
            return Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_ASSIGNED_CALLSHEET_RECORDS")));
        }
        [HttpPost]
        public JsonResult AssignWorkOrder(decimal nCallSheetUID, decimal? nUseruID)
        {
            using (var context = new NorbetraWebDataContext())
            {
                var callSheet = CallSheet.Retrieve(nCallSheetUID);
                // nUseruID is nullable here, so posting no user unassigns the sheet.
                callSheet.nAssignedTechUID = nUseruID;
                callSheet.Update();
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");
            }
            return Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_ASSIGNED_CALLSHEET_RECORDS")));
        }
        [HttpPost]
        public string LoadAssignedTechGrid(decimal nUserUID)
        {
            string sSpQuery = "FillTechCallsheets";
            // The very large limit and paging off make one response carry all rows.
            object obj = new
            {
                limit = 1500000,
                paging = false
            };
            // The user id goes into the first strReplace slot, which scopes the query to that
            // technician's call sheets.
            var cmr = HtmlGridHelper.RenderGrid(sSpQuery, config: obj, strReplace: new string[] { nUserUID.ToString(), "" });
            // When the helper yields nothing, the action returns null instead of an empty JSON
            // array.
            if (cmr == null)
                return null;
            return cmr.Store.Data.ToJSON();
        }
        [HttpPost]
        public string LoadTechGrid()
        {
            string sSpQuery = "FillgrdTechs";
            object obj = new
            {
                limit = 1500000,
                paging = false
            };
            var cmr = HtmlGridHelper.RenderGrid(sSpQuery, config: obj, strReplace: new string[] { "" });
            if (cmr == null)
                return null;
            return cmr.Store.Data.ToJSON();
        }

        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            return null;
        }
    }
}
