/*
 * Handles the web requests for parts used on a work order (call sheet), each stored as a link
 * between a part and a sheet: forms for creating and editing, JSON saves and deletes, and a
 * redirect to the shared find screen. CallSheetPartViewModel carries the link together with its
 * part, so the single Edit view shows both. Writes check the parent sheet and refuse changes when
 * it is closed, unless the request has isUnlockedFlag equal to true or, for Delete, an isUnlocked
 * session entry exists. Saves bind the posted form, run the link's own validation into ModelState,
 * then insert or update and answer with JSON.
 */
using System;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using bravator.Utility;

namespace bravator.Controllers
{
    /// <summary>
    /// Bundles the link being edited with its part record, which both Edit-view actions load
    /// separately by part id.
    /// </summary>
    public class CallSheetPartViewModel
    {
        public CallSheetPartsLink Link { get; set; }
        public Part Part { get; set; }
    }


    [Table(Name = "CallSheetPartsLinks")]
    public class CallSheetPartsLinkController : ControllerBase
    {

        public ActionResult Create(decimal PartID, decimal? CallSheetID = null)
        {
            var link = new CallSheetPartsLink();

            // A new link gets -1 in its id field, today's local date (not UTC) and quantity 1 as
            // the values the form opens with.
            link.nCallSheetPartLinkUID = -1;
            link.nPartUID = PartID;
            link.tUsedDate = DateTime.Today;
            link.nQuantity = 1;

            // The work order is optional: without CallSheetID, no closed check runs and the sheet
            // and job fields stay at their defaults.
            if (CallSheetID != null) {
                var callSheet = CallSheet.Retrieve(CallSheetID.Value);
                var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

                if (callSheet.IsClosed && !isUnlocked) {
                    throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
                }

                link.nCallSheetUID = CallSheetID.Value;
                // The job number is copied from the sheet, so the link carries both the sheet and
                // its job.
                link.nJobNumberUID = callSheet.nJobNumberUID;
            }

            // CalculateCost is called only after quantity, date and the optional sheet and job
            // fields are set, so it works from these prefilled values.
            link.CalculateCost();

            var part = Part.Retrieve(PartID);

            var viewModel = new CallSheetPartViewModel {
                Link = link,
                Part = part
            };

            return View("Edit", viewModel);
        }

        [HttpPost]
        public ActionResult Create(decimal CallSheetID, decimal PartID, FormCollection submitted)
        {
            // The whole body sits inside the try, so the missing-sheet and closed-sheet exceptions
            // below are caught too and reach the client only as the generic try-again message.
            try
            {
                var link = new CallSheetPartsLink();
                link.nCallSheetUID = CallSheetID;
                link.nPartUID = PartID;

                var callSheet = CallSheet.Retrieve(CallSheetID);
                var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

                if (callSheet == null)
                {
                    throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
                }
                if (callSheet.IsClosed && !isUnlocked)
                {
                    throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
                }

                UpdateModel(link, submitted);

                link.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                // A positive Insert result is the new id, returned as newId; zero or less counts
                // as a failed save.
                var result = link.Insert();
                if (result > 0)
                    return Json(new { success = true, newId = result });
                else
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(decimal id)
        {
            var link = CallSheetPartsLink.Retrieve(id);
            // Part and sheet are both found through ids stored on the link itself.
            var part = Part.Retrieve(link.nPartUID);
            var callSheet = CallSheet.Retrieve(link.nCallSheetUID);
            var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

            if (callSheet.IsClosed && !isUnlocked) {
                // A closed sheet without the unlock flag calls LockScreen, but the same view model
                // is still built and shown.
                LockScreen();
            }

            var viewModel = new CallSheetPartViewModel {
                Link = link,
                Part = part
            };

            return View("Edit", viewModel);
        }

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            var link = CallSheetPartsLink.Retrieve(id);
            var callSheet = CallSheet.Retrieve(link.nCallSheetUID);
            var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

            // Here a closed sheet throws instead of returning JSON; the check comes before
            // binding, so the link is left unchanged.
            if (callSheet.IsClosed && !isUnlocked)
            {
                throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
            }

            UpdateModel(link, submitted);

            // Validation sees the link after the form values are bound onto it.
            link.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            try
            {
                // Only Update is inside the try; its errors are logged and turned into a
                // save-failed message.
                link.Update();
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("CALLSHEETPARTSLINK_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var link = CallSheetPartsLink.Retrieve(id);
            if (link == null) return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Delete reads the unlock state from the isUnlocked session entry rather than from the
            // request parameter.
            var isUnlocked = HttpContext.Session["isUnlocked"] != null;
            var callSheet = CallSheet.Retrieve(link.nCallSheetUID);

            if (callSheet.IsClosed && !isUnlocked)
            {
                return Json(new Json.SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            }

            // Each known delete outcome maps to its own message; any other status gives the
            // generic error.
            var status = link.Delete();

            switch (status)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new Json.SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // Remote instances get the add button disabled, and persistFindScreenOnAdd only counts
            // otherwise.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // The shared Find action reads these TempData values after the redirect to know which
            // controller and search context it serves.
            TempData["Controller"] = "CallSheetPartsLink";
            TempData["Context"] = "FindCallSheetPartsLink";
            return RedirectToAction("Find", "Shared");
        }
    }
}
