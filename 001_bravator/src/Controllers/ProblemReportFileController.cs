/*
 * Handles problem report file link records with the usual list, find, create, edit and delete
 * actions, answering writes with JSON. Create and Edit bind form fields onto a ProblemReportFile,
 * validate it through ModelState and then insert or update it. Delete maps the model's delete
 * outcome to a localized message. Find passes its settings to the shared find screen through
 * TempData, and ListData returns a total count with one page of filtered, sorted rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using bravator.Models;
using bravator.Json;
using bravator.Helpers;
using bravator.Utility;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Text.RegularExpressions;
using System.Web.Routing;

namespace bravator.Controllers
{		
	[Table(Name = "ProblemReportFiles")]
	public class ProblemReportFileController : ControllerBase
	{
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}
		
		public ActionResult Create()
		{
			return View();
		}
		
		[HttpPost]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				var p = new ProblemReportFile();
				UpdateModel(p, submitted);
                p.Validate(ModelState);
                if(!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }					
                var key = p.Insert();
				// Only a key above zero counts as a saved insert; any other key gets the retry
				// message.
				if(key > 0)
				{
					return Json(new AjaxData<bool, decimal>(true, key));	
				}
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch(Exception ex)
			{
				LogError(ex);
				// The exception message is appended to the localized error text.
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
			}
		}			

		public ActionResult Edit(decimal id)
		{
			var p = ProblemReportFile.Retrieve(id);			
			return View(p);
		}
		
		/// <summary>
		/// ValidateInput(false) turns off request validation for this post; validation failures
		/// return before the try, so only errors thrown by Update are logged.
		/// </summary>
		[HttpPost]
        [ValidateInput(false)]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			var p = ProblemReportFile.Retrieve(id);
			UpdateModel(p, submitted);
            p.Validate(ModelState);
            if(!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }				
			try
			{
				p.Update();
				return Json(new SimpleAjaxResult(true, L.__("PROBLEMREPORTFILE_SAVED_MSG")));
			}
			catch (Exception ex)
			{
				LogError(ex);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}			
		}
		
		[HttpPost]
		public ActionResult Delete(decimal id)
		{
			var p = ProblemReportFile.Retrieve(id);
			// A null lookup is treated as RecordNotLocated; outcomes without a case reach the
			// generic error below.
			switch(p == null ? ModelDeleteResult.RecordNotLocated : p.Delete())
			{
				case ModelDeleteResult.Deleted:
					return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
				case ModelDeleteResult.ReferenceViolation:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));			
				case ModelDeleteResult.RecordNotLocated:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));			
			}

			return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
		}
		
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{			
			// A remote instance disables the add button and, through the else, skips the persist
			// flag.
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				TempData["DisableAddButton"] = "true";
			}
			else if(persistFindScreenOnAdd)
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}
			TempData["Controller"] = "ProblemReportFile";
			TempData["Context"] = "FindProblemReportFiles";
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult List()
		{
			return View();				
		}
		
		/// <summary>
		/// The count is taken after filtering and sorting but before Paginate, so it reports every
		/// matching row, not just the page.
		/// </summary>
		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
		    var p = ProblemReportFile.GetList(includeInactive);
		
		
			if(!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
			{
				p = p.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);					
			}

			// Uses the same identifier and direction checks as the report list; a sort that fails
			// them is skipped rather than rejected.
			if(!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
				&& Regex.IsMatch(sortColumn, @"^[A-Za-z_][A-Za-z0-9_\.]*$")
				&& Regex.IsMatch(sortDirection, @"^(?i:asc|desc|ascending|descending)$"))
			{
				p = p.OrderBy(sortColumn + " " + sortDirection);					
			}				
		
		
			var jd = new AjaxData<int, IQueryable<ProblemReportFile>>(p.Count(), p.Paginate(recordStart, recordCount));

			var j = Json(jd);	
			
			return j;
		}
	}
}
