/*
 * Handles calendar tasks over HTTP: GetTasks returns the tasks due in a given month as grid data,
 * while Create, New and Edit bind posted form fields onto a Calendar model, validate it and insert
 * or update it. Delete maps the model's delete status to a localized message. Write actions answer
 * with JSON, either an ExtValidationError built from ModelState or a SimpleAjaxResult carrying a
 * message. Find hands off to the shared find screen through TempData, and ListData filters, sorts
 * and pages the Calendar list with dynamic LINQ for a client-side grid store.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Helpers;
using System.Linq;
using System.Linq.Dynamic;
using bravator.Json;
using bravator.Utility;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "Calendars")]
    public class CalendarController : ControllerBase
    {

        [HttpPost]
        public JsonResult GetTasks(int month, int year)
        {
            // new DateTime throws for a month outside 1 to 12. For month 12, AddMonths rolls over
            // to the first of January of the next year.
            DateTime date = new DateTime(year, month, 1);
            DateTime date_end = date.AddMonths(1);

            // Two AND filters bound tTaskDueDate from the first day of the month up to the first
            // day of the next month, and both values are sent as quoted yyyy-MM-dd strings.
            DataFilter[] db_filters = 
            {
                new DataFilter 
                { 
                    Conjunction = "AND", 
                    Column = "tTaskDueDate", 
                    Operation = ">=", 
                    Quoted = true, 
                    Value = date.ToString("yyyy-MM-dd") 
                },

                new DataFilter 
                { 
                    Conjunction = "AND", 
                    Column = "tTaskDueDate", 
                    Operation = "<=", 
                    Quoted = true, 
                    Value = date_end.ToString("yyyy-MM-dd") 
                }
            };

            string data = JsonConvert.SerializeObject(db_filters, Formatting.Indented, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            });

            var grid = HtmlGridHelper.RenderGrid("FillGrdCalendarTasks", data, null, new string[] { "1=1" });
            // Only the grid's store data is sent back to the client.
            return Json(grid.Store.Data);
        }

        public ActionResult Manage()
        {
            return View();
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
                Calendar newCalendar = new Calendar();
                // UpdateModel throws when binding leaves the model invalid. The catch below turns
                // that into a localized error that ends with the exception message.
                UpdateModel(newCalendar, submitted);
				newCalendar.Validate(ModelState);
                // Validation
                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState));
                }

                // Insert returns the new key, and a value of zero or less is treated as a failed
                // insert even though no exception was raised.
                decimal newCalendarID = newCalendar.Insert();
                // Object successfully created
                if (newCalendarID > 0)
                {
                    return Json(new { Success = true, CalendarID = newCalendarID });
                }
                else
                {
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") ));
                }
            }
            catch (Exception ex)
            {
                LogError(ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
            }
        }

        public ActionResult Edit(Decimal id)
        {
            // An unknown id yields a blank Calendar, so the edit view still renders.
            var calendar = Calendar.Retrieve(id);
            return View(calendar ?? new Calendar());
        }

        public ActionResult New(int year, int month, int day, int utcHour, int utcMin)
        {
            var calendar = new Calendar();

            // A zero in any date part leaves the due date unset. Otherwise the hour and minute are
            // taken as UTC; for example, hour 14 and minute 30 give 14:30 UTC on that day. An
            // impossible day throws.
            if (year != 0 && month != 0 && day != 0)
            {
                calendar.tTaskDueDate = new DateTime(year, month, day, utcHour, utcMin, 0, DateTimeKind.Utc);
            }

            return View("Edit", calendar);
        }

        [HttpPost]
        public JsonResult New(FormCollection submitted)
        {
            try
            {
                Calendar newCalendar = new Calendar();
                UpdateModel(newCalendar, submitted);
				newCalendar.Validate(ModelState);
                
				// Validation
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				decimal newCalendarID = newCalendar.Insert();
				
				// Object successfully created
				if (newCalendarID > 0)
				{
					return Json(new { Success = true, CalendarID = newCalendarID });
				}
				else
				{
					return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
				}
			}
            catch
            {
                // Unlike Create, this catch neither logs the exception nor shows its message.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG") ));
            }
        }

        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(Decimal id, FormCollection submitted)
        {
            // A missing record falls back to a new Calendar so binding and validation still run.
            // Binding happens outside the try, so an exception from UpdateModel is not turned into
            // the JSON error below.
            var calendar = Calendar.Retrieve(id) ?? new Calendar();
            UpdateModel(calendar, submitted);
			calendar.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // An id above zero updates the record. Zero or less inserts it and returns the new
                // id as the message instead of the saved text.
                if (id > 0)
                {
                    // Existing Record
                    calendar.Update();
                }
                else
                {
                    // New Record
                    id = calendar.Insert();
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }
            }
            catch (Exception ex)
            {
                LogError(ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            // Update the client with no errors
            return Json(new SimpleAjaxResult(true, L.__("CALENDAR_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(Decimal id)
        {
            var calendar = Calendar.Retrieve(id);
            // A missing record gets the same RecordNotLocated status the model can return, so one
            // switch covers both cases.
            byte status = calendar == null ? ModelDeleteResult.RecordNotLocated : calendar.Delete();

            switch(status)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG") ));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG") ));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    // Any other status code gets the generic error message.
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // overriding the Add Button for Remote MyCompass Instance!
            if (NorbetraUser.CurrentUser.IsRemoteInstance()) 
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd) 
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }


            // These keys are set for the shared Find action, which runs after the redirect;
            // TempData carries values into the next request.
            TempData["Controller"] = "Calendar";
            TempData["Context"] = "FindCalendar";

            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            // client side store handles the datapull
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25,
            string filterColumn = "", string filterValue = "",
            string sortColumn = "", string sortDirection = "", Boolean includeInactive = false)
        {
            // includeInactive is passed to GetList, and the result is refined further before Count
            // and Paginate run.
            var result = Calendar.GetList(includeInactive);

            // Apply end-user grid filtering
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // filterColumn passes through AsDbIdentifier before it becomes part of the dynamic
                // LINQ text, and filterValue is bound as parameter @0. This gives a substring
                // match: a value of ab keeps rows whose column contains ab.
                result = result.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // Apply end-user grid sorting, if any is set
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // Sorting needs both a column and a direction, and the direction passes through
                // SafeSortDirection before it joins the order clause.
                result = result.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
            }

            // Get the total count of records available before paginating
            
            int totalCalendarCount = result.Count();
            
            // Retrieve the set of records to be displayed on the screen (Pagination)
            var linqResult = result.Paginate(recordStart, recordCount);

            // totalCount is taken from the filtered query before Paginate. With 60 matches and the
            // default recordCount of 25, the client knows there are 60 records in all, while
            // records holds what Paginate returns for that start and count.
            var extGridResult = new
            {
                totalCount = totalCalendarCount,
                records = linqResult
            };
            JsonResult json = Json(extGridResult);
            return json;
        }
    }
}
