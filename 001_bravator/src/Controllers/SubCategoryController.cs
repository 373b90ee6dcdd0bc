/*
 * MVC controller for sub-category records: JSON endpoints check names for duplicates, add, create,
 * edit and delete records, and a grid feed pages, filters and sorts them, while the remaining
 * actions return views. Posted form values are bound onto a SubCategory with UpdateModel, checked
 * through Validate into ModelState, then saved with Insert or Update. Outcomes reach the client as
 * SimpleAjaxResult, ExtValidationError or ExtValidationSuccess objects serialized to JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Linq.Dynamic;

using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;

namespace bravator.Controllers
{
    public class SubCategoryController : ControllerBase
    {
        #region Custom

        /// <summary>
        /// Reports true, with a localized message, when a sub-category in the same category already
        /// has exactly this description. The context is disposed in the finally block, so it is
        /// released even if the query throws, before the false result is built.
        /// </summary>
        [HttpPost]
        public JsonResult IsDuplicate(string name, decimal nCategoryUID)
        {
            var dataContext = new NorbetraWebDataContext();
            try
            {
                if (SubCategory.GetList(false, dataContext).Any(w => w.cDescription == name && w.nCategoryUID == nCategoryUID))
                {
                    return Json(new SimpleAjaxResult(true, L.__("SUB_CATEGORY_NAME_HAS_ALREADY_BEEN_USED_MSG")));
                }
            }
            finally
            {
                if (dataContext != null) dataContext.Dispose();
            }

            return Json(new SimpleAjaxResult(false, ""));
        }

        public JsonResult Retrieve(decimal id)
        {
            return Json(SubCategory.Retrieve(id));
        }

        /// <summary>
        /// Builds the record straight from the two parameters and inserts it, without the
        /// ModelState validation step used by Create; the reply is the same success object whatever
        /// Insert returns.
        /// </summary>
        public ActionResult Add(decimal CategoryID, string Name)
        {
            SubCategory sc = new SubCategory()
            {
                nCategoryUID = CategoryID,
                cDescription = Name
            };
            sc.Insert();

            return Json(new ExtValidationSuccess());
        }

        #endregion


        public ActionResult Index()
        {
            // Issues a permanent (301) redirect, so clients may cache Index as pointing to List.
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        ///     Create a new record.
        /// </summary> 
        public ActionResult Create()
        {
            return View();
        }

        /// <summary>
        /// Handle submission of the create new form.
        /// </summary>
        [HttpPost]
        public JsonResult Create(FormCollection submitted)
        {
            // Any exception from binding, validation or insertion is swallowed and turned into the
            // generic error message.
            try
            {
                SubCategory myItem = new SubCategory();

                 UpdateModel(myItem, submitted);

                myItem.Validate(ModelState);
                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                decimal newID = myItem.Insert();
                // Insert's result is read as the new key: a value above zero is sent back as the
                // message text, e.g. 42 becomes "42", and zero or below counts as failure.
                if (newID > 0)
                {
                    return Json(new SimpleAjaxResult(true, newID.ToString()));
                }

                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        }

        /// <summary>
        ///     Get the edit form.
        /// </summary> 
        public ActionResult Edit(decimal id)
        {
            SubCategory subCategory = SubCategory.Retrieve(id);
            return View(subCategory);
        }

        /// <summary>
        /// Handle submission of the edit form or a create new form.
        /// </summary>
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // The stored record is loaded first so posted fields overwrite only what was
            // submitted. Binding and validation sit outside the try, so only failures from Update
            // are logged and answered with a message.
            SubCategory subCategory = SubCategory.Retrieve(id);
            UpdateModel(subCategory);

            subCategory.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                subCategory.Update();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("SUB_CATEGORY_SAVED_MSG")));
        }

        /// <summary>
        ///     Attempts to Delete a Record 
        /// </summary> 
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            SubCategory subCategory = SubCategory.Retrieve(id);

            // A missing record maps to RecordNotLocated without calling Delete; any code other
            // than RecordHasChild is returned as Success for the client to interpret.
            byte delRes = subCategory == null ? ModelDeleteResult.RecordNotLocated : subCategory.Delete();
            if (delRes == DataModelBase.RecordHasChild)
            {
                return Json(new ExtValidationError { msg = L.__("DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG") });
            }
            else
            {
                return Json(new
                {
                    Success = delRes
                }); 
            }
        }

        /// <summary>
        /// Displays a search screen for the tables columns.
        /// If they want to see ALL records then use screen /List.
        /// </summary>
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

        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public ActionResult ListData(decimal categoryID, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // Rows are always limited to the requested category and to lDeleted equal to 0, even
            // when includeInactive is true.
            IQueryable<SubCategory> subCategories = SubCategory.GetList(includeInactive).Where(r => r.nCategoryUID == categoryID && r.lDeleted == 0);

            // Filter the records?
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name goes through AsDbIdentifier before it becomes part of the
                // Dynamic LINQ text, while the search value is passed as parameter @0 rather than
                // concatenated.
                subCategories = subCategories.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // Sort the records?
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // Any value starting with "desc" in any case, e.g. " Descending", sorts
                // descending; everything else, e.g. "up", sorts ascending.
                string direction = sortDirection.Trim().StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                subCategories = subCategories.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            // Assemble result for return to the grid
            var jsonData = new
            {
                totalRecordCount = subCategories.Count(),
                Records = subCategories.Paginate(recordStart, recordCount)
            };

            return Json(jsonData);
        }
    }
}
