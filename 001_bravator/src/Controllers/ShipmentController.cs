/*
 * Handles shipment records over MVC: a filterable, sortable, paged list, the shared find screen,
 * and an edit form that creates or updates a Shipment. It also covers deletion with a message for
 * each outcome, clearing the shipped flag, and returning the item grid for a shipment. Asset ids
 * can be gathered into the "ShipmentAssets" session list: CreateShipmentAssetStore clears it and
 * AddShipmentAsset appends to it. BatchAddAssets then reads that list when no ids are posted and
 * turns each asset into a shipment line item. Most actions answer with JSON that the client reads
 * for success, ids or messages.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;


namespace bravator.Controllers
{
	[Table(Name = "Shipments")]

    public class ShipmentController : ControllerBase
	{
        [HttpPost]
        public JsonResult Unlock(decimal id)
        {
            Shipment s = Shipment.Retrieve(id);
            if (s != null)
            {
                // Setting lShipped to 0 clears the shipped flag, and Update saves that change.
                s.lShipped = 0;
                s.Update();
                return Json(new SimpleAjaxResult(true, ""));
            }
            return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_LOCATED_SHIPMENT_RECORD_MSG")));
        }

		[HttpPost]
		public JsonResult BatchAddAssets(List<decimal> assets, decimal nShipmentUID, decimal nHandHeldShipmentUID = 0)
		{
			// With no posted ids, the ids collected in session by AddShipmentAsset are used
			// instead.
			if (assets == null)
				assets = (List<decimal>)Session["ShipmentAssets"];

			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				foreach (decimal id in assets)
				{
					// Assets already on the shipment are skipped, so re-posting the same ids adds
					// no duplicate line items.
					if (!ShipmentHelper.AlreadyHasAsset(id, nShipmentUID))
					{
						var asset = Asset.Retrieve(id, db);

						// Quantity defaults to 1 and unit cost to 0. The total is quantity times
						// cost: 3 at 12.50 gives 37.50, and an asset with neither value gives 1 ×
						// 0 = 0.
						var lineItem = new ShipmentItem
						{
							nShipmentUID = nShipmentUID,
							cNomenclature = asset.cDescription,
							cModelNumber = asset.cModelNumber,
							cSerialNumber = asset.cSerialNumber,
							cBarcode = asset.cBarcode,
							cNSN = asset.cStockNumber,
                            nQuantity = asset.nQuantity ?? 1,
							cSupplyAction = asset.cDisposition,
							nUnitPrice = asset.nItemCost ?? 0,
							nAssetUID = asset.nAssetUID,
							nTotalCost = (asset.nQuantity ?? 1) * (asset.nItemCost ?? 0)
						};

						lineItem.Insert();
					}
				}
			}
			return Json(new SimpleAjaxResult(true, L.__("SUCCESS")));
		}
		
        [HttpPost]
        public JsonResult GetGridData(decimal id)
        {
            // A non-positive id, such as that of an unsaved shipment, returns no grid data.
            if (id <= 0) return null;
            string gridType = "FillgrdShipmentItems";
            // Renders the "FillgrdShipmentItems" grid with the shipment id as its only argument,
            // then returns only the store's rows.
            ExtGridPanel extGridPanel = HtmlGridHelper.RenderGrid(gridType, null, null, new string[] { id.ToString() }, false);
            return Json(extGridPanel.Store.Data);
        }

		public ActionResult Index()
		{
			return RedirectToActionPermanent("List");
		}


		public ActionResult Create()
		{
			return RedirectToAction("Edit", new { id = 0 });
		}


		[HttpPost]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				var record = new Shipment();
				base.UpdateModel(record, submitted);

				//fix any dropdown with Both translated and Untranslated values
				using (var db = new NorbetraWebDataContext())
					record.cShipMode = LocaleHelper.GetDropdownKey(db, "Shipments", "cShipMode", record.cShipMode) ?? record.cShipMode;				

				record.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}

				decimal newID = record.Insert();

				// A non-positive key from Insert counts as a failed insert.
				if (newID > 0)
					return Json(new { success = true, id = newID });

				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch (Exception e)
			{
				base.LogError(e);
				// The exception text is appended to the localized message shown to the user.
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + e.Message));
			}

		}


		public ActionResult Edit(decimal id)
        {
	        var model = Shipment.Retrieve(id) ?? new Shipment();

	        // New shipments are prefilled with the user's active facility as origin, the current
	        // time as requisition date, and a generated shipment number.
	        if (id <= 0)
	        {
				model.nFromUID = NorbetraUser.CurrentUser.ActiveFacility;
				model.tRequisitionDate = DateTime.Now;
				model.cRequisitionNumber = model.GenerateShipmentNumber();
	        }

			return View(model);
		}


		[HttpPost]
		[ValidateInput(false)]
		public ActionResult Edit(decimal id, FormCollection submitted)
		{
			// Handles both inserts and updates here instead of delegating to Create; an unknown id
			// yields a new Shipment that is inserted.
			var record = Shipment.Retrieve(id) ?? new Shipment();
			UpdateModel(record, submitted);

			//fix any dropdown with Both translated and Untranslated values
			using (var db = new NorbetraWebDataContext())
				record.cShipMode = LocaleHelper.GetDropdownKey(db, "Shipments", "cShipMode", record.cShipMode) ?? record.cShipMode;

			record.Validate(ModelState);
			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				if (id > 0)
				{
					record.Update();
				}
				else
				{
					id = record.Insert();

					// Only an insert returns the new id; an update falls through to the saved
					// message further down.
					if (id <= 0)
						return Json(new SimpleAjaxResult(false, L.__("FAILED_CREATE_SHIPMENT_MSG")));
					else
						return Json(new SimpleAjaxResult(true, id.ToString()));
				}
			}
			catch (Exception e)
			{
				LogError(e);
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("SHIPMENT_SAVED_MSG")));
		}

		[HttpPost]
		public ActionResult Delete(decimal id)
		{
			var record = Shipment.Retrieve(id);
			var result = record == null ? ModelDeleteResult.RecordNotLocated : record.Delete();

			// Each known delete outcome gets its own localized message, and any other value gets a
			// generic error.
			switch (result)
			{
				case ModelDeleteResult.Deleted:
					return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));

				case ModelDeleteResult.ReferenceViolation:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));

				case ModelDeleteResult.RecordNotLocated:
					return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

				default:
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
			}
		}

        public ActionResult Find(bool persistFindScreenOnAdd = false) {
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
			
			TempData["Controller"] = "Shipment";
			TempData["Context"] = "FindShipments";
			return RedirectToAction("Find", "Shared");
		}


        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            var shipments = Shipment.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name passes through AsDbIdentifier while the value is bound as
                // parameter @0, so filterValue "Air" matches rows whose column contains "Air".
                shipments = shipments.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // After trimming, any direction starting with "desc" in any case sorts descending,
                // and every other value sorts ascending.
                string direction = sortDirection.Trim().StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "descending" : "ascending";
                shipments = shipments.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            // totalRecords is counted after filtering but before paging, while records holds only
            // the page chosen by recordStart and recordCount.
            var result = new
            {
                totalRecords = shipments.Count(),
                records = shipments.Paginate(recordStart, recordCount)
            };

            return Json(result);
        }

		public void AddShipmentAsset(decimal nAssetUID)
		{
			var assets = (List<decimal>)Session["ShipmentAssets"];

			// On the first call the session has no list, so a new one is started.
			if (assets == null)
				assets = new List<decimal>();

			assets.Add(nAssetUID);
			// The list is stored back so that a newly created one persists in session.
			Session["ShipmentAssets"] = assets;
		}

		public void CreateShipmentAssetStore()
		{
			// Setting the list to null makes the next AddShipmentAsset call start a fresh list.
			Session["ShipmentAssets"] = null;
		}
	}
}
