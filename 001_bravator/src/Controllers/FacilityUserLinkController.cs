/*
 * An MVC controller that manages which facilities a user is linked to, using the FacilityUserLink
 * model's GetList, Retrieve, Insert, Update and Delete. Adding and removing links require the
 * current user's CanConfigure flag, and removal refuses to take away a user's last active link. A
 * separate action rewrites the lDefault flag across all of a user's links so that only the chosen
 * facility is marked. Like the job-link controller, ListData serves the List grid with filtering,
 * sorting and paging.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Linq;
using System.Linq.Dynamic;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;

namespace bravator.Controllers
{
	[Table(Name = "FacilityUserLinks")]
	public class FacilityUserLinkController : ControllerBase
	{
		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}

		// GET: facilityuser/create
		public ActionResult Create()
		{
			return View();
		}

		[HttpPost]
		public JsonResult RetrieveUserFacilities(decimal id)
		{
			// Starts from the user's active, non-deleted links and keeps only those whose facility
			// has a nonzero lCustomer.
			IEnumerable<FacilityUserLink> facilities = FacilityUserLink.GetList(w => w.nUserUID == id && w.lDeleted == 0 && w.lActive != 0, false);
			if (facilities.Count() > 0)
			{
				// foreach reads the collection once at the start, so reassigning facilities inside
				// the loop narrows the returned set without changing which links are visited.
				foreach (var facility in facilities)
				{
					using (var ctx = new NorbetraWebDataContext())
					{
						bool customerIsLast = ctx.Facilities.Count(f => f.nFacilityUID == facility.nFacilityUID && f.lCustomer != 0) > 0;
						if (!customerIsLast)
						{
							facilities = facilities.Where(f => f.nFacilityUID != facility.nFacilityUID).ToList();
						}
					}
				}
			}
			return Json(facilities);
		}

		[HttpPost]
		public JsonResult CreateLink(decimal nFacilityUID, decimal nUserUID)
		{
			if (NorbetraUser.CurrentUser.CanConfigure)
			{
				// check if exists first
				if (FacilityUserLink.GetList(w => w.nUserUID == nUserUID && w.nFacilityUID == nFacilityUID && w.lDeleted == 0, false).FirstOrDefault() != null)
				{
					return Json(new SimpleAjaxResult(false, L.__("YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG")));
				}

				FacilityUserLink link = new FacilityUserLink()
				{
					nFacilityUID = nFacilityUID,
					nUserUID = nUserUID,
					lDefault = 0
				};

				decimal newUID = link.Insert();

				// The new key is sent back as the message text of a successful result.
				return Json(new SimpleAjaxResult(true, newUID.ToString()));
			}
			else
			{
				return Json(new SimpleAjaxResult(false, L.__("YOU_MUST_BE_ADMINISTRATOR_PERFORM_ACTION_MSG")));
			}
		}


		[HttpPost]
		// POST: facilityuser/create
		public ActionResult Create(FacilityUserLink submitted)
		{
			// Any exception from Insert re-renders the empty create view; on success the browser
			// is sent to Edit for the new key.
			try
			{
				decimal newUID = submitted.Insert();
				return RedirectToAction("Edit", new { id = newUID });
			}
			catch
			{
				return View();
			}
		}

		public ActionResult Edit(decimal id)
		{
			FacilityUserLink model = FacilityUserLink.Retrieve(id);
			return View(model);
		}

		// POST: facilityuser/edit/1
		[HttpPost, ValidateInput(false)]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			var model = FacilityUserLink.Retrieve(id);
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

			return Json(new SimpleAjaxResult(true, L.__("FACILITYUSERLINK_SAVED_MSG")));
		}

		[HttpPost]
		public ActionResult Delete(decimal id)
		{
			if (!NorbetraUser.CurrentUser.CanConfigure)
				return Json(new SimpleAjaxResult(false, L.__("YOU_MUST_BE_ADMINISTRATOR_PERFORM_ACTION_MSG")));

			var model = FacilityUserLink.Retrieve(id);
			if (model == null) return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			List<FacilityUserLink> links = FacilityUserLink.GetList(w => w.nUserUID == model.nUserUID && w.lDeleted == 0 && w.lActive != 0, false).ToList();
			// The count includes the link being removed when it is active. A user with links to
			// facilities 5 and 7 can lose one of them, but the last remaining link is refused.
			if (links.Count <= 1)
				return Json(new SimpleAjaxResult(false, L.__("USER_MUST_BE_ASSIGNED_TO_AT_LEAST_ONE_FACILITY_MSG")));

			var retVal=  model.Delete();
			// The response reports success no matter what Delete returned; the Delete result is
			// passed along as text only.
			return Json(new SimpleAjaxResult(true, retVal.ToString()));
		}

		[HttpPost]
		public void SetFacilityLinkAsDefault(decimal nUserUID, decimal nFacilityUID)
		{
			int defaultVal;

			// Every link for the user is visited, with no filter on deleted or inactive rows.
			// Calling with facility 7 when links exist to 5 and 7 sets 5 to 0 and 7 to 1. If no
			// link matches, all flags are cleared.
			foreach (FacilityUserLink link in FacilityUserLink.GetList(w => w.nUserUID == nUserUID, false))
			{
				defaultVal = 0;
				if (link.nFacilityUID == nFacilityUID)
				{
				    defaultVal = 1;
				}

				// Only rows whose flag actually changes are saved.
				if (link.lDefault != defaultVal)
				{
					link.lDefault = defaultVal;
                    link.Update();
				}
			}
		}

		public ActionResult Find()
		{
			return View();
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
			var list = FacilityUserLink.GetList(includeInactive);

			if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
			{
				list = list.Where("" + filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
			}

			if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
			{
				list = list.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection));
			}

			// TotalCount is taken from the filtered query before paging, so the grid gets the full
			// match count along with one page of rows.
			var results = new
			{
				TotalCount = list.Count(),
				Rows = list.Paginate(recordStart, recordCount),
			};

			return Json(results);
		}
	}
}
