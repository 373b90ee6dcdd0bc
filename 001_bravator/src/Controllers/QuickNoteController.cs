/*
 * Handles quick-note records over AJAX: the Create and Edit posts bind a QuickNote from the
 * submitted form, validate it into ModelState, and only then insert or update it, answering with
 * JSON rather than a page. Delete turns the model's delete outcome into a localized JSON message.
 * Find passes its context through TempData to the shared Find action. ListData builds one paged,
 * filtered and sorted JSON slice for a grid, limited to notes that apply either to every field or
 * to the requested one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Models;
using bravator.Helpers;
using bravator.Utility;
using System.Linq.Expressions;
namespace bravator.Controllers
{
    /// <summary>
    /// Maps the QuickNote model to form, grid and find-screen traffic; every save or delete answer
    /// is a JSON result, so callers are script clients rather than full-page posts.
    /// </summary>
    [Table(Name = "QuickNotes")]
    public class QuickNoteController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        /// Prepares a blank note for the shared Edit view; cControl ties the note to a field,
        /// lActive is preset to -1, and ViewData Action "Insert" lets the view tell a new record
        /// from an existing one.
        /// </summary>
        public ActionResult Create(string cControl = null) 
        {
            QuickNote currentRecord = new QuickNote();
            currentRecord.cControl = cControl;
            currentRecord.lActive = -1;

            ViewData["Action"] = "Insert";
            return View("Edit", currentRecord);
        }

        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                QuickNote currentRecord = new QuickNote();
                UpdateModel(currentRecord, submitted);
                // Validation runs after binding so that it sees the submitted values, and it
                // writes its errors into ModelState, which the next check reads.
                currentRecord.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                decimal key = currentRecord.Insert();

                // A key of zero or less is treated as a failed insert even though nothing was
                // thrown.
                return (key > 0) ? Json(new { success = true, id = key })
                                     : Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));


            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
            }
        }

        public ActionResult Edit(decimal id)
        {
            QuickNote currentRecord = QuickNote.Retrieve(id);
            return View(currentRecord);
        }

        /// <summary>
        /// Request validation is switched off so that form values containing markup can still be
        /// bound.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {

            // Only Update sits inside the try, so an exception from Retrieve, binding or
            // validation is not turned into the JSON failure message.
            QuickNote currentRecord = QuickNote.Retrieve(id);
            UpdateModel(currentRecord, submitted);
            currentRecord.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            try
            {
                currentRecord.Update();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("QUICKNOTE_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            QuickNote qn = QuickNote.Retrieve(id);

            // A missing record is folded into the same result enum as the model's own Delete, so
            // one switch covers every outcome.
            var result = qn == null ? ModelDeleteResult.RecordNotLocated : qn.Delete();
            switch (result)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new Json.SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                // Any other ModelDeleteResult value gets the generic error message.
                default:
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // A remote instance hides the Add button, and in that case the persist flag is
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // TempData lasts across this single redirect, which is how the shared Find action
            // learns which controller and search context to use.
            TempData["Controller"] = "QuickNote";
            TempData["Context"] = "FindQuickNotes";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult Select()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult ListData(string field, int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // Notes marked "ALL" appear for every field; the others appear only when their
            // cControl equals the field argument.
            IQueryable<QuickNote> query = QuickNote.GetList(includeInactive).Where(r => r.cControl == "ALL" || r.cControl == field);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The filter value is passed as dynamic LINQ parameter @0 rather than being placed
                // in the expression text; only the column name is put into the string.
                query = query.Where(string.Format("{0}.Contains( @0 )", filterColumn.AsDbIdentifier()), filterValue);
            }

            // Sorting is applied only when both values are present and the direction, ignoring
            // case, is one of the four listed words; anything else leaves the query unsorted.
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
                && new[] { "asc", "desc", "ascending", "descending" }.Contains(sortDirection.ToLowerInvariant()))
            {
                query = query.OrderBy(string.Format("{0} {1}", sortColumn.AsDbIdentifier(), sortDirection));
            }

            // totalCount is taken from the filtered query before Paginate, so the client gets the
            // full match count alongside a single page.
            var data = new
            {
                totalCount = query.Count(),
                items = query.Paginate(recordStart, recordCount)
            };

            // AllowGet is required because MVC's Json refuses GET requests by default.
            return Json(data, JsonRequestBehavior.AllowGet);
        }
    }
}
