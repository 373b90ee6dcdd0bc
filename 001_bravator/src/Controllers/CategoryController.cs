/*
 * Handles the web requests for categories, records pairing a type with a description: a duplicate
 * check, a quick add, forms and JSON saves for create and edit, JSON retrieve and delete, simple
 * views, and paged list data filtered by type. Writes build or load a Category, bind or set its
 * fields, and run its own validation into ModelState, answering with ExtValidationError when that
 * fails. Otherwise they insert, update or delete and report the outcome as JSON. No action here
 * checks any closed or locked state.
 */
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Collections.Generic;

using bravator.Models;
using bravator.Helpers;
using bravator.Utility;

namespace bravator.Controllers
{
    public class CategoryController : ControllerBase
    {
	    [System.Web.Mvc.HttpPost]
        public JsonResult IsDuplicate(string name, string type)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // A duplicate needs exactly this description and this type, so the same name under
                // another type does not count; the query runs on the context opened in this using
                // block.
                var anyDups = Category.GetList(false, db)
                            .Where(w => w.cDescription == name && w.cType == type).Any();
               
                // The boolean in the reply means a duplicate was found, not that the call
                // succeeded: true comes with the already-used message, false with an empty one.
                if (anyDups)
                    return Json(new Json.SimpleAjaxResult(true, L.__("CATEGORYNAME_ALREADY_USED_MSG")));

                return Json(new Json.SimpleAjaxResult(false, ""));
            }
        }

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// Add takes type and name straight from parameters and carries no verb attribute; it
        /// validates before inserting and answers with a plain validation success whatever Insert
        /// returns.
        /// </summary>
        public ActionResult Add(string Type, string Name)
        {
            var newCategory = new Category()
            {
                cType = Type,
                cDescription = Name,
            };

            newCategory.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            newCategory.Insert();
            return Json(new Json.ExtValidationSuccess());
        }

        public ActionResult Create()
        {
            return View();
        }

        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var category = new Category();
                UpdateModel(category, submitted);

                category.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                // A positive Insert result is the new id, sent back as the message text, so id 42
                // yields the message "42"; zero or less is a failed save.
                var result = category.Insert();
                if (result > 0)
                    return Json(new Json.SimpleAjaxResult(true, result.ToString()));
                else
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        public JsonResult Retrieve(decimal id)
        {
            return Json(Category.Retrieve(id));
        }

        public ActionResult Edit(decimal id)
        {
            var category = Category.Retrieve(id);

            return View(category);
        }

        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            var category = Category.Retrieve(id);

            // Passing a null prefix makes UpdateModel match property names directly against the
            // request's values.
            UpdateModel(category, (string)null);

            category.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            try
            {
                // Update errors are logged here and answered with a save-failed message instead of
                // propagating.
                category.Update();
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("CATEGORY_SAVED_MSG")));

        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var category = Category.Retrieve(id);
            // A missing category is treated as RecordNotLocated without calling Delete.
            var status = category == null ? ModelDeleteResult.RecordNotLocated : category.Delete();

            // Only a reference violation comes back as an error; every other status,
            // RecordNotLocated included, returns success true with the status in tagStatus, so
            // tagStatus is what shows whether a row was removed.
            if (status == ModelDeleteResult.ReferenceViolation)
            {
                return Json(new Json.ExtValidationError
                                {
                                    msg = L.__("DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG")
                                });
            }

            return Json(new { success = true, tagStatus = status });
        }

        public ActionResult Find()
        {
            return View();
        }

        public ActionResult Select()
        {
            return View();
        }

        public ActionResult List()
        {
            return View();          
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(string type,
                                     int recordStart = 0,
                                     int recordCount = 25, 
                                     string filterColumn = "", 
                                     string filterValue = "",
                                     string sortColumn = "",
                                     string sortDirection = "",
                                     bool includeInactive = false)
        {
            // The type filter is always applied first, so the filtering, sorting and counting
            // below see only categories of the requested type.
            IQueryable<Category> query = Category.GetList(includeInactive).Where(r => r.cType == type);

            if (!String.IsNullOrEmpty(filterColumn) && !String.IsNullOrEmpty(filterValue))
            {
                // The column passes through AsDbIdentifier before going into the Dynamic LINQ
                // string, while the value is bound as parameter @0.
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!String.IsNullOrEmpty(sortColumn) && !String.IsNullOrEmpty(sortDirection))
            {
                // Sorting needs both a column and a direction, and the direction goes through
                // SafeSortDirection before being joined.
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
            }

            // totalRecords counts every matching category of the type before Paginate takes the
            // requested page, 25 rows from 0 by default.
            var result = new
            {
                totalRecords = query.Count(),
                records = query.Paginate(recordStart, recordCount)
            };
            
            return Json(result);
        }

    }
}
