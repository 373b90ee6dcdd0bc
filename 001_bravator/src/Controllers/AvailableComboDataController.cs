/*
 * Maintains AvailableComboData records and supplies combo box options to the client. Create, Edit
 * and Delete use the model's Retrieve, Insert, Update and Delete calls, then answer with a
 * redirect, a view or a JSON status object. GetComboData maps a model and field pair, which
 * Customization may re-route, to ComboData rows and then to the text of each linked
 * AvailableComboData. ListData builds a dynamic LINQ query with an optional filter and sort, then
 * returns the total count with one page of results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;

namespace bravator.Controllers {
    public class AvailableComboDataController : ControllerBase {
        /// <summary>
        /// The redirect is permanent, so the bare controller address acts as the list page.
        /// </summary>
        public ActionResult Index() {
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create() {
            return View();
        }

        [HttpPost]
        public JsonResult GetComboData(string model, string field) {
            List<string> returnlist = new List<string>();
            using (NorbetraWebDataContext _db = new NorbetraWebDataContext()) {

                // See if the combo box value may need to be re-routed
                Customization.ResolveComboBoxRoute(ref model, ref field);

                // Get a list of the combo data filtered by model and field

                var arr =
                    ComboData.GetList(false, _db)
                        .Where(w => w.cModel == model && w.cField == field)
                        .OrderBy(w => w.nOrder)
                        .ToList();

                // Go through each item in the list and return the actual string values
                foreach(ComboData d in arr)
                {
                    // Rows with no linked AvailableComboDataUID are skipped, so returnlist can be
                    // shorter than arr while still following nOrder.
                    if (d.nAvailableComboDataUID != null)
                    {
                        AvailableComboData acb = AvailableComboData.Retrieve((decimal)d.nAvailableComboDataUID, _db);
                        returnlist.Add(acb.cText);
                    }
                }

            }
            return Json(new {options = returnlist});
        }

        [HttpPost]
        public ActionResult Create(AvailableComboData submitted) {

            try {
                // Insert returns the new key and success opens Edit for it; any exception
                // redisplays the Create view without reporting the error.
                decimal nAvailableComboDataUID = submitted.Insert();
                return RedirectToAction("Edit", new { id = nAvailableComboDataUID });
            } catch {
                return View();
            }
        }

        public ActionResult Edit(decimal id) {
            AvailableComboData AvailableComboData = AvailableComboData.Retrieve(id);
            return View(AvailableComboData);
        }

        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted) {

            // The stored record is loaded first so that UpdateModel copies the posted form values
            // onto it before Validate adds errors to ModelState.
            AvailableComboData AvailableComboData = AvailableComboData.Retrieve(id);
            UpdateModel(AvailableComboData);
            AvailableComboData.Validate(ModelState);

            if (!ModelState.IsValid) {
                return Json(new ExtValidationError(ModelState));
            }

            try {
                AvailableComboData.Update();
            } catch (Exception exc) {
                LogError(exc);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("AVAILABLECOMBODATA_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id) {
            AvailableComboData AvailableComboData = AvailableComboData.Retrieve(id);
            // A missing record yields RecordNotLocated without calling Delete; otherwise the byte
            // returned by Delete is sent back as nDeleted.
            byte nDeleted = AvailableComboData == null ? ModelDeleteResult.RecordNotLocated : AvailableComboData.Delete();

            return Json(new { nDeleted = nDeleted });
        }

        public ActionResult Find() {
            return View();
        }

        public ActionResult List() {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false) {

            var query = AvailableComboData.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue)) {
                // The column name goes through AsDbIdentifier before being spliced into the
                // dynamic LINQ string, while the value is passed as parameter @0.
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)) {
                string direction = sortDirection.Trim().ToLowerInvariant();
                // Any other direction word leaves the query unsorted instead of being placed into
                // the OrderBy string.
                if (direction == "asc" || direction == "ascending" || direction == "desc" || direction == "descending") {
                    query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
                }
            }

            // totalCount is taken from the filtered query before paging, so with 60 matches the
            // client receives 60 alongside the page Paginate returns for recordStart and
            // recordCount.
            var pvm = new { totalCount = query.Count(), Results = query.Paginate(recordStart, recordCount) };

            var result = Json(pvm);
            return result;
        }
    }
}
