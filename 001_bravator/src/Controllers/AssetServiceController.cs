/*
 * Serves the screens for an asset's service entries. GET actions build an AssetServiceViewModel
 * for the shared Edit view. POST actions bind the submitted form into an AssetService, normalize
 * its interval unit, validate it and persist it, then reply with JSON rather than a view. Create
 * needs an existing asset, while Edit and Delete work from the service record's own id. Listing
 * goes through ListData, which filters, sorts and pages the AssetService list for a grid, and Find
 * hands off to the shared find screen through TempData.
 */
namespace bravator.Controllers
{
	#region using namespaces
    using bravator.Helpers;
    using bravator.Models;
    using System;
	using System.Linq;
	using System.Linq.Dynamic;
    using System.Web;
    using System.Web.UI;
	using System.Collections.Generic;
	using System.Data.Linq.Mapping;
	using System.Web.Mvc;
	using bravator.Utility;
	using bravator.Json;
	#endregion

	[Table(Name="AssetServices")]
	public class AssetServiceController : ControllerBase
	{
		public ActionResult Index()
		{
			// Sends a permanent (301) redirect to List, so the list is this controller's only
			// landing page.
			return RedirectToActionPermanent("List");
		}

		/// <summary>
		/// Builds a blank service tied to the asset and opens it in the same Edit view used for
		/// existing records; an unknown AssetUID throws instead of rendering.
		/// </summary>
		public ActionResult Create(decimal AssetUID)
		{
			var asset = Asset.Retrieve(AssetUID);
			if (asset == null)
			{
				throw new Exception(L.__("ASSET_DOES_NOT_EXIST_MSG"));
			}
			var assetservice = new AssetService();
            assetservice.nAssetUID = AssetUID;
			assetservice.lActive = -1;
			// ServiceType gets an empty instance so the view model never carries a null
			// ServiceType before a type is chosen.
			var viewModel = new AssetServiceViewModel
			{
				Asset = asset,
				AssetService = assetservice,
				ServiceType = new ServiceType()
			};
            return View("Edit",viewModel);
		}

		[HttpPost]
        public ActionResult Create(decimal AssetUID, FormCollection submitted)
		{
			try
			{
				var asset = Asset.Retrieve(AssetUID);
				if (asset == null)
				{
					throw new Exception(L.__("ASSET_DOES_NOT_EXIST_MSG"));
				}
				var assetService = new AssetService();
                // UpdateModel binds the form first; the lines after it overwrite nAssetUID and
                // nServiceTypeUID, so those come from the route argument and an explicit form read
                // rather than from binding.
                UpdateModel(assetService, submitted);
				using (var dc = new NorbetraWebDataContext())
				{
					// GetDropdownKey looks the posted unit up in the CallSheets/cIntervalUOM
					// dropdown and returns its key; a null result leaves the posted value
					// unchanged.
					assetService.cIntervalUOM = LocaleHelper.GetDropdownKey(dc, "CallSheets", "cIntervalUOM", assetService.cIntervalUOM) ?? assetService.cIntervalUOM;
				}
				assetService.nAssetUID = AssetUID;
				// A missing field converts to 0, while non-numeric text throws and lands in the
				// catch below.
				assetService.nServiceTypeUID = Convert.ToDecimal(submitted["nServiceTypeUID"]);

				// Validate writes errors into ModelState; when any exist, the client receives an
				// ExtValidationError and nothing is inserted.
				assetService.Validate(ModelState);

				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				// Insert returns the new key; only a positive value counts as success and is sent
				// back as id.
				var newId = assetService.Insert();
				if (newId > 0)
				{
					return Json(new { success = true, id = newId });
				}
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch (Exception ex)
			{
				LogError(ex);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
			}
		}

        public ActionResult Edit(decimal id)
        {
            // An unknown id throws INVALID_ID; the asset and service type are then loaded through
            // the foreign keys stored on the service.
            var assetService = AssetService.Retrieve(id);
            if (assetService == null)
            {
                throw new Exception(L.__("INVALID_ID"));
            }
			var asset = Asset.Retrieve(assetService.nAssetUID);
			var servicetype = ServiceType.Retrieve(assetService.nServiceTypeUID);
			var viewModel = new AssetServiceViewModel
			{
				AssetService = assetService,
				Asset = asset,
				ServiceType = servicetype
			};

            return View("Edit",viewModel);
        }

        /// <summary>
        /// ValidateInput(false) lets form values containing markup reach binding instead of being
        /// rejected by ASP.NET request validation.
        /// </summary>
        [ValidateInput(false)]
		[HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            var assetService = AssetService.Retrieve(id);

            UpdateModel(assetService, submitted);
			using (var dc = new NorbetraWebDataContext())
			{
				assetService.cIntervalUOM = LocaleHelper.GetDropdownKey(dc, "CallSheets", "cIntervalUOM", assetService.cIntervalUOM) ?? assetService.cIntervalUOM;
			}
			// Unit normalization matches Create. Validation runs before the try, so validation
			// errors are returned directly and only failures inside Update are caught and logged.
			assetService.Validate(ModelState);

			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
                assetService.Update();
				return Json(new SimpleAjaxResult(true, L.__("ASSETSERVICE_SAVED_MSG")));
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
            var assetService = AssetService.Retrieve(id);
            // A missing record is mapped to RecordNotLocated so it goes through the same switch as
            // the results of Delete.
            var retCode = assetService == null ? ModelDeleteResult.RecordNotLocated : assetService.Delete();

			JsonResult jsonResult;
			switch (retCode)
			{
				case ModelDeleteResult.Deleted:
					jsonResult = Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
					break;
				case ModelDeleteResult.ReferenceViolation:
					jsonResult = Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
					break;
				case ModelDeleteResult.RecordNotLocated:
					jsonResult = Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
					break;
				// Covers any other ModelDeleteResult value.
				default:
					jsonResult = Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
					break;
			}

			return jsonResult;
		}

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // For remote-instance users the Add button is disabled, and this check takes
            // precedence, so persistFindScreenOnAdd has no effect for them. Controller and Context
            // tell the shared Find action which entity to search.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            TempData["Controller"] = "AssetService";
            TempData["Context"] = "FindAssetServices";
            return RedirectToAction("Find", "Shared");
        }

		public ActionResult List()
		{
			return View();
		}

		[AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
		public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "",
			string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
			var assetServices = AssetService.GetList(includeInactive);
			if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
			{
				// Dynamic LINQ predicate: the column name passes through AsDbIdentifier and
				// filterValue is bound as @0. For example, column cDescription with value "pump"
				// gives cDescription.Contains(@0). Both must be non-empty, otherwise no filter is
				// applied.
				assetServices = assetServices.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
			}

			if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
			{
				var direction = sortDirection.Trim().ToLowerInvariant();
				// Only "desc" or "descending", in any case and with surrounding spaces trimmed,
				// sorts descending; any other value, such as "down", sorts ascending.
				direction = (direction == "desc" || direction == "descending") ? "descending" : "ascending";
				assetServices = assetServices.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
			}
			// TotalRecords is counted after filtering but before paging, so the grid gets the full
			// match count, while Data holds only the page Paginate cuts from recordStart and
			// recordCount (defaults 0 and 25).
			var jsonData = new { TotalRecords = assetServices.Count(), Data = assetServices.Paginate(recordStart, recordCount) };

			// AllowGet is required because the action accepts GET; without it MVC refuses to
			// return JSON to a GET request.
			var response = Json(jsonData, JsonRequestBehavior.AllowGet);

			return response;
		}

	}//end class

	/// <summary>
	/// Carries the asset, the service and its service type for the Edit view.
	/// </summary>
	public class AssetServiceViewModel
	{
		public Asset Asset { get; set; }

		public AssetService AssetService { get; set; }

		public ServiceType ServiceType { get; set; }
	}

}//end namespace
