/*
 * Handles the web requests for log entries attached to a work order (call sheet): forms for
 * creating and editing, JSON saves and deletes, a redirect to the shared find screen, and paged
 * list data. Every write path first loads the parent call sheet and refuses changes when it is
 * closed, unless the request carries isUnlockedFlag set to true (Delete instead looks for an
 * isUnlocked session entry). Saves bind the posted form into the model, swap the status text for
 * its dropdown key, and run the model's own validation into ModelState. Only then do they insert
 * or update, answering with JSON for the client script.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using System.Data.SqlClient;
using bravator.Utility;

namespace bravator.Controllers
{
    [Table(Name = "CallSheetLogs")]
    public class CallSheetLogController : ControllerBase
    {
        public ActionResult Index()
        {
            // Index has no page of its own; the permanent redirect sends browsers and caches to
            // List instead.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create(decimal CallSheetID)
        {
            // check the work order to ensure it's no allow additions to closed work orders.
            var callSheet = CallSheet.Retrieve(CallSheetID);
            // The comparison is an exact, case-sensitive string match, so only the value true
            // unlocks; a missing parameter yields null and leaves the sheet locked.
            var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

            // A missing sheet is tested before IsClosed so the property is never read on null;
            // both cases throw because this action renders a view rather than returning JSON.
            if (callSheet == null)
            {
                throw new Exception(L.__("WORK_ORDER_DOES_NOT_EXIST_MSG"));
            }
            if (callSheet.IsClosed && !isUnlocked)
            {
                throw new Exception(L.__("WORK_ORDER_IS_CLOSED_MSG"));
            }

            // Pre-fill the user and date of the callSheetLog.
            CallSheetLog callSheetLog = new CallSheetLog() {
                nCallSheetUID = CallSheetID,
                nUserUID = NorbetraUser.CurrentUser.nUserUID,
                tDate = DateTime.UtcNow
            };

            // The new entry reuses the Edit view, already holding the sheet id, the current user
            // and the current UTC time.
            return View("Edit", callSheetLog);
        }

        [HttpPost]
        public ActionResult Create(decimal CallSheetID, FormCollection submitted)
        {
            // The closed-sheet guard is repeated here outside the try block, so these exceptions
            // reach the caller rather than being turned into the generic JSON error below.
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

            try
            {
                CallSheetLog callSheetLog = new CallSheetLog();
                UpdateModel(callSheetLog, submitted);
                // The sheet id is set after binding, so the route's CallSheetID wins over any
                // posted nCallSheetUID.
                callSheetLog.nCallSheetUID = CallSheetID;

                // Store the translation of the various selected field values.
                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    // The submitted status text is looked up in the CallSheets cCallSheetStatus
                    // dropdown and replaced by its key; when the lookup returns null, the ?? keeps
                    // the value exactly as posted.
                    callSheetLog.cStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus", callSheetLog.cStatus) ?? callSheetLog.cStatus;
                }

                // Validation runs after the translation, so it checks the key that will be stored.
                callSheetLog.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                // Insert's return is read as the new record id: a positive number goes back as
                // newId, while zero or less is reported as a failed save.
                var result = callSheetLog.Insert();
                if (result > 0)
                    return Json(new { success = true, newId = result });
                else
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception from binding, lookup, validation or insert ends here with the same
                // generic message and is not logged.
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(long id)
        {
            var callSheetLog = CallSheetLog.Retrieve(id);
            // The parent sheet is found through the log's own nCallSheetUID, since the URL carries
            // only the log id.
            var callSheet = CallSheet.Retrieve(callSheetLog.nCallSheetUID);
            var isUnlocked = Request.Params["isUnlockedFlag"] == "true";

            if (callSheet.IsClosed && !isUnlocked)
            {
                // A closed sheet without the unlock flag still renders the view, after LockScreen
                // is called.
                LockScreen();
            }
            else if (isUnlocked)
            {
                // Store that this view was unlocked.
                ViewData["unlocked"] = true;
                // The unlock is recorded in ViewData for the view and in HttpContext.Items for
                // code later in the same request; this happens whenever the flag is set, whether
                // or not the sheet is closed.
                System.Web.HttpContext.Current.Items["unlocked"] = true;
            }

            return View(callSheetLog);
        }

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            var callSheetLog = CallSheetLog.Retrieve(id);
            var isUnlocked = Request.Params["isUnlockedFlag"] == "true";
            var callSheet = CallSheet.Retrieve(callSheetLog.nCallSheetUID);

            if (callSheet.IsClosed && !isUnlocked)
            {
                // On save, a closed sheet returns a JSON failure instead of throwing, so the
                // client can show the message.
                return Json(new Json.SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            }

            // Binding onto the loaded record means fields absent from the form keep their stored
            // values.
            UpdateModel(callSheetLog, submitted);

            // Store the translation of the various selected field values.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                callSheetLog.cStatus = LocaleHelper.GetDropdownKey(db, "CallSheets", "cCallSheetStatus", callSheetLog.cStatus) ?? callSheetLog.cStatus;
            }

            callSheetLog.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            try
            {
                // Only the database update is wrapped; its errors are logged and answered with a
                // save-failed message.
                callSheetLog.Update();
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("CALLSHEETLOG_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var callSheetLog = CallSheetLog.Retrieve(id);
            if (callSheetLog == null) return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // The unlock state here comes from the presence of the isUnlocked session entry, not
            // from the request parameter the other actions read.
            var isUnlocked = HttpContext.Session["isUnlocked"] != null;
            var callSheet = CallSheet.Retrieve(callSheetLog.nCallSheetUID);

            if (callSheet.IsClosed && !isUnlocked)
            {
                return Json(new Json.SimpleAjaxResult(false, L.__("ASSOCIATED_WORK_ORDER_CLOSED_MSG")));
            }

            // Each known ModelDeleteResult maps to its own message, and any other value falls
            // through to a generic error.
            var status = callSheetLog.Delete();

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
            // Remote instances get the add button disabled, and because of the else-if,
            // persistFindScreenOnAdd is then ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // These TempData values survive the redirect and tell the shared Find action which
            // controller and search context to use.
            TempData["Controller"] = "CallSheetLog";
            TempData["Context"] = "FindCallSheetLog";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0,
                                     int recordCount = 25,
                                     string filterColumn = "",
                                     string filterValue = "",
                                     string sortColumn = "",
                                     string sortDirection = "",
                                     bool includeInactive = false)
        {
            var query = CallSheetLog.GetList(includeInactive);

            // A filter applies only when both column and value are non-empty; the column passes
            // through AsDbIdentifier before entering the Dynamic LINQ string, while the value is
            // bound as parameter @0 rather than concatenated.
            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
            {
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection))
            {
                // Sorting likewise needs both parts, joining the identifier, a space and whatever
                // SafeSortDirection returns.
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
            }

            // totalRecords counts the whole filtered query before Paginate picks the page, so the
            // client learns the full match count; by default Paginate gets recordStart 0 and
            // recordCount 25.
            var result = new
            {
                totalRecords = query.Count(),
                records = query.Paginate(recordStart, recordCount)
            };

            return Json(result);
        }
    }
}
