namespace bravator.Controllers
{
	using bravator.Helpers;
	using bravator.Json;
	using bravator.Models;
	using bravator.Utility;
	using System;
	using System.Collections.Generic;
	using System.Data.Linq.Mapping;
	using System.Linq;
	using System.Linq.Dynamic;
	using System.Web.Mvc;

	[Table(Name="Procedures")]
	public class ProcedureController : ControllerBase
	{
		// Normally a controller was expected to handle a list of data and an
		// edit of the data being shown on the list.
		// We have added a redirect to flip to the traditional version of the
		// listing controller.
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		// Because this controller is being used to populate a pane that has
		// already been shown we don't have an opportunity to pick up any data.
		// PartialController should always provide a Retrieve action - though you
		// are likely to be afforded more flexibility with sending live data to
		// the view, depending on the needs of your project.
		[HttpPost]
		public JsonResult Retrieve(decimal id)
		{
			var p = Procedure.Retrieve(id);
			return Json(p);
		}

		public ActionResult Clone(decimal id, double utcOffset)
		{
			string notes;
			var p = new Procedure { nProcedureUID = -1 };
			if (ProcedureHelper.GetCloneInfo(id, utcOffset, out notes))
			{
				p.mNotes = notes;
			}
			return View("Edit", p);
		}

		public ActionResult Create()
		{
			return RedirectToAction("Edit", new { id = 0 });
		}

		// This action is used by both the Procedure modal and the Procedures screen, if you have a need to
		// handle the request differently for each instance override one of the two action routes in the
		// method, POST Create and POST Clone.
		[HttpPost]
		public ActionResult Clone(FormCollection submitted)
		{
			return Create(submitted);
		}

		[HttpPost]
		public JsonResult Create(FormCollection submitted)
		{
			try
			{
				var p = new Procedure();
				UpdateModel(p, submitted);

				// convert dropdowns from integer to string values
				using (var context = new NorbetraWebDataContext())
				{
					p.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", p.cAuthority) ?? p.cAuthority;
				}

				p.Validate(ModelState);

				if (!ModelState.IsValid)
					return Json(new ExtValidationError(ModelState));

				var result = p.Insert();
				string data = submitted["ExtendedData"];

				// Save extended data after insert.
				ExtendedData.SaveExtendedData("Procedure", result, data);

				// If Type Procedure Defaults to Clone
				string cloneTypesIds = submitted["TypeProcedureDefaultsToClone"];
				if (cloneTypesIds.Trim().Length > 0)
					ProcedureHelper.AddTypeProcedureDefaults(result, cloneTypesIds);

				// If Procedure Standards to Clone
				string cloneStandardsIds = submitted["ProcedureStandardsToClone"];
				if (cloneStandardsIds.Trim().Length > 0)
					ProcedureHelper.AddProcedureStandards(result, cloneStandardsIds);

				// If Procedure Part Defaults to Clone
				string clonePartsIds = submitted["ProcedurePartDefaultsToClone"];
				if (clonePartsIds.Trim().Length > 0)
					ProcedureHelper.AddProcedurePartDefaults(result, clonePartsIds);

				if (result > 0)
					return Json(new SimpleAjaxResult(true, result.ToString()));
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
			var procedure = Procedure.Retrieve(id) ?? new Procedure(); 

			return View(procedure);
		}

		// This action will primarily handle saves going through the Ajaxy SaveForm submission.
		[ValidateInput(false)]
		[HttpPost]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			// If the primary key is 0 that means the Create (AddNew mode) hasn't had its submit done. 
			// So do the create action.
			if (id == 0)
				return Create(submitted);

			var p = Procedure.Retrieve(id);

			UpdateModel(p, submitted);

			// convert dropdowns from integer to string values
			using (var context = new NorbetraWebDataContext())
			{
				p.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", p.cAuthority) ?? p.cAuthority;
			}

			p.Validate(ModelState);

			if (!ModelState.IsValid)
				return Json(new ExtValidationError(ModelState));

			try
			{
				p.Update();
				string data = submitted["ExtendedData"];

				// Save extended data after update.
				ExtendedData.SaveExtendedData("Procedure", p.PrimaryKey, data);
			}
			catch(Exception error)
			{
				LogError(error, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("PROCEDURE_SAVED_MSG")));
		}

		[HttpPost]
		public ActionResult AttachFile(decimal ProcedureID, decimal FileID, bool? Private = false)
		{
			var pr = Procedure.Retrieve(ProcedureID);
			if (pr == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

			var f = Models.File.Retrieve(FileID);
			if (f == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			var pf = new ProcedureFile();
			pf.nProcedureUID = ProcedureID;
			pf.nFileUID = FileID;
			pf.lPrivate = (Private ?? false) ? (byte)1 : (byte)0;
			var result = pf.Insert();
			return Json(new { success = true, nAttachmentUID = result });
		}

		[HttpPost]
		public ActionResult RemoveProcedureFile(decimal procedureFileID)
		{
			var t = ProcedureFile.Retrieve(procedureFileID);
			if (t == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
			
			var d = t.Delete();
			JsonResult r;
			switch (d)
			{
				case ModelDeleteResult.Deleted:
					r = Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
					break;
				case ModelDeleteResult.ReferenceViolation:
					r = Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
					break;
				case ModelDeleteResult.RecordNotLocated:
					r = Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
					break;
				default:
					r = Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
					break;
			}

			if (d == ModelDeleteResult.Deleted)
			{
				var fileID = t.nFileUID;
				var f = Models.File.Retrieve(fileID);
				var fd = f.Delete();
				if (fd == ModelDeleteResult.Deleted)
					r = Json(new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED")));
			}

			return r;
		}

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            var p = Procedure.Retrieve(id);
            return Json(Helper.ProcessDeleteResult(p == null ? ModelDeleteResult.RecordNotLocated : p.Delete()));
        }

        [HttpPost]
        public JsonResult GetProcedureType(decimal id)
        {
            return Json(ProcedureHelper.GetProcedureType(id));
        }

        [HttpPost]
        public JsonResult GetProcedureStandardTypes(decimal id)
        {
            return Json(ProcedureHelper.GetProcedureStandardTypes(id));
        }

        [HttpPost]
        public JsonResult HasProcedureStandardTypes(decimal id)
        {
            return Json(new SimpleAjaxResult(true, (ProcedureHelper.HasProcedureStandardTypes(id)).ToJSON()));
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            TempData["Controller"] = "Procedure"; // Needed for persisting findscreen when add button is clicked
            TempData["Context"] = "FindProcedure"; // Needed to retrieve grid specification
            return RedirectToAction("Find", "Shared");
        }

		public ActionResult List()
		{
			return View();
		}

		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult ListData(int recordStart = 0, int recordCount = 25,
			string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
			var q = Procedure.GetList(includeInactive);
			if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
				q = q.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
			if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
				q = q.OrderBy(sortColumn.AsDbIdentifier() + " " + (string.Equals(sortDirection.Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc"));

			var jsonResult = Json(new
				{
					totalCount = q.Count(),
					records = q.Paginate(recordStart, recordCount)
				}
			);

			return jsonResult;
		}

		public void AddDefaultStandardLinks(decimal nProcedureUID, string[] nTypeUID)
		{
			var procedurestandards = ProcedureStandard.GetList().Where(w => w.nProcedureUID == nProcedureUID && w.lDeleted == 0).ToList();
			foreach (var tid in nTypeUID)
			{
				decimal typeUID = 0;
				decimal.TryParse(tid, out typeUID);
				if (typeUID > 0)
				{
					if (procedurestandards.Where(w => w.nTypeUID == typeUID).FirstOrDefault() == null)
					{
						var ps = new ProcedureStandard() { lAlternate = 0, nProcedureUID = nProcedureUID, nTypeUID = typeUID};
						ps.Insert();
					}
				}
			}
		}

		public void DeleteDefaultStandardLink(decimal nProcedureUID, decimal nTypeUID)
		{
			var ps = ProcedureStandard.GetList().Where(w => w.nProcedureUID == nProcedureUID && w.nTypeUID == nTypeUID).FirstOrDefault();
			if (ps != null) ps.Delete();
		}

		public void SetStandardProcedureAlternate(decimal nProcedureUID, decimal nTypeUID, int value)
		{
			var ps = ProcedureStandard.GetList().Where(w => w.nProcedureUID == nProcedureUID && w.nTypeUID == nTypeUID).FirstOrDefault();
			if (ps != null)
			{
				ps.lAlternate = value;
				ps.Update();
			}
		}

		public void AddDefaultPartLinks(decimal nProcedureUID, string[] nPartUID)
		{
			var procedurepart = ProcedurePartDefault.GetList().Where(w => w.nProcedureUID == nProcedureUID).ToList();
			foreach (var pid in nPartUID)
			{
				decimal id = 0;
				decimal.TryParse(pid, out id);
				if (id > 0)
				{
                    var part = procedurepart.Where(w => w.nPartUID == id).FirstOrDefault();
                    if (part != null)
                    {
                        if (part.lDeleted != 0)
                        {
                            part.lDeleted = 0;
                            part.Update(); 
                        }
                    }
						
					else
					{
                        var ps = new ProcedurePartDefault() { nQuantity = 1, nPartUID = id, nProcedureUID = nProcedureUID };
						ps.Insert();
					}
				}
			}
		}

		public void DeleteDefaultPartLink(decimal nProcedureUID, decimal nPartUID)
		{
			var pp = ProcedurePartDefault.GetList().Where(w => w.nProcedureUID == nProcedureUID && w.nPartUID == nPartUID).FirstOrDefault();
			if (pp != null) pp.Delete();
		}

		public void SetDefaultPartQuantity(decimal nProcedureUID, decimal nPartUID, int quantity)
		{
			var pp = ProcedurePartDefault.GetList().Where(w => w.nProcedureUID == nProcedureUID && w.nPartUID == nPartUID).FirstOrDefault();
			if (pp != null)
			{
				pp.nQuantity = quantity;
				pp.Update();
			}
		}
	}
}
