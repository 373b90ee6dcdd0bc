/*
 * Serves the user-account endpoints: JSON checks of a user's security groups and facility links,
 * retrieval, create, edit, password change, delete, a redirect to the shared find screen and a
 * paged, filtered list. Most actions load a record through Models.User.Retrieve and save it
 * through Insert, Update or Delete. Permission checks compare the current user's id and
 * administrator flag with the target id. Passwords are stored as HashPassword(password, id), so a
 * new user's id must exist before its password can be hashed. Failures reach the client as
 * SimpleAjaxResult JSON, either from the action itself or from OnException for AJAX requests.
 */
using System;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using System.Linq;
using bravator.Helpers;
using System.Diagnostics;
using System.Linq.Dynamic;
using bravator.Utility;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    [Table(Name = "Users")]
    public class UserController : ControllerBase
    {
        [HttpPost]
        public JsonResult HasGroups(decimal id)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                var groups = ctx.spl_GetSecurityGroupsForUser(id);
                if (groups != null)
                {
                    // Success is true as soon as one returned row has a nonzero checked flag; a
                    // null result or no checked row falls through to the false result below.
                    foreach (var row in groups)
                    {
                        if (row.@checked != 0)
                        {
                            return Json(new SimpleAjaxResult() { Success = true, Message = "" });
                        }
                    }
                }
            }
            return Json(new SimpleAjaxResult() { Success = false, Message = "" });
        }
        [HttpPost]
        public JsonResult HasLabs(decimal id)
        {
            using (var ctx = new NorbetraWebDataContext())
            {
                // A link counts only when it is not marked deleted and is active; Any stops at the
                // first such row.
                var hasLabs = ctx.FacilityUserLink.Any(w => w.nUserUID == id && w.lDeleted == 0 && w.lActive != 0);
                return Json(new SimpleAjaxResult() { Success = hasLabs, Message = "" });
            }
        }
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }
        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {
            var user = Models.User.Retrieve(id);
            // The stored password hash is blanked so that it is left out of the serialized user.
            user.cPassword = "";
            return Json(user);
        }
        [HttpPost]
        public JsonResult RetrieveWithPasswordConfirm(decimal id, string password)
        {
            var user = Models.User.Retrieve(id);
            // The candidate is hashed with the same id the stored value was hashed with, so equal
            // strings mean the password matches; on a mismatch the action returns null.
            string hashedPwd = Models.User.HashPassword(password, id);
            if (user.cPassword == hashedPwd)
                return Json(Models.User.Retrieve(id));
            else
                return null;
        }

        [AdminPermissionRequired]
        public ActionResult Create()
        {
            return View(new User());
        }
        [AdminPermissionRequired]
        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                User user = new User();
                UpdateModel(user, submitted);
                user.Validate(ModelState);

                if (!ModelState.IsValid) { return Json(new ExtValidationError(ModelState)); }

                // Insert returns the new id that the hash needs, so the row is first saved with a
                // placeholder while the plain password is held in pwd.
                string pwd = user.cPassword;
                user.cPassword = "***";
                decimal nUserUID = user.Insert();
                user.cPassword = pwd;
                // The password is hashed with the new id and written back by a second save, e.g.
                // user 42 stores HashPassword(pwd, 42).
                user.cPassword = Models.User.HashPassword(user.cPassword, nUserUID);
                user.Update();

                // On success the message carries the new user's id as text, so the client learns
                // which record was created.
                return Json(new SimpleAjaxResult() { Success = true, Message = Helper.ToEnString(nUserUID) }); ;
            }
            catch
            {
                // Any exception during insert or update gives the same generic failure message,
                // without the exception text.
                return Json(new SimpleAjaxResult() { Success = false, Message = L.__("FAILED_CREATE_RECORD_MSG") });
            }
        }
        public ActionResult Edit(decimal id)
        {
            RedirectIfNotAdmin(id);

            var user = Models.User.Retrieve(id);
            return View(user);
        }
        [HttpPost]
        public JsonResult ChangePassword(string password, decimal userUID)
        {
            // Users may change only their own password unless they are administrators.
            if (NorbetraUser.CurrentUser.nUserUID == userUID || NorbetraUser.CurrentUser.IsAdministrator)
            {
                User user = Models.User.Retrieve(userUID);
                // The thrown exception is turned into failure JSON by OnException when the request
                // is AJAX.
                if (user == null) { throw Logger.LogAndThrow(L.__("USER_DOESNT_EXIST_ERR_MSG")); }

                user.cPassword = Models.User.HashPassword(password, userUID);

                user.Update();
                return Json(new SimpleAjaxResult() { Success = true, Message = L.__("PASSWORD_SUCCESSFULLY_UPDATED_MSG") });
            }

            return Json(new SimpleAjaxResult() { Success = false, Message = L.__("DO_NOT_HAVE_PERMISSIONS_CHANGE_ACCOUNT_MSG") });
        }

        [HttpPost, ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // The rejection is added as a model error instead of returning here, so it reaches the
            // client through the same validation-error JSON as field errors.
            if (!NorbetraUser.CurrentUser.IsAdministrator && NorbetraUser.CurrentUser.nUserUID != id)
            {
                ModelState.AddModelError("SERVER_INVALID", L.__("DO_NOT_HAVE_ACCESS_ALTER_RECORD_MSG"));
            }

            User user = Models.User.Retrieve(id);
            UpdateModel(user, submitted);

            user.Validate(ModelState);

            if (!ModelState.IsValid) { return Json(new ExtValidationError(ModelState)); }

            try
            {
                user.Update();
            }
            catch (Exception ex)
            {
                // The error is logged, and the client gets a generic message rather than the
                // exception text.
                LogError(ex);
                return Json(new SimpleAjaxResult()
                {
                    Success = false,
                    Message = L.__("AN_ERROR_SAVING_THE_DAT_MSG")
                });
            }
            return Json(new SimpleAjaxResult()
            {
                Success = true,
                Message = L.__("USER_SAVED_MSG")
            });
        }
        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            User user = Models.User.Retrieve(id);
            if (user == null) return Json(new SimpleAjaxResult() { Success = false, Message = L.__("RECORD_NOT_LOCATED_MSG") });

            // The account named admin, in any letter case, is never deleted; the attempt is logged
            // as critical and the action returns null.
            if (user.cUsername.ToLower() == "admin")
            {
                string log = L.__("ATTEMPT_DELETE_ADMINISTRATOR_ACCOUNT_OCCURED_MSG");
                Logger.Log(Logger.Severity.Critical, Logger.LogType.Conditional, System.Web.HttpContext.Current, RouteData, log);

                return null;
            }

            // Only administrators may delete, and never their own account.
            if (NorbetraUser.CurrentUser.IsAdministrator && id != NorbetraUser.CurrentUser.nUserUID)
            {
                byte deleteResult = user.Delete();
                // The byte status from Delete is turned into a result message by
                // Helper.ProcessDeleteResult.
                return Json(Helper.ProcessDeleteResult(deleteResult));
            }

            return Json(new SimpleAjaxResult() { Success = false, Message = L.__("DO_NOT_HAVE_ACCESS_DELETE_RECORD_MSG") });
        }
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // TempData survives the redirect, so these flags and the controller and context names
            // reach the shared Find action; a remote instance disables adding, which takes
            // precedence over persistFindScreenOnAdd.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "User";
            TempData["Context"] = "FindUsers";

            return RedirectToAction("Find", "Shared");
        }
        public ActionResult List()
        {
            return View();
        }
        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        public JsonResult DoesHaveAdmin()
        {
            var is_admin = NorbetraUser.CurrentUser.IsAdministrator;
            return Json(is_admin);
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25,
                    string filterColumn = "", string filterValue = "",
                    string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // includeInactive decides whether inactive users are part of the query before any
            // filtering.
            IQueryable<User> list = Models.User.GetList(includeInactive);

            /***Filter, sort and paginate list***/
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
                list = list.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            // The filter value is passed as the bound parameter @0, and the column and direction
            // names go through AsDbIdentifier before being joined into a Dynamic LINQ clause of
            // the form column direction.
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
                list = list.OrderBy((sortColumn.AsDbIdentifier() + " " + sortDirection.AsDbIdentifier()));

            //Send total count and records
            var jsonObj = new { total = list.Count(), records = list.Paginate(recordStart, recordCount) };

            // total is counted on the filtered query before paging, so with 60 matches and
            // recordCount 25 the client knows there are three pages.
            var jsonResult = Json(jsonObj);

            return jsonResult;
        }

        protected override void OnException(ExceptionContext context)
        {
            // Every unhandled exception is logged; for AJAX requests the result becomes failure
            // JSON with the exception message, and the base handler still runs afterwards.
            LogError(context.Exception);
            if (Request.IsAjaxRequest())
                context.Result = Json(new SimpleAjaxResult() { Success = false, Message = context.Exception.Message });

            base.OnException(context);
        }

        private void RedirectIfNotAdmin(decimal nUserUID)
        {
            // Redirects when there is no current user, when a non-administrator targets another
            // account, or when a non-administrator belongs to the Configuration group, even for
            // that user's own record.
            if (NorbetraUser.CurrentUser == null
                || (!NorbetraUser.CurrentUser.IsAdministrator && NorbetraUser.CurrentUser.nUserUID != nUserUID)
                || (NorbetraUser.CurrentUser.IsMemberOfGroup("Configuration") && !NorbetraUser.CurrentUser.IsAdministrator))
            {
                Response.Redirect("~/Error/Unauthorized");
            }
        }
    }
}
