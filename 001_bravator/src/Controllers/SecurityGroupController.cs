/*
 * ASP.NET MVC controller that manages security groups: which users belong to them, which groups
 * may enable, see or are barred from a control on a screen, creating and editing groups, and JSON
 * listings for grids. Per-control security is stored as UCIData rows keyed by screen (cModel),
 * control (cField) and property name ("Enabled", "Visible", "Disabled"). Group access to an
 * Enabled or Visible row is a SecurityGroupFieldLink pointing at that row's nUCIDataUID. A
 * "Disabled" row instead holds the group in cValue. Most actions that change memberships, links or
 * groups finish by calling UCIData.InvalidateSecurityCache so later security lookups see the
 * change. Replies are mostly JSON built from SimpleAjaxResult or the Ext validation types, with
 * messages passed through L.__ for localization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Dynamic;
using System.Data.Linq;
using bravator.Utility;
using System.Xml.XPath;
using System.Web.UI;
using bravator.Json;
using bravator.Models;
using bravator.Helpers;

namespace bravator.Controllers
{
    /// <summary>
    /// ConfigurationPermissionRequired is applied here to the whole class and again to most
    /// actions; the actions without their own copy carry only this class-level one.
    /// </summary>
    [global::bravator.Helpers.ConfigurationPermissionRequired]
    [global::bravator.Helpers.AllowedModes(new global::bravator.Helpers.ModuleType[] {
        global::bravator.Helpers.ModuleType.ALL})]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="SecurityGroups")]
    public class SecurityGroupController : ControllerBase
    {
        /// <summary>
        /// Displays the list of security groups of which the specified user is 
        /// a member
        /// </summary>
        /// <param name="id">ID of the user to display the memberships of</param>
        /// <returns></returns>
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        public ActionResult UserMembership(decimal id) {
            // Loads the user by id and hands the model to the default UserMembership view, which
            // renders the memberships.
            var User = global::bravator.Models.User.Retrieve(id);
            return View(User);
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        public ActionResult AssignControlGroup(string Screen, string Control, decimal SecurityGroup)
        {
            // Looks up the "Enabled" property row for this screen and control, passing "1" as the
            // value. The new link attaches to that row's nUCIDataUID.
            var config = UCIData.GetFieldProperty(Screen, Control, "Enabled", "1");

            var sfl = new bravator.Models.SecurityGroupFieldLink();
            sfl.nUCIDataUID = config.nUCIDataUID;
            sfl.nSecurityGroupUID = SecurityGroup;

            // No check for an existing link is made first, so calling this twice for the same
            // group adds a second link row.
            sfl.Insert();

            // Cleared after the insert so the next security lookup rebuilds from the database and
            // includes the new link.
            UCIData.InvalidateSecurityCache();

            return Json(new SimpleAjaxResult(true, ""));
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        public ActionResult RemoveControlGroup(string Screen, string Control, decimal SecurityGroup)
        {
            var config = UCIData.GetFieldProperty(Screen, Control, "Enabled", "1");

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Only active, non-deleted links for this group and Enabled row are matched. All
                // of them are deleted in the loop, so duplicate links made by repeated
                // AssignControlGroup calls go away together.
                List<SecurityGroupFieldLink> links = (from l in db.SecurityGroupFieldLinks
                                                      where ( l.lActive != 0 && l.lDeleted == 0) &&
                                                            l.nSecurityGroupUID == SecurityGroup &&
                                                            l.nUCIDataUID == config.nUCIDataUID
                                                      select l).ToList();

                foreach (var link in links)
                    link.Delete();

                // Runs even when no link matched, and the reply is success either way.
                UCIData.InvalidateSecurityCache();
                return Json(new SimpleAjaxResult(true, ""));
            }
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public JsonResult AssignMember(decimal user = -1, decimal group = -1)
        {
            // The -1 defaults mark a missing parameter; either one missing yields a validation
            // error before anything is inserted.
            if (user == -1 || group == -1)
                return Json(new ExtValidationError());

            SecurityGroupMember mem = new SecurityGroupMember();
            mem.nUserUID = user;
            mem.nSecurityGroupUID = group;
            // Inserted without checking whether the user is already a member of the group.
            mem.Insert();

            UCIData.InvalidateSecurityCache();

            return Json(new ExtValidationSuccess());
        }

        /// <summary>
        /// Removes an user from a specified group.
        /// </summary>
        /// <param name="user">User ID.</param>
        /// <param name="group">Security group ID.</param>
        /// <returns>Returns an empty successful result if successful, otherwise an error.</returns>
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public JsonResult RemoveMember(decimal user = -1, decimal group = -1)
        {
            // Same missing-parameter guard as AssignMember.
            if (user == -1 || group == -1)
                return Json(new ExtValidationError());

            using (var db = new NorbetraWebDataContext())
            {
                // Only the first non-deleted membership row is taken, and lActive is not filtered
                // here. A user with two membership rows in the same group keeps one after a single
                // call.
                var link = (from l in db.SecurityGroupMembers
                            where l.nUserUID == user &&
                                  l.nSecurityGroupUID == @group &&
                                  l.lDeleted == 0
                            select l).FirstOrDefault();

                // Returns before the cache is cleared, since nothing changed.
                if (link == null)
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

                JsonResult result;
                // Maps the model's delete outcome to a localized message; only Deleted reports
                // success.
                switch (link.Delete())
                {
                    case ModelDeleteResult.Deleted: // All Deleted
                        result = Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                        break;
                    case ModelDeleteResult.ReferenceViolation: // Could not delete
                        result = Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_MSG")));
                        break;
                    case ModelDeleteResult.RecordNotLocated: // Not Located
                        result = Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                        break;
                    default:
                        result = Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                        break;
                }

                // Cleared whatever the delete outcome was, because a partial or failed delete may
                // still have touched rows.
                UCIData.InvalidateSecurityCache();
                return result;
            }
        }

        /// <summary>
        /// Updates roles (or security groups) that a user is a member of.
        /// </summary>
        /// <param name="User">ID of the user whose roles are being submitted</param>
        /// <param name="Roles">Comma delimited collection of the role IDs that the users is a member of</param>
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult AssignMemberRoles(decimal User, string Roles)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // A null Roles string leaves every membership untouched, but the method still
                // clears the cache and reports success.
                if (Roles != null)
                {
                    var user = bravator.Models.User.Retrieve(User);
                    // Entries are compared as exact strings against each group id's ToString(), so
                    // an entry with a space, such as " 7", matches no group.
                    var ids = new List<string>(Roles.Split(','));

                    // Every group row is loaded, and each is either added or removed, so Roles is
                    // the complete desired set. For example, with groups 3, 5 and 7 and Roles
                    // "3,7", the user is added to 3 and 7 and removed from 5.
                    var roles = db.SecurityGroups.ToList();
                    foreach (var role in roles)
                    {
                        if (ids.Contains(role.nSecurityGroupUID.ToString()))
                        {
                            role.AddMember(user);
                        }
                        else
                        {
                            role.RemoveMember(user);
                        }
                    }
                }

                UCIData.InvalidateSecurityCache();
                return Json(new ExtValidationSuccess());
            }
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        public ActionResult EditControlSecurity(string Screen, string Control)
        {
            // false is the same includeInactive argument that ListData passes through.
            var groups = SecurityGroup.GetList(false).ToList();

            var configured = UCIData.GetFieldSecurity(Screen, Control);

            // An ExpandoObject serves as the dynamic view model, carrying the screen, the control,
            // the configured security and the group list to the view.
            dynamic xvm = new System.Dynamic.ExpandoObject();
            xvm.Screen = Screen;
            xvm.Control = Control;
            xvm.Config = configured;
            xvm.Groups = groups;

            return View(xvm);
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public JsonResult GetButtonSecurity(string Screen, string Control)
        {
            using (var db = new NorbetraWebDataContext())
            {
                var groups = SecurityGroup.GetList(false);

                // "Disabled" rows carry the group in cValue, so each active, non-deleted row
                // becomes one {Group, Disabled = true} entry. The client receives it alongside the
                // full group list.
                var config = (from ud in db.UCIData
                              where ud.cModel == Screen &&
                                    ud.cField == Control &&
                                    ud.cProperty == "Disabled" &&
                                    ud.lDeleted == 0 &&
                                    ud.lActive != 0
                              select new { Group = ud.cValue, Disabled = true }).ToList();

                return Json(new { cfg = config, grps = groups });
            }
        }

        /// <summary>
        /// Ajax method that can be called directly from the menu structure
        /// that allows directly disabling/enabling a control of a specific
        /// screen for a security group
        /// </summary>
        /// <param name="Screen">The screen whose group access is to be updated</param>
        /// <param name="Group">The groups whose access is to be updated</param>
        /// <param name="Hidden">Whether or not the control should be disabled for the group</param>
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public void SecureButton(string Screen, string Control, string Group, bool Hidden)
        {
            // Groups named "administrator" or "configuration", compared case-insensitively, can
            // never be disabled. The method returns before any database work and without clearing
            // the cache.
            if (string.Compare(Group, "administrator", true) == 0)
                return;

            if (string.Compare(Group, "configuration", true) == 0)
                return;

            using (var db = new NorbetraWebDataContext())
            {
                // The lookup ignores lDeleted and lActive, so an earlier soft-deleted row for this
                // group is reused instead of a duplicate being inserted.
                var cfg = (from ud in db.UCIData
                           where ud.cModel == Screen &&
                                 ud.cField == Control &&
                                 ud.cProperty == "Disabled" &&
                                 ud.cValue == Group
                           select ud).FirstOrDefault();

                if (cfg != null)
                {
                    // Hidden true sets lDeleted 0 so the restriction applies; Hidden false sets
                    // lDeleted 1 to lift it. In both cases the row is marked active with -1.
                    cfg.lDeleted = Hidden ? 0 : 1;
                    cfg.lActive = -1;
                    cfg.Update();
                }
                else
                {
                    // When no row exists and the control should stay enabled, there is nothing to
                    // record.
                    if (Hidden)
                    {
                        var ucicfg = new UCIData();
                        ucicfg.cModel = Screen;
                        ucicfg.cField = Control;
                        ucicfg.cProperty = "Disabled";
                        ucicfg.cValue = Group;
                        ucicfg.Insert();
                    }
                }
            }

            UCIData.InvalidateSecurityCache();
        }

        /// <summary>
        /// Updates a field with the provided enabled and visible security groups
        /// </summary>
        /// <param name="EnabledGroups">Comma-delimited string of GroupIDs that can modify the control</param>
        /// <param name="VisibleGroups">Comma-delimited string of GroupIDs that can see the control</param>
        /// <returns></returns>
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        public ActionResult SaveControlSecurity(string Screen, string Control, string EnabledGroups, string VisibleGroups)
        {
            var scfl = new List<SecurityGroupFieldLink>();

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // FIRST DELETE all group access security for enabled and visible
                foreach (var uci in db.UCIData.Where(uci => uci.cModel == Screen && uci.cField == Control 
                                                             &&  (uci.cProperty == "Enabled" ||
                                                                  uci.cProperty == "Visible"))
                                              .ToList())
                {
                    // A row's links are deleted before the row itself. Only Enabled and Visible
                    // rows are matched, so Required and Disabled settings are not touched.
                    foreach (var sec in db.SecurityGroupFieldLinks.Where(sec => sec.nUCIDataUID == uci.nUCIDataUID).ToList())
                        sec.Delete();

                    uci.Delete();
                }
                scfl.Clear();

                // we don't delete security for Required checkbox as this is completely
                // independent of group security and is maintained from within the ucidata
                // row.

                var cfg = (from uci in db.UCIData
                           where uci.cModel == Screen &&
                                 uci.cField == Control &&
                                 uci.cProperty == "Enabled"
                           select uci).FirstOrDefault();
                // These queries have no lDeleted filter, so they find the rows just deleted and
                // set lActive -1 and lDeleted 0 again. The Enabled and Visible rows come back
                // while their old group links stay removed.
                if (cfg != null)
                {
                    cfg.lActive = -1;
                    cfg.lDeleted = 0;
                    cfg.Update();
                }

                cfg = (from uci in db.UCIData
                       where uci.cModel == Screen &&
                             uci.cField == Control &&
                             uci.cProperty == "Visible"
                       select uci).FirstOrDefault();
                if (cfg != null)
                {
                    cfg.lActive = -1;
                    cfg.lDeleted = 0;
                    cfg.Update();
                }
            }

            UCIData.InvalidateSecurityCache();
            // The cache is cleared before these lookups so they read the rows just revived; their
            // nUCIDataUID values are what the new links attach to.
            var eUCI = UCIData.GetFieldProperty(Screen, Control, "Enabled", "1");
            var vUCI = UCIData.GetFieldProperty(Screen, Control, "Visible", "1");
            UCIData.InvalidateSecurityCache();

            // Enabled and Visible links are rebuilt separately from their own comma-delimited
            // lists; a list of exactly "-1" leaves that property with no groups.
            assignSecurityGroups(eUCI, EnabledGroups);
            assignSecurityGroups(vUCI, VisibleGroups);

            UCIData.InvalidateSecurityCache();
            return Json(new { success = true });
        }

        [HttpPost]
        public JsonResult SetIsRequired(string table, string field, bool required)
        {
            // The required flag is set through SecurityHelper alone; the security cache is not
            // cleared here.
            bravator.Helpers.SecurityHelper.SetRequired(table, field, required);
            return Json(new SimpleAjaxResult(true, ""));
        }

        /// <summary>
        /// Helper Method to automatically assign a number of security groups to a certain field
        /// </summary>
        /// <param name="uci"></param>
        /// <param name="groups"></param>
        private static void assignSecurityGroups(UCIData uci, string groups)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // Distinct drops repeated ids, so "2,2,5" inserts links for 2 and 5 only. An entry
                // that fails decimal.TryParse leaves t at 0, and a link to group 0 is inserted. A
                // null groups string throws at Split.
                var dgroups = groups == "-1" ? new string[0] : groups.Split(',').Distinct();

                if (groups != "-1")
                {
                    foreach (var s in dgroups)
                    {
                        var sec = new SecurityGroupFieldLink();
                        decimal t = 0;
                        decimal.TryParse(s, out t);
                        sec.nSecurityGroupUID = t;
                        sec.nUCIDataUID = uci.nUCIDataUID;
                        sec.Insert();
                    }
                }
            }

            UCIData.InvalidateSecurityCache();
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public JsonResult GetFieldSecurityConfig(string Screen, string FieldName)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Total is the count of the same configuration sequence that is returned as
                // records.
                var Config = UCIData.GetFieldSecurity(Screen, FieldName);
                var json = Json(new { Total = Config.Count(), records = Config });
                return json;
            }
        }

        public ActionResult Create()
        {
            bravator.Models.SecurityGroup grp = new bravator.Models.SecurityGroup();

            // -1 is the active value used for lActive throughout this controller.
            grp.lActive = -1; // set default active

            // Create and Edit share the "Edit" view, and the Action entry tells it whether the
            // form will insert or update.
            ViewData["Action"] = "Insert";
            return View("Edit", grp);
        }

        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var grp = new bravator.Models.SecurityGroup();
                // Binds the posted form onto the new group, then Validate records any problems in
                // ModelState, which is checked before the insert.
                UpdateModel(grp, submitted);

                grp.Validate(this.ModelState, null);
                if (!ModelState.IsValid)
                {
                    return Json(new bravator.Json.ExtValidationError(ModelState));
                }

                // A positive id means the insert produced a record and is returned as recordid.
                // Zero or less, or any exception in the block, yields the same generic retry
                // message.
                decimal id = grp.Insert();
                UCIData.InvalidateSecurityCache();

                if (id > 0)
                    return Json(new { success = true, recordid = id });
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public ActionResult Edit(decimal id)
        {
            var grp = bravator.Models.SecurityGroup.Retrieve(id);
            ViewData["Action"] = "Edit";
            return View(grp);
        }

        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // don't allow editing default groups
            if (id < 100)
                return Json(new SimpleAjaxResult(false, L.__("SECURITY_GROUP_NO_CHANGE_DEFAULTS")));

            var grp = bravator.Models.SecurityGroup.Retrieve(id);
            // Binds from the request's value providers rather than explicitly from the submitted
            // collection.
            UpdateModel(grp);

            grp.Validate(this.ModelState, null);
            if (!ModelState.IsValid)
            {
                return Json(new bravator.Json.ExtValidationError(ModelState));
            }

            try
            {
                // A failed update is logged through LogError and answered with a generic save
                // error; the cache is cleared only after a successful update.
                grp.Update();

                UCIData.InvalidateSecurityCache();
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("SECURITYGROUP_SAVED_MSG")));
        }
        [HttpPost]
        public ActionResult Delete(long id)
        {
            var sgp = bravator.Models.SecurityGroup.Retrieve(id);
            // A missing group is reported before the system-group check.
            if (sgp == null) return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

            // don't allow deleting system groups
            if (sgp.lSystemGroup != 0)
                return Json(new SimpleAjaxResult(false, L.__("SYSTEM_RECORD_CANNOT_BE_DELETED_MSG")));

            // Same outcome-to-message mapping as RemoveMember.
            switch (sgp.Delete())
            {
                case ModelDeleteResult.Deleted: // All Deleted
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation: // Could not delete
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_MSG")));
                case ModelDeleteResult.RecordNotLocated: // Not Located
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListGroupMembers(decimal GroupID, int recordStart = 0, int recordCount = 25,
                                               string filterColumn = "", string filterValue = "",
                                               string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // Active, non-deleted memberships of the group are joined to their users. Distinct
                // on the projected user fields collapses duplicate membership rows for the same
                // user.
                var rec = from sgm in db.SecurityGroupMembers
                          where sgm.nSecurityGroupUID == GroupID && sgm.lDeleted == 0 && sgm.lActive != 0
                          join u in db.Users on sgm.nUserUID equals u.nUserUID
                          select new { m = sgm, u };

                var records = (from r in rec.OrderBy(m => m.u.cUsername) 
                               select new { r.u.nUserUID, r.u.cUsername, r.u.FullName, r.u.tLastLogin }).Distinct().ToList();

                var rtn = new 
                { 
                    Total = records.Count(), 
                    records = records
                };

                // Serialized with Newtonsoft and ExtJsonDateConverter so tLastLogin is written in
                // the date form the grid expects, then returned as raw JSON content.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(rtn, new Json.ExtJsonDateConverter());
                return Content(json, "application/json");
            }
        }
               
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public PartialViewResult LocalizedAjaxContextGrid(string context, List<bravator.Helpers.DataFilter> filters, List<string> fieldList, bool showInactive = false, decimal? nCustomerUID = null)
        {
            // Builds the grid for the given context, filters, fields and customer. Its store
            // records are then rewritten so every string value is passed through L.__ before
            // rendering.
            var CustomerGrid = bravator.Controllers.GridController.GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);

            var store = CustomerGrid.Store;

            if (store != null)
            {
                dynamic d = store.Data;
                if (d != null)
                {
                    try
                    {
                        List<dynamic> newRecords = new List<dynamic>();
                        int i = 0;

                        // Each record is copied into a new dictionary and the store's records are
                        // replaced afterwards. If any step throws, the empty catch leaves the
                        // original store data in place and the grid still renders.
                        while (i < d.records.Count)
                        {
                            
                            Dictionary<string, object> record = new Dictionary<string, object>();
                            foreach (dynamic data in d.records[i])
                            {
                                var key = data.Key;
                                var val = data.Value;

                                // Only string values are localized; nulls and other types are
                                // copied unchanged.
                                if (val != null && val.GetType() == typeof(string))
                                    val = L.__((string)val);

                                record.Add(key, val);
                            }
                            newRecords.Add(record);
                            i++;
                        }

                        d.records = newRecords;
                    }
                    catch { }
                }
            }

            // The grid is rendered to a string and passed as the model of the shared
            // AjaxContextGrid partial.
            return PartialView("~/Views/Grid/AjaxContextGrid.ascx", CustomerGrid.ToString());
        }
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, 
                                               string filterColumn = "", string filterValue = "",
                                               string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // allow datasets to be guided by parameters determining which methods to run (filter, sort, include inactive)
            var ds = bravator.Models.SecurityGroup.GetList(includeInactive);

            // filter will look like column:value (SQL:%query%)
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name goes through AsDbIdentifier before entering the Dynamic LINQ
                // expression, and the value is passed as parameter @0. For example, column
                // "cGroupName" and value "adm" become "cGroupName.Contains( @0 )".
                ds = ds.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // sort will look like Column Direction (SQL: Val Direction)
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // Sorting applies only when both column and direction are given, and the direction
                // passes through SafeSortDirection. Total below is counted after filtering and
                // sorting but before Paginate, so it reflects all matching groups rather than one
                // page.
                ds = ds.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
            }
            
            // prepare the return object for paginated viewing
            var rtn = new
            {
                Total = ds.Count(),
                records = ds.Paginate(recordStart, recordCount)
            };

            // return a JSON Result
            return Json(rtn);
        }
        [global::bravator.Helpers.ConfigurationPermissionRequired]
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListSecurityGroups(decimal User)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // Group names from the stored procedure are replaced in place with their localized
                // text before the list is serialized.
                var records = db.spl_GetSecurityGroupsForUser(User).ToList();
                foreach (var rec in records)
                    rec.cGroupName = L.__(rec.cGroupName);

                var rtn = new
                {
                    Total = records.Count(),
                    records = records
                };

                return Json(rtn);
            }
        }
    }

}
