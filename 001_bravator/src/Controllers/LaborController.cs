/*
 * Serves labor entries through MVC actions: a JSON lookup, a pre-filled create form, create and
 * edit posts, delete, and a hand-off to a shared find screen. Labor tied to a call sheet is
 * checked against that call sheet. A closed call sheet blocks the create actions and locks the
 * edit screen unless the request carries isUnlockedFlag set to "true". The post actions return
 * JSON results rather than views, and rebuild the labor rate after form binding and before
 * validation.
 */
using System;
using System.Data.Linq.Mapping;
using System.Web;
using System.Web.Mvc;

using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using bravator.Localization;

using System.Threading;

namespace bravator.Controllers
{
    [Table(Name="Labors")]
    public class LaborController : ControllerBase
    {

        public string Retrieve(decimal id)
        {
            // The thread culture is set before serializing so that numbers and dates in the JSON
            // use the default culture; a missing record yields null.
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            Labor obj = Labor.Retrieve(id);
            return obj == null ? null : obj.ToJSON();
        }

        public ActionResult Create(decimal? CallSheetID)
        {
            Labor obj = new Labor();
            // The new labor defaults to the current user, a UTC start time of now and zero
            // duration; nothing is saved here.
            obj.nUserUID = NorbetraUser.CurrentUser.nUserUID;
            obj.tStartTime = DateTime.UtcNow;
            obj.nDuration = 0;

            if (CallSheetID.HasValue)
            {
                CallSheet wo = CallSheet.Retrieve(CallSheetID.Value);
                // Only the exact string "true" unlocks a closed call sheet; any other value, or
                // none, keeps the block.
                bool isUnlockedFlag = Request.Params["isUnlockedFlag"] == "true";
                if (wo == null)
                {
                    throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
                }
                if (wo.IsClosed && !isUnlockedFlag)
                {
                    throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
                }
                obj.nCallSheetUID = CallSheetID;
                obj.nJobNumberUID = wo.nJobNumberUID;
            }

            // Without a call sheet the rate is the active facility's nRate1; with one it comes
            // from the call sheet rate lookup with two null arguments.
            obj.nRate = (decimal)(obj.nCallSheetUID == null 
                                  ? Funding.GetFacilityRate(NorbetraUser.CurrentUser.ActiveFacility, Funding.FacilityRate.nRate1)
                                  : Funding.GetCallSheetRate(obj.nCallSheetUID.Value, null, null));

            // The Edit view is reused for the unsaved object, so create and edit share one form.
            return View("Edit", obj);
        }

        [HttpPost]
        public ActionResult Create(decimal? CallSheetID, FormCollection submitted)
        {
            Labor obj;

            try
            {
                obj = new Labor();
                if (CallSheetID.HasValue)
                {
                    CallSheet wo = CallSheet.Retrieve(CallSheetID.Value);
                    bool isUnlockedFlag = Request.Params["isUnlockedFlag"] == "true";
                    if (wo == null)
                    {
                        throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
                    }
                    if (wo.IsClosed && !isUnlockedFlag)
                    {
                        throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
                    }
                    obj.nCallSheetUID = CallSheetID;
                }

                // The call sheet checks run before the submitted values are bound into the object.
                UpdateModel(obj, submitted);


                // The rate is recalculated after binding so it reflects the submitted values, and
                // before Validate so validation sees it.
                obj.CalculateLaborRate();

                obj.Validate(ModelState, null);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                decimal newId = obj.Insert();

                // Only a positive id from Insert counts as success; anything else gets the generic
                // failure message.
                if (newId > 0)
                    return Json(new { success = true, id = newId });

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // This catch also takes the missing or closed call sheet exceptions, so their
                // specific messages are replaced by the generic one.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));

            }
        }

        public ActionResult Edit(decimal id)
        {
            Labor obj = Labor.Retrieve(id);
            // Labor without a call sheet is never locked.
            if (obj.nCallSheetUID != null)
            {
                CallSheet wo = CallSheet.Retrieve(obj.nCallSheetUID.Value);
                bool isUnlockedFlag = Request.Params["isUnlockedFlag"] == "true";
                if (wo.IsClosed && !isUnlockedFlag)
                {
                    LockScreen();
                }
            }
            return View(obj);
        }

        /// <summary>
        /// Request validation is turned off, so submitted values that look like markup are
        /// accepted.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            Labor obj = Labor.Retrieve(id);
            UpdateModel(obj, submitted);


            obj.CalculateLaborRate();

            obj.Validate(ModelState, null);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // Only the save is guarded; the failure is logged and a JSON error is returned.
                obj.Update();
            }
            catch (Exception ex)
            {
                LogError(ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));

            }

            return Json(new SimpleAjaxResult(true, L.__("LABOR_SAVED")));

        }
        
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Labor obj = Labor.Retrieve(id);
            // A missing record is mapped to RecordNotLocated so the switch handles it like any
            // other delete outcome.
            byte result = obj == null ? ModelDeleteResult.RecordNotLocated : obj.Delete();
            switch (result)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // On a remote instance the add button is disabled and persistFindScreenOnAdd is
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // TempData carries the controller and context across the redirect to the shared Find
            // action.
            TempData["Controller"] = "Labor";
            TempData["Context"] = "FindLabor";
            return RedirectToAction("Find", "Shared");
        }
    }
}
