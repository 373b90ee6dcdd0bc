/*
 * Serves the problem report screens and their AJAX calls, answering most writes with JSON success
 * or error objects that carry localized messages. Create and Edit bind posted form fields onto a
 * ProblemReport, translate dropdown values into stored keys, validate through ModelState, then
 * insert or update and save any extended data. Files are tied to a report through
 * ProblemReportFile link rows, so attaching, marking private, opening and removing all act on that
 * link record rather than on the file itself. Find hands its settings to the shared find screen
 * through TempData, and ListData feeds paged grids with a total count plus one page of rows.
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
	[Table(Name = "ProblemReports")]
	public class ProblemReportController : ControllerBase
	{
        /// <summary>
        /// Looks up a call sheet view row that is active (any nonzero lActive) and not deleted; the
        /// row is sent as JSON, and when nothing matches the action returns null.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult RetrieveViewCallSheet(decimal id)
        {
            using (var context = new NorbetraWebDataContext())
            {
                var callsheet = context.vw_CallSheets.FirstOrDefault(cs => cs.nCallSheetUID == id && cs.lActive != 0 && cs.lDeleted == 0);

                if (callsheet != null)
                {
                    return Json(callsheet);
                }
            }
            return null;
        }
        /// <summary>
        /// Takes the id of the link record, not of the file, and hands the link's nFileUID to
        /// FileController.Open; AllowGet is needed on the error result because this action also
        /// answers GET.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult OpenFile(decimal FileID)
        {
            var pf = ProblemReportFile.Retrieve(FileID);
            if (pf == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")), JsonRequestBehavior.AllowGet);

            return new FileController().Open(pf.nFileUID);
        }
        /// <summary>
        /// Sets the private flag on one link record, storing true as -1 and false as 0, and answers
        /// true once Update returns.
        /// </summary>
        [HttpPost]
        public ActionResult MarkFilePrivate(decimal FileID, bool Private = true)
        {
            var pf = ProblemReportFile.Retrieve(FileID);
            if (pf == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));
            pf.lPrivate = Private ? -1 : 0;
            pf.Update();
            return Json(new AjaxData<bool>(true));
        }
        /// <summary>
        /// Each delete outcome gets its own localized message; any outcome without a case gets the
        /// generic error.
        /// </summary>
        [HttpPost]
        public ActionResult RemoveProblemReportFile(decimal problemReportFileID)
        {
            var problemReportFile = ProblemReportFile.Retrieve(problemReportFileID);
            if (problemReportFile == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            switch (problemReportFile.Delete())
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        [HttpPost]
        public ActionResult AttachFile(decimal ProblemReportID, decimal FileID, bool? Private = false)
        {
            var problemReport = ProblemReport.Retrieve(ProblemReportID);
            if (problemReport == null) return Json(new SimpleAjaxResult(false, L.__("PROBLEM_REPORT_DOES_NOT_EXIST_MSG")));

            var pfile = bravator.Models.File.Retrieve(FileID);
            if (pfile == null) return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            using (var context = new NorbetraWebDataContext())
            {
                // Matches only active, undeleted links between the same report and file, so
                // attaching the same pair again returns the existing link id instead of inserting
                // a duplicate, and leaves that link's private flag as it was.
                var f = context.ProblemReportFiles.Where(r => r.nProblemReportsUID == ProblemReportID && r.nFileUID == FileID && r.lDeleted == 0 && r.lActive != 0);

                if (f.Any()) return Json(new AjaxData<bool, decimal>(true, f.First().nProblemReportFileUID));
            }

            var problemReportFile = new ProblemReportFile() 
                                    { 
                                        nProblemReportsUID = ProblemReportID,
                                        nFileUID = FileID,
                                        lPrivate = (Private??false)?1:0
                                    };

            // Insert returns the new link's key, which the client receives alongside true.
            var key = problemReportFile.Insert();
            return Json(new AjaxData<bool, decimal>(true, key));
        }

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }
		
		/// <summary>
		/// Prefills a new report with the user's active facility and a freshly generated number,
		/// and reuses the Edit view for input.
		/// </summary>
		public ActionResult Create()
		{
            var p = new ProblemReport()
            {
                nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility,
                cProblemNumber = CreateProblemNumber()                
            };


            return View("Edit", p);
        }

        /// <summary>
        /// Builds a report number from the configured prefix and suffix, a mobile device id placed
        /// before the suffix when the user is on mobile, and the counter named
        /// PROBLEMREPORTCOUNTER.
        /// </summary>
        private string CreateProblemNumber()
        {
            using (var context = new NorbetraWebDataContext())
            {
                string Prefix = SystemDefault.GetValue("Problem Report - Prefix", "");
                string Suffix = SystemDefault.GetValue("Problem Report - Suffix", "");
                string MobileID = "";
                if (NorbetraUser.CurrentUser.IsMobile) MobileID = MetMobile.RetrieveMobileID();

                Int32 ProblemReportLength = 0;

                // The length setting defaults to "10"; if the stored value does not parse,
                // ProblemReportLength stays 0.
                Int32.TryParse(SystemDefault.GetValue("Problem Report - Length", "10"), out ProblemReportLength);

                string problemNumber = Helper.GenerateCountNumber(Prefix, MobileID + Suffix, "PROBLEMREPORTCOUNTER", ProblemReportLength);
                // A number longer than the limit keeps only its rightmost characters, so the
                // prefix is lost first: with length 10, the 13-character "PR0000000042X" becomes
                // "000000042X".
                if (problemNumber.Length > ProblemReportLength)
                {
                    problemNumber = problemNumber.Substring(problemNumber.Length - ProblemReportLength);
                }

                return problemNumber;
            }
        }

		[HttpPost]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
                var p = new ProblemReport();
				// UpdateModel copies the posted fields whose names match onto the new report.
				UpdateModel(p, submitted);

                #region transform generic keys to specific keys
                // Dropdowns may post a displayed, localized value, so each one is swapped for the
                // stored key from its lookup list (cArea uses the call sheet list, cAuthority the
                // facility type list); a value with no match is kept as posted. This runs before
                // Validate so validation sees the stored keys.
                using (var context = new NorbetraWebDataContext())
                {
				p.cCategory = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cCategory", p.cCategory) ?? p.cCategory;
				p.cStatus = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cStatus", p.cStatus) ?? p.cStatus;
				p.cArea = LocaleHelper.GetDropdownKey(context, "CallSheets", "cArea", p.cArea) ?? p.cArea;
				p.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", p.cAuthority) ?? p.cAuthority;
				p.cProblemType = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cProblemType", p.cProblemType) ?? p.cProblemType;
                }
                #endregion
                p.Validate(ModelState);
                if(!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }					
                var key = p.Insert();
				// A key above zero marks a successful insert; extended data is saved only then,
				// and only if the form sent an ExtendedData field.
				if(key > 0)
				{
				    string extendedData = submitted["ExtendedData"];
				    if (extendedData != null)
				    {
				        ExtendedData.SaveExtendedData("ProblemReports", key, extendedData);
				    }
				    

					return Json(new AjaxData<bool, decimal>(true, key));	
				}
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch(Exception ex)
			{
				LogError(ex);
				// The exception message is appended to the localized error sent to the client.
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
			}
		}			

		public ActionResult Edit(decimal id)
		{
			var p = ProblemReport.Retrieve(id);			
			return View(p);
		}
		
		/// <summary>
		/// Repeats Create's bind, translate and validate steps on an existing report.
		/// ValidateInput(false) turns off request validation, so posted fields may contain markup.
		/// Extended data is saved after the update with whatever the form sent under ExtendedData.
		/// </summary>
		[HttpPost]
        [ValidateInput(false)]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			var p = ProblemReport.Retrieve(id);

			UpdateModel(p, submitted);


            #region transform generic keys to specific keys
            using (var context = new NorbetraWebDataContext())
            {
            p.cCategory = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cCategory", p.cCategory) ?? p.cCategory;
            p.cStatus = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cStatus", p.cStatus) ?? p.cStatus;
            p.cArea = LocaleHelper.GetDropdownKey(context, "CallSheets", "cArea", p.cArea) ?? p.cArea;
            p.cAuthority = LocaleHelper.GetDropdownKey(context, "Facilities", "cFacilityType", p.cAuthority) ?? p.cAuthority;
            p.cProblemType = LocaleHelper.GetDropdownKey(context, "ProblemReports", "cProblemType", p.cProblemType) ?? p.cProblemType;
            }
            #endregion
            p.Validate(ModelState);
            if(!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }				
			try
			{
			    p.Update();
			    string extendedData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("ProblemReports", p.PrimaryKey, extendedData);
				return Json(new SimpleAjaxResult(true, L.__("PROBLEMREPORT_SAVED_MSG")));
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
			var p = ProblemReport.Retrieve(id);
			// A missing record is treated as RecordNotLocated so one switch covers both cases;
			// outcomes without a case fall through to the generic error below.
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
		
		/// <summary>
		/// Settings reach the shared Find action through TempData across the redirect. A remote
		/// instance disables the add button and, because of the else, never sets the persist flag
		/// even when it is asked for.
		/// </summary>
		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{			
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
			{
				TempData["DisableAddButton"] = "true";
			}
			else if(persistFindScreenOnAdd)
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}
			TempData["Controller"] = "ProblemReport";
			TempData["Context"] = "FindProblemReport";
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult List()
		{
			return View();				
		}
		
		/// <summary>
		/// Filter and sort are applied before counting, so the count is the total of all matching
		/// rows and only the returned page is cut down by Paginate.
		/// </summary>
		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
		    var p = ProblemReport.GetList(includeInactive);
		
		
			if(!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
			{
				// The filter column becomes part of a Dynamic LINQ expression while the value is
				// passed as parameter @0, giving a substring match on that column.
				p = p.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);					
			}

			// Sorting applies only when the column looks like an identifier or dotted path (for
			// example cStatus or Facility.cName) and the direction is asc, desc, ascending or
			// descending in any letter case; otherwise the list keeps the order GetList gives it.
			if(!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
				&& Regex.IsMatch(sortColumn, @"^[A-Za-z_][A-Za-z0-9_\.]*$")
				&& Regex.IsMatch(sortDirection, @"^(?i:asc|desc|ascending|descending)$"))
			{
				p = p.OrderBy(sortColumn + " " + sortDirection);					
			}				
		
		
			var jd = new AjaxData<int, IQueryable<ProblemReport>>(p.Count(), p.Paginate(recordStart, recordCount));

			var j = Json(jd);	
			
			return j;
		}
	}
}
