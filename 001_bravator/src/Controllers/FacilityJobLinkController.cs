/*
 * An MVC controller that manages links between a job number and a facility, answering most
 * requests with JSON for script callers. Create and edit bind form fields onto a FacilityJobLink,
 * run its Validate against ModelState and then Insert or Update it. Failed validation is returned
 * as ExtValidationError, and other outcomes come back as SimpleAjaxResult with text from L.__.
 * SetDefault and HasDefault hand the default-flag logic to FacilityJobLinkHelper, and ListData
 * feeds the List grid with filtered, sorted and paged rows.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using bravator.Helpers;

namespace bravator.Controllers
{
	[Table(Name = "FacilityJobLinks")]
	public class FacilityJobLinkController : ControllerBase
	{
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		// GET: facilityjoblink/create
		public ActionResult Create(decimal nJobNumberUID)
		{
			// Prefills the job number from the request and the facility from the current user's
			// active facility, so the form opens already tied to both.
			FacilityJobLink model = new FacilityJobLink();
			model.nJobNumberUID = nJobNumberUID;
			model.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
			return View(model);
		}

		[HttpPost]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				FacilityJobLink model = new FacilityJobLink();
				UpdateModel(model, submitted);
				model.Validate(ModelState);

				// Validation errors come first, then the duplicate check, and only then the
				// insert, so an invalid or repeated link never reaches Insert.
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}
				else if (FacilityJobLinkHelper.FacilityJobLinkAlreadyExists(model))
				{
					ModelState.AddModelError("GENERAL_VALIDATION_ERROR", L.__("FACILITY_JOB_LINK_ALREADY_EXISTS"));
					return Json(new ExtValidationError(ModelState));
				}
				else
				{
					decimal returnValue = model.Insert();
					// Insert's return value is taken as the new key; zero or a negative value is
					// treated as a failed insert.
					if (returnValue > 0)
					{
						return Json(new { success = true, nFacilityJobLinkUID = returnValue });
					}
					else
					{
						return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
					}
				}
			}
			catch (Exception ex)
			{
				LogError(ex, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
			}
		}


		public ActionResult Edit(decimal id)
		{
			FacilityJobLink model = FacilityJobLink.Retrieve(id);
			return View(model);
		}

		/// <summary>
		/// ValidateInput(false) turns off ASP.NET request validation for this form post, so field
		/// values containing markup are bound rather than rejected.
		/// </summary>
		[AcceptVerbs(HttpVerbs.Post), ValidateInput(false)]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			var model = FacilityJobLink.Retrieve(id);
			UpdateModel(model, submitted);
			model.Validate(ModelState);

			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				model.Update();
			}
			catch (Exception ex)
			{
				LogError(ex, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("FACILITYJOBLINK_SAVED_MSG")));
		}

		[HttpPost]
		public ActionResult Delete(decimal id)
		{
			var model = FacilityJobLink.Retrieve(id);
			// A missing record maps straight to RecordNotLocated without calling Delete, and any
			// result not listed in the switch gets the generic error message.
			var retVal = model == null ? Models.ModelDeleteResult.RecordNotLocated : model.Delete();
			
			switch (retVal)
			{
				case Models.ModelDeleteResult.Deleted:
					return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
				case Models.ModelDeleteResult.ReferenceViolation:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
				case Models.ModelDeleteResult.RecordNotLocated:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
				default:
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
			}
		}

		[HttpPost]
		public JsonResult HasDefault(decimal nFacilityJobLinkUID)
		{
			// The success flag is always false here; the caller reads the helper's answer from the
			// message text.
			return Json(new SimpleAjaxResult(false, FacilityJobLinkHelper.HasDefault(nFacilityJobLinkUID).ToString()));
		}

		public void SetDefault(decimal nFacilityJobLinkUID, int lDefault)
		{
			FacilityJobLink model = FacilityJobLink.Retrieve(nFacilityJobLinkUID);
			if (model != null)
			{
				// we do not want to cleanup defaults if un-defaulting
				// 1 = TRUE
				if (lDefault != 0)
				{
					FacilityJobLinkHelper.FacilityJobLinkDefaultsCleanup(model);
				}
				model.lDefault = lDefault;
				model.Update();
			}
		}

		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			// For a remote instance, the add button is disabled and persistFindScreenOnAdd is
			// ignored; TempData keeps these keys across the redirect for the shared Find screen to
			// read.
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				TempData["DisableAddButton"] = "true";
			}
			else if (persistFindScreenOnAdd) 
			{
				TempData["PersistFindScreenOnAdd"] = "true";	
			}
			TempData["Controller"] = "FacilityJobLink";
			TempData["Context"] = "FindFacilityJobLink";
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult List()
		{
			return View();
		}

		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult ListData(
				int recordStart = 0,
				int recordCount = 25,
				string filterColumn = "",
				string filterValue = "",
				string sortColumn = "",
				string sortDirection = "",
				bool includeInactive = false)
		{
			IQueryable<FacilityJobLink> list = FacilityJobLink.GetList(includeInactive);

			if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
			{
				list = list.Where("" + filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
			}

			if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
			{
				list = list.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
			}

			// Count runs on the filtered query before paging, so TotalCount is the full match
			// count (say 60) while Rows holds only the page selected by recordStart and
			// recordCount.
			var results = new
			{
				TotalCount = list.Count(),
				Rows = list.Paginate(recordStart, recordCount),
			};

			return Json(results);
		}
	}
}
