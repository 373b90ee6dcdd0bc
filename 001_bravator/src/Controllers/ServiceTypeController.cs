/*
 * Serves the MVC endpoints for service-type records: a list view, the shared find screen, an edit
 * form, deletion and a JSON lookup of type procedure defaults. On the edit form, posted values are
 * bound onto a ServiceType, the dropdown key is resolved, and the record is validated before it is
 * inserted or updated. Posting Edit with id 0 hands off to the Create POST, so new and existing
 * records share the same binding, key fix and validation order. Results go back as JSON objects
 * that carry a success flag, a new id or validation errors.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;

using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
	[Table(Name = "ServiceTypes")]

    public class ServiceTypeController : ControllerBase
	{

		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		public ActionResult Create()
		{
			// Id 0 marks a new record; the Edit GET then falls back to an empty ServiceType
			// because Retrieve finds nothing.
			return RedirectToAction("Edit", new { id = 0 });
		}

		[HttpPost]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				var record = new ServiceType();
				UpdateModel(record, submitted);

				//fix any dropdown with Both translated and Untranslated values
				using (var db = new NorbetraWebDataContext())
					record.cServiceType = LocaleHelper.GetDropdownKey(db, "ServiceTypes", "cServiceType", record.cServiceType) ?? record.cServiceType;				

				// Validation runs after the dropdown key is resolved, so the rules check the
				// stored key rather than a displayed label.
				record.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				// The decimal key is cast to long so that a value such as 42.00 is sent to the
				// client as "42".
				decimal newID = record.Insert();
				return Json(new SimpleAjaxResult(true, ((long)newID).ToString()));
			}
			catch
			{
				// Any exception from binding, the key lookup or the insert is reported as a
				// validation-error response built from whatever ModelState holds at that point.
				return Json(new ExtValidationError(ModelState));
			}
		}

		public ActionResult Edit(long id)
		{
			var model = ServiceType.Retrieve(id) ?? new ServiceType();
			return View(model);
		}

		[HttpPost]
		[ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            // A zero id means the form was for a new record, so the create path does the binding
            // and insert.
            if (id == 0)
                return Create(submitted);

            var record = ServiceType.Retrieve(id);
			UpdateModel(record, submitted);

			//fix any dropdown with Both translated and Untranslated values
			using (var db = new NorbetraWebDataContext())
				record.cServiceType = LocaleHelper.GetDropdownKey(db, "ServiceTypes", "cServiceType", record.cServiceType) ?? record.cServiceType;			

			record.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                record.Update();
            }
			catch (Exception e)
            {
                LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, record.nServiceTypeUID.ToString()));
		}

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var record = ServiceType.Retrieve(id);
            // A missing record maps to RecordNotLocated, so ProcessDeleteResult builds its
            // response the same way as for a real delete attempt.
            byte result = record == null ? ModelDeleteResult.RecordNotLocated : record.Delete();
			return Json(Helper.ProcessDeleteResult(result));
        }

        public ActionResult Find(bool RecallOnly = false, bool persistFindScreenOnAdd = false) 
		{
            // The add button is disabled for remote instances, and persistFindScreenOnAdd is only
            // honoured when the instance is not remote.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

			// TempData survives the redirect and tells the shared Find action which controller and
			// search context to use.
			TempData["Controller"] = "ServiceType";
			TempData["Context"] = "FindServiceTypes";
			TempData["RecallOnly"] = RecallOnly;
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult List()
		{
			return View();
		}

        [HttpPost]
        public JsonResult getTypeProcedureDefaultUIDs(string cCallSheetType, string nTypeUID)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Gets the category (cServiceType) of the active, non-deleted service named by
                // cCallSheetType, or null if there is none.
                string serviceType = db.ServiceTypes.Where(st => st.cServiceName == cCallSheetType
                && st.lDeleted == 0 && st.lActive != 0).Select(st => st.cServiceType).FirstOrDefault();
                // Collects every service name in that category; no deleted or active filter is
                // applied here.
                var subQuery = db.ServiceTypes.Where(h => h.cServiceType == serviceType).Select(h => h.cServiceName).ToArray();

                // nTypeUID must parse as a decimal, and only active, non-deleted defaults whose
                // maintenance type is one of those names are returned.
                var tpd = from t in db.TypeProcedureDefaults
                          where t.nTypeUID == Convert.ToDecimal(nTypeUID) && t.lDeleted == 0 && t.lActive != 0
                          && subQuery.Contains(t.cMaintenanceType)
                          select t.nTypeProcedureDefaultUID;

                return Json(tpd.ToArray());
            }
        }

	}
}
