/*
 * Serves job numbers through views and JSON actions for create, edit, delete, lookup and paged
 * listing. The new-record path runs through Edit with the id -1. The GET shows a blank record, and
 * the POST hands the form to Create, which validates it, inserts it and returns the new id.
 * Updates and deletes answer with a SimpleAjaxResult, and validation failures answer with an
 * ExtValidationError built from ModelState. ListData turns the filter and sort strings into a
 * dynamic LINQ query, then counts it and pages it.
 */
using System;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Models;
using System.Collections.Generic;
using bravator.Helpers;
using System.Linq;
using System.Linq.Dynamic;
using bravator.Json;
using bravator.Utility;
using System.Web;

namespace bravator.Controllers
{
	[Table( Name = "JobNumbers" )]
	public class JobNumberController : ControllerBase
	{
        [HttpPost]
        public JsonResult Retrieve(decimal id)
        {
            var jobnumber = JobNumber.Retrieve( id );
            return Json( jobnumber );
        }

        public ActionResult Index()
        {
            return RedirectToActionPermanent( "List" );
        }


        [AllowedModes( ModuleType.METTeam )]
        public ActionResult Create()
        {
            // The id -1 is the one Edit's POST sends back to Create. The GET shows a blank record
            // whenever Retrieve finds nothing for the id.
            return RedirectToAction( "Edit", new { id = new decimal( -1 ) } );
        }

        // INSERT
        [AllowedModes( ModuleType.METTeam )]
        [HttpPost]
        public ActionResult Create( FormCollection submitted )
        {
            try
            {
                var jobnumber = new JobNumber();
                UpdateModel( jobnumber, submitted );
                jobnumber.Validate(ModelState);

                if ( !ModelState.IsValid )
                {
                    return Json( new ExtValidationError( ModelState ) );
                }

                // Insert's return value is taken as the new key. Zero or less is reported to the
                // client as a failure, even though no exception was thrown.
                decimal newId = jobnumber.Insert();

                if ( newId > new decimal( 0 ) )
                {
                    return Json( new { success = true, id = newId } );
                }
                else
                {
                    return Json( new SimpleAjaxResult( false, L.__( "AN_OCCURED_PLEASE_TRY_AGAIN_MSG" ) ) );
                }
            }
            catch ( Exception ex )
            {
                LogError( ex );
                // The raw exception message is appended to the localized error text that the
                // client sees.
                return Json( new SimpleAjaxResult( false, L.__( "AN_ERROR_HAS_OCCURED_MSG" ) + ex.Message ) );
            }
        }

        [AllowedModes( ModuleType.METTeam )]
        public ActionResult Edit( decimal id )
        {
            var item = JobNumber.Retrieve( id );
            if ( item == null )
            {
                // A record that isn't found is replaced by an unsaved one with lActive set to -1,
                // so the form opens with that value.
                item = new JobNumber() { lActive = -1 };
            }

            return View( item );
        }

        [AllowedModes( ModuleType.METTeam )]
        [ValidateInput( false )]
        [HttpPost]
        public ActionResult Edit( decimal? id, FormCollection submitted )
        {
            if ( id == null || id.Value == new decimal( -1 ) )
            {
                // A null or -1 id leaves nothing to update, so the post is treated as an insert
                // and Create's JSON is returned as-is.
                return Create( submitted );
            }

            var jobnumber = JobNumber.Retrieve( id.Value );

            UpdateModel( jobnumber, submitted );
            jobnumber.Validate(ModelState);

            if ( !ModelState.IsValid )
            {
                return Json( new ExtValidationError( ModelState ) );
            }

            try
            {
                jobnumber.Update();
            }
            catch ( Exception ex )
            {
                LogError( ex );
                return Json( new SimpleAjaxResult( false, "There was an error saving the data" ) );
            }

            return Json( new SimpleAjaxResult( true, "JobNumber saved" ) );
        }

        [AllowedModes(ModuleType.METTeam)]
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var jobnumber = JobNumber.Retrieve(id);

            // A missing record is mapped to RecordNotLocated, so a single switch covers both a
            // failed lookup and every result of Delete. Any result not listed falls to the generic
            // error message.
            switch (jobnumber == null ? ModelDeleteResult.RecordNotLocated : jobnumber.Delete())
            {
                case ModelDeleteResult.Deleted:
                    {
                        return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    }
                case ModelDeleteResult.ReferenceViolation:
                    {
                        return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                    }
                case ModelDeleteResult.RecordNotLocated:
                    {
                        return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    }
                default:
                    {
                        return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                    }
            }
        }


		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			// Remote instances and Express mode disable the Add button. The option to keep the
			// find screen open after an add applies only when neither of these holds.
			if ( NorbetraUser.CurrentUser.IsRemoteInstance() || ApplicationMode.Current == ModuleType.METTeamExpress )
			{
				TempData["DisableAddButton"] = "true";
			}
			else if ( persistFindScreenOnAdd )
			{
				TempData["PersistFindScreenOnAdd"] = "true";
			}

			// The shared Find action reads Controller and Context to know which records to search.
			// They are passed in TempData so they outlive this one redirect.
			TempData["Controller"] = "JobNumber";
			TempData["Context"] = "FindJobNumbers";

			return RedirectToAction( "Find", "Shared" );
		}

		public ActionResult List()
		{
			return View();
		}

		/// <summary>
		/// Paginated response to the list of records
		/// </summary>
		/// <param name="recordStart"></param>
		/// <param name="recordCount"></param>
		/// <param name="filterColumn"></param>
		/// <param name="filterValue"></param>
		/// <param name="sortColumn"></param>
		/// <param name="sortDirection"></param>
		/// <param name="includeInactive"></param>
		/// <returns></returns>
		[AcceptVerbs( HttpVerbs.Get | HttpVerbs.Post )]
		public ActionResult ListData(
			int recordStart = 0,
			int recordCount = 25,
			string filterColumn = "",
			string filterValue = "",
			string sortColumn = "",
			string sortDirection = "",
			bool includeInactive = false
			)
		{
			var data = JobNumber.GetList(includeInactive);

			// Filtering needs both a column and a value. The value travels as parameter @0, while
			// the column name is run through AsDbIdentifier before it is placed in the dynamic
			// Contains expression.
			if ( !string.IsNullOrEmpty( filterColumn) && !string.IsNullOrEmpty(filterValue ) )
			{
				data = data.Where( filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue );
			}

			if ( !string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty( sortDirection ) )
			{
				// Any direction other than a case-insensitive "desc" becomes "asc". For example,
				// "DESC" gives "desc" and "down" gives "asc".
				var direction = string.Equals( sortDirection, "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc";
				data = data.OrderBy( sortColumn.AsDbIdentifier() + " " + direction );
			}

			// Total is counted on the filtered set before paging, so it reflects all matches. Rows
			// holds only the slice that Paginate takes using recordStart and recordCount.
			var result = new
			{
				Total = data.Count(),
					Rows = data.Paginate( recordStart, recordCount )
			};

			return Json( result );
		}
	}
}
