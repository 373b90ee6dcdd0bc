/*
 * Provides the MVC actions and JSON endpoints for creating, cloning, editing, deleting and listing
 * Validation records. Form names come from one fixed list, built by GetFormFields, that feeds both
 * the picker data and the matching of submitted names. Both the Clone post and new records go
 * through the JSON Create action, which maps the submitted form name back to its key, validates,
 * and then inserts or updates. ListData applies an optional text filter and sort before counting
 * and paging the rows.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;

#endregion

namespace bravator.Controllers
{
    public class ValidationController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        public JsonResult GetDataChecks(String model)
        {
            // Codes are returned only for checks whose form name exactly equals the given model.
            var results = Validation.GetList().Where(w => w.cFormName == model).ToList();
            return Json(results.Select(w => w.cCode));
        }

        public ActionResult Create(decimal id = 0)
        {
            // An id with no matching record opens an empty Validation, so the same view serves new
            // and existing records.
            var item = Validation.Retrieve(id) ?? new Validation();

            return View(item);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetFormList()
        {
            var resultsFields = GetFormFields();
            foreach (var field in resultsFields)
            {
                // Only the display name is localized; value keeps the raw key that gets stored.
                field.name = L.__(field.name);
            }

            return Json(new
                {
                    Records = resultsFields,
                }, JsonRequestBehavior.AllowGet);
        }

        public class formField
        {
            public String name { get; set; }
            public String value { get; set; }
        }

        private static List<formField> GetFormFields()
        {
            var resultsTables = new[] { "CallSheets", "Shipments", "ToolAssignments", "Assets", "Types", "TypeProcedureDefaults", "Procedures", "Facilities", "JobNumbers", "Parts", "Files", "Accreditations", "Contacts",
                                        "Users", "Pricing", "Labor", "Invoices", "Alerts", "Addresses", "EstimateItems", "Estimates", "QuickNotes", "ServiceTypes", "AssetServices", "SystemDefaults", "ExDef", "SecurityGroups"};
            var results = new List<formField> { };

            foreach (var table in resultsTables)
            {
                var name1 = table;
                var value = table;
                // Name and value start out identical; GetFormList later replaces the name with its
                // localized text.
                results.Add(new formField() { name = value, value = name1 });
            }
            results.Add(new formField() { name = "Runnable", value = "Runnable" });
            results.Add(new formField() { name = "Receiving", value = "Receiving" });
            results.Add(new formField() { name = "Returning", value = "Returning" });

            // Sorting happens after the three extra entries are added, so they sit among the
            // tables alphabetically.
            results = results.OrderBy(w => w.name).ToList();

            return results;
        }

        public ActionResult Clone(decimal id, double utcOffset)
        {
            var item = new Validation();
            // The clone form starts out active, and the Insert action makes the view submit as a
            // new record.
            item.lActive = -1;
            ViewData["Action"] = "Insert";

            string name, description;
            // The code and message are filled only when GetCloneInfo succeeds; otherwise the form
            // stays blank.
            if (DataCheckHelper.GetCloneInfo(id, utcOffset, out name, out description))
            {
                item.cCode = name;
                item.cMessage = description;
            }

            return View("Create", item);
        }

        [HttpPost]
        public ActionResult Clone(FormCollection submitted)
        {
            // Passing uid 0 forces an insert, so a clone never overwrites its source.
            return Create(submitted, 0);
        }


        [HttpPost]
        public JsonResult Create(FormCollection submitted, decimal uid = 0)
        {
            try
            {
                var item = Validation.Retrieve(uid) ?? new Validation();
                UpdateModel(item, submitted);
                // A localized label is turned back into its key; text with no key is kept as
                // typed.
                item.cFormName = LocaleHelper.GetLocaleKey(item.cFormName) ?? item.cFormName;
                var resultsFields = GetFormFields();

                foreach (var field in resultsFields)
                {
                    // The match ignores case and fixes the casing to the list entry, so "assets"
                    // is saved as "Assets".
                    if (field.name.ToLower() == item.cFormName.ToLower())
                    {
                        item.cFormName = field.name;
                        break;
                    }
                }
                item.Validate(ModelState);

                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));
                if (uid <= 0)
                {
                    var newID = item.Insert();
                    // On insert, the selected data check SQLs are copied to the new record using
                    // its new id.
                    var selectedDataChecks = submitted["DataCheckSQLsToClone"];
                    if (selectedDataChecks.Trim().Length > 0)
                    {
                        DataCheckHelper.AddDataCheckSQLs(newID, selectedDataChecks);
                    }

                    return Json(new SimpleAjaxResult(true, newID.ToEnString()));
                }
                item.Update();
                return Json(new SimpleAjaxResult(true, uid.ToEnString()));

            }
            catch (Exception) 
            {
                // Any exception, from binding through saving, returns the same generic failure
                // message.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }

        }

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            var validation = Validation.Retrieve(id);
            // A missing id is reported as RecordNotLocated rather than attempting a delete.
            var result = validation == null ? ModelDeleteResult.RecordNotLocated : validation.Delete();
            return Json(result.ProcessDeleteResult());
        }

        public ActionResult Find()
        {
            return View();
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
                                     bool includeInactive = false
            )
        {
            var items = Validation.GetList(includeInactive);

            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
                items = items.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);

            if (!String.IsNullOrEmpty(sortColumn)
                && !String.IsNullOrEmpty(sortDirection))
            {
                var direction = sortDirection.Trim().ToLowerInvariant();
                // Only "desc" or "descending", in any case and with surrounding spaces trimmed,
                // sorts descending; any other value sorts ascending.
                direction = direction == "desc" || direction == "descending" ? "descending" : "ascending";
                items = items.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            var result = new
                {
                    total = items.Count(),
                    records = items.Paginate(recordStart, recordCount)
                };

            var j = Json(result);
            return j;
        }
    }
}
