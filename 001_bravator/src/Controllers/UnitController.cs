/*
 * Serves the JSON and view endpoints for unit records, each built from a prefix and a base unit.
 * Units can be created by a quick call or a full form, and also edited, deleted and listed with
 * filtering, sorting and paging. Most JSON replies use SimpleAjaxResult, and a successful create
 * puts the new unit id in Message as text. A posted Edit with id 0 goes into Create, so one form
 * serves both new and existing records. When Create finds a deleted unit with the same prefix and
 * base unit, it restores that record instead of inserting a new one.
 */
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using System.Linq;
using System;
using bravator.Helpers;
using System.Linq.Dynamic;
using bravator.Utility;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    public class ComboItem
    {
        public string cText { get; set; }
        public string cTextLocalized { get; set; }
    }
    [Table(Name = "Units")]
    public class UnitController : ControllerBase
    {
        /// <summary>
        /// Builds the unit from the two arguments, then rejects it if the list already holds the
        /// same prefix and base unit pair.
        /// </summary>
        public JsonResult CreateSimple(string prefix, string baseUnit)
        {
            Unit unit = UnitHelper.PopulateUnit(prefix, baseUnit);

            // The comparison uses the values PopulateUnit produced, not the raw arguments.
            if (Unit.GetList().Any(w => w.cPrefix == unit.cPrefix && w.cBaseUnit == unit.cBaseUnit))
                return Json(new SimpleAjaxResult() { Success = false, Message = "Already Exists." });

            decimal nUnitUID = unit.Insert();

            return Json(new SimpleAjaxResult() { Success = true, Message = nUnitUID.ToString() }); ;
        }
        public JsonResult GetConversionFactorExponentFromPrefix(string prefix)
        {
            int exponent = UnitHelper.GetConversionFactorExponentFromPrefix(prefix);
            // Success is true in every case here, and the exponent goes back as text in Message.
            return Json(new SimpleAjaxResult() { Success = true, Message = exponent.ToString() });
        }
        public JsonResult GetUnitCode(string unit)
        {
            int code = UnitHelper.GetUnitCode(unit);
            return Json(new SimpleAjaxResult() { Success = true, Message = code.ToString() });
        }
        public ActionResult Index()
        {
            // A permanent redirect, so clients may cache it.
            return RedirectToActionPermanent("List");
        }

        public ActionResult Create()
        {
            // The GET create reuses the Edit view, where id 0 falls back to a fresh Unit.
            return RedirectToAction("Edit", new { id = 0 });
        }
        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                Unit unit = new Unit();
                UpdateModel(unit, submitted);

                unit.Validate(ModelState);

                // Validate writes its errors into ModelState, and an invalid model returns before
                // anything is saved.
                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                Unit undeletedUnit = UnitHelper.FindUnit(unit.cPrefix, unit.cBaseUnit);
                // Only a match with a non-zero lDeleted is restored; a live match falls through to
                // Insert. The unit is passed by ref, so the reply reads nUnitUID from what the
                // helper leaves there.
                if (undeletedUnit != null && undeletedUnit.lDeleted != 0)
                {
                    // Same unit was found but deleted, undelete and update it.
                    if (UnitHelper.UndeleteAndUpdateUnit(undeletedUnit, ref unit))
                    {
                        return Json(new SimpleAjaxResult() { Success = true, Message = unit.nUnitUID.ToString() });
                    }
                    else
                        return Json(new SimpleAjaxResult() { Success = false, Message = L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") });
                }

                decimal nUnitUID = unit.Insert();

                // An insert result of zero or less counts as a failure.
                if (nUnitUID > 0)
                {
                    return Json(new SimpleAjaxResult() { Success = true, Message = nUnitUID.ToString() });
                }
                else
                    return Json(new SimpleAjaxResult() { Success = false, Message = L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") });
            }
            catch (Exception ex)
            {
                LogError(ex);

                return Json(new SimpleAjaxResult()
                {
                    Success = false,
                    Message = L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message
                });
            }
        }

        public ActionResult Edit(decimal id)
        {
            // An id of 0, or an id with no record, gives an empty Unit for the form.
            var unit = Unit.Retrieve(id) ?? new Unit();

            return View(unit);
        }
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            if (id == 0) return Create(submitted);

            var dbUnit = Unit.Retrieve(id);
            if (dbUnit == null) return Json(new SimpleAjaxResult() { Success = false, Message = L.__("RECORD_NOT_LOCATED_MSG") });
            // The stored record is overwritten in memory with the form values, and a failed
            // validation returns before Update runs.
            UpdateModel(dbUnit, submitted);

            dbUnit.Validate(ModelState);

            if (!ModelState.IsValid) { return Json(new ExtValidationError(ModelState)); }

            try
            {
                dbUnit.Update();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new SimpleAjaxResult() { Success = false, Message = L.__("AN_ERROR_SAVING_THE_DAT_MSG") });
            }

            return Json(new SimpleAjaxResult() { Success = true, Message = "Unit " + L.__("SAVED") });

        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Unit unit = Unit.Retrieve(id);
            // A missing record is mapped to RecordNotLocated, so the switch handles it like a
            // result code from Delete.
            byte deleteResult = unit == null ? ModelDeleteResult.RecordNotLocated : unit.Delete();

            switch (deleteResult)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult() { Success = true, Message = L.__("RECORD_SUCCESSFULLY_DELETED_MSG") });
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult() { Success = false, Message = L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG") });
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult() { Success = false, Message = L.__("RECORD_NOT_LOCATED_MSG") });
                default:
                    return Json(new SimpleAjaxResult() { Success = false, Message = L.__("AN_ERROR_OCCURED_MSG") });
            };
        }
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // TempData carries these flags across the redirect to the shared Find action. On a
            // remote instance the add button is disabled and persistFindScreenOnAdd is ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "Unit";
            TempData["Context"] = "FindUnits";

            return RedirectToAction("Find", "Shared");
        }
        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25,
                    string filterColumn = "", string filterValue = "",
                    string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // Filtering needs both a column and a value, and sorting needs both a column and a
            // direction. For example, filterColumn cBaseUnit with filterValue "m" keeps only units
            // whose base unit contains "m", with the value passed as the parameter @0.
            IQueryable<Unit> list = Unit.GetList(includeInactive);

            /***Filter, sort and paginate list***/
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
                list = list.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
                list = list.OrderBy((sortColumn.AsDbIdentifier() + " " + sortDirection.AsDbIdentifier()));

            //Send total count and records
            var jsonObj = new { total = list.Count(), records = list.Paginate(recordStart, recordCount) };
            // total counts every filtered row before paging, so the client sees the full match
            // count alongside the single page that Paginate picks.
            var jsonResult = Json(jsonObj);

            return jsonResult;
        }
    }
}
