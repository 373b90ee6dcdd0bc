using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Models;
using System.Linq.Dynamic;
using bravator.Utility;
using System.DirectoryServices.ActiveDirectory;
using bravator.Helpers;

namespace bravator.Controllers
{
    /// <summary>
    /// Serves SystemDefault records to the web client: edit views, JSON saves and deletes, a paged
    /// JSON list, and a grid partial whose string cells are passed through L.__. Create, Edit and
    /// Delete call SystemDefaultHelper.RefreshValues after they touch the store.
    /// </summary>
    [Table(Name = "SystemDefaults")]
    public class SystemDefaultController : ControllerBase
    {
        public ActionResult Index()
        {
            // A permanent (301) redirect, so browsers may cache Index as pointing at List.
            return RedirectToActionPermanent("List");
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult IsMachineOnDomain()
        {
            bool result = false;

            Domain domain = null;
            try
            {
                // GetComputerDomain throws when the machine is not joined to a domain, so the
                // empty catch just leaves domain null.
                domain = Domain.GetComputerDomain();
            }
            catch { }  // we don't actually care, we only check for the domain name.

            // As a fallback, any non-empty DNS domain name from the IP settings still counts as
            // being on a domain.
            if (domain == null)
                result = !(string.IsNullOrEmpty(IPGlobalProperties.GetIPGlobalProperties().DomainName));
            else
                result = true;

            // success is always true here, and the actual answer travels in data.
            return Json(new { success = true, data = result });
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public PartialViewResult LocalizedAjaxContextGrid(string context, List<DataFilter> filters, List<string> fieldList, bool showInactive = false, decimal? nCustomerUID = null)
        {
            var locale = LocaleHelper.getUserLocale();
            var locname = locale.Name;
            // Keeps the first two letters of the culture name in upper case, so "fr-CA" gives
            // "FR". The name must be at least two characters long.
            locname = locname.Substring(0, 2).ToUpper();

            // Only non-EN locales rewrite the filters. Here mNotes and cProperty filters become
            // lookups by UID through SystemDefaultHelper.
            if (locname != "EN")
            {
                if (filters.Any(x => (x.Column == "mNotes") && (x.Value != null)))
                {
                    // Build new filter list for nSystemDefaultUID to replace existing mNotes filters before building grid
                    for (int i = 0; i < filters.Count; i++)
                    {
                        if (filters[i].Column == "mNotes")
                        {
                            // The helper turns the filter's operation and value into a list of
                            // UIDs. That string is then placed into an IN filter.
                            var uids = SystemDefaultHelper.GetUidsFromNotes(filters[i].Operation, filters[i].Value);
                            if (uids == string.Empty)
                            {
                                uids = "-1";  // Force no results
                            }
                            filters[i].Column = "nSystemDefaultUID";
                            filters[i].Operation = "IN";
                            filters[i].Value = uids;
                            // Unquoted, so the UID list goes into the IN clause as it is rather
                            // than as one string literal.
                            filters[i].Quoted = false;
                        }
                    }
                }

                if (filters.Any(x => (x.Column == "cProperty") && (x.Value != null)))
                {
                    // Build new filter list for nSystemDefaultUID to replace existing cProperty filters before building grid
                    for (int i = 0; i < filters.Count; i++)
                    {
                        if (filters[i].Column == "cProperty")
                        {
                            var uids = SystemDefaultHelper.GetUidsFromProperty(filters[i].Operation, filters[i].Value);
                            if (uids == string.Empty)
                            {
                                uids = "-1";  // Force no results
                            }
                            filters[i].Column = "nSystemDefaultUID";
                            filters[i].Operation = "IN";
                            filters[i].Value = uids;
                            filters[i].Quoted = false;
                        }
                    }
                }
            }

            // The filters were changed in place, so the caller's list also holds the rewritten
            // nSystemDefaultUID entries.
            var grid = GridController.GenerateGrid(context, filters, fieldList, showInactive, nCustomerUID);

            var store = grid.Store;
            if (store != null)
            {
                // Treated as dynamic: records must expose Count and an indexer, and each record
                // must enumerate Key/Value pairs. Any binding error lands in the empty catch.
                dynamic gridData = store.Data;
                if (gridData != null)
                {
                    // Localize string values
                    try
                    {
                        // Copies go into a new list, and records is replaced only after every row
                        // succeeds. A failure midway therefore leaves the original rows intact.
                        var data = new List<object>();
                        for (int i = 0; i < gridData.records.Count; i++)
                        {
                            var newData = new Dictionary<string, object>();

                            foreach (var iData in gridData.records[i])
                            {
                                var value = iData.Value;
                                // A null value is kept as it is; any other failure is caught below and
                                // leaves every record untranslated rather than failing the grid.
                                if (value != null && value.GetType() == typeof(string))
                                {
                                    value = L.__(value.ToString());
                                }

                                newData.Add(iData.Key, value);
                            }

                            data.Add(newData);
                        }
                        gridData.records = data;
                    }
                    catch { }
                }
            }

            // The grid's string form is the model for the shared grid partial.
            return PartialView("~/Views/Grid/AjaxContextGrid.ascx", grid.ToString());
        }
        public ActionResult Create()
        {
            // Id 0 marks a new record. Edit shows a blank SystemDefault, and its POST routes id 0
            // back to Create(FormCollection).
            return RedirectToAction("Edit", new { id = 0 });
        }
        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                SystemDefault systemDefaults = new SystemDefault();
                // UpdateModel throws when binding fails, which sends control to the catch and its
                // plain View result.
                UpdateModel(systemDefaults, submitted);

                using (var db = new NorbetraWebDataContext())
                {
                    // The submitted cAuthority is mapped to a dropdown key from
                    // Facilities.cFacilityType. When no key is found, the submitted value is kept.
                    systemDefaults.cAuthority = LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType", systemDefaults.cAuthority) ?? systemDefaults.cAuthority;
                }

                if (ModelState.IsValid)
                {
                    var uid = systemDefaults.Insert();

                    bravator.Helpers.SystemDefaultHelper.RefreshValues();

                    // On success the new UID is returned as the message of a successful result.
                    return Json(new bravator.Json.SimpleAjaxResult(true, uid.ToString()));
                }


                return Json(new bravator.Json.ExtValidationError(ModelState));
            }
            catch
            {
                return View();
            }
        }
        public ActionResult Edit(decimal id)
        {
            // An unknown id falls back to an empty record, so the form opens blank.
            SystemDefault systemDefaults = SystemDefault.Retrieve(id) ?? new SystemDefault();

            return View(systemDefaults);
        }
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            if (id == 0)
            {
                return Create(submitted);
            }

            SystemDefault systemDefaults = SystemDefault.Retrieve(id);

            UpdateModel(systemDefaults, submitted);

            using (var db = new NorbetraWebDataContext())
            {
                systemDefaults.cAuthority = LocaleHelper.GetDropdownKey(db, "Facilities", "cFacilityType", systemDefaults.cAuthority) ?? systemDefaults.cAuthority;
            }

            // Validate adds its own errors to ModelState on top of the binding errors.
            systemDefaults.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new bravator.Json.ExtValidationError(ModelState));
            }
            else
            {
                try
                {
                    systemDefaults.Update();
                }
                catch (Exception exc)
                {
                    LogError(exc);
                    // The exception is logged, and the client gets a failure result with the
                    // localized message key instead.
                    return Json(new bravator.Json.SimpleAjaxResult(false, bravator.Helpers.L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }
                bravator.Helpers.SystemDefaultHelper.RefreshValues();
                return Json(new bravator.Json.SimpleAjaxResult(true, systemDefaults.nSystemDefaultUID.ToString()));

            }
        }
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            SystemDefault systemDefaults = SystemDefault.Retrieve(id);
            // A missing record yields RecordNotLocated without calling Delete. The refresh below
            // runs either way.
            var result = systemDefaults == null ? ModelDeleteResult.RecordNotLocated : systemDefaults.Delete();
            bravator.Helpers.SystemDefaultHelper.RefreshValues();
            return Json(new { Result = result });
        }
        public ActionResult Find()
        {
            return View();
        }
        public ActionResult List()
        {
            return View();
        }
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "",
            string sortDirection = "", bool includeInactive = false)
        {
            var list = SystemDefault.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name is built into the dynamic LINQ expression through
                // AsDbIdentifier, while the filter value is bound as parameter @0. Both filter
                // arguments must be non-empty for this to apply.
                list = list.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // Only "DESC" counts as descending, after trimming and ignoring case, so "desc "
                // gives DESC and anything else, such as "up", gives ASC. Sorting needs both column
                // and direction.
                var direction = sortDirection.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                list = list.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            // totalRecords counts the filtered list before paging, so the client sees the full
            // match count. With the defaults, Paginate is asked for 25 records from position 0.
            var result = new
            {
                totalRecords = list.Count(),
                results = list.Paginate(recordStart, recordCount)
            };

            // Default JsonResult behaviour allows only POST, which matches the verb attribute on
            // this action.
            var json = Json(result);

            return json;
        }
        public ActionResult TestGrid()
        {
            return View();
        }
    }
}
