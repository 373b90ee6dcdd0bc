/*
 * Serves the shipment-item screens as an MVC controller: the list page, an edit form reused for
 * creating, a delete action and a hand-off to the shared search screen. Create and Index only
 * redirect, and an id of zero is what marks a new record for both Edit actions. The POST Edit and
 * Delete actions return JSON results with localized messages. ListData builds its filter and sort
 * as dynamic LINQ strings over ShipmentItem.GetList, then pages the result for the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;

using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using bravator.Utility;
using System.Linq.Dynamic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    [Table(Name = "ShipmentItems")]
    public class ShipmentItemController : ControllerBase
    {
        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }

        /// <summary>
        ///     Get the create new form.
        /// </summary> 
        public ActionResult Create()
        {
            // Sends id 0 so Edit starts a blank item, and so the later POST inserts, because only
            // ids above zero are updated.
            return RedirectToActionPermanent("Edit", new { id = 0m, nShipmentUID = 0m });
        }

        /// <summary>
        /// Handle submission of the create new form.
        /// </summary>
        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            // The posted form values are passed along as route values for Edit.
            return RedirectToActionPermanent("Edit", submitted);
        }

        /// <summary>
        ///     Get the edit form.
        /// </summary> 
        public ActionResult Edit(decimal id, decimal nShipmentUID)
        {
            // When Retrieve finds nothing, a blank item is used, so an unknown id opens an empty
            // form instead of failing.
            ShipmentItem shipmentItem = ShipmentItem.Retrieve(id) ?? new ShipmentItem();
            // The parent shipment always comes from the route and replaces any value the stored
            // item had.
            shipmentItem.nShipmentUID = nShipmentUID;

            return View(shipmentItem);
        }

        /// <summary>
        /// Handle submission of the edit form or a create new form.
        /// </summary>
        [HttpPost]
        [ValidateInput(false)]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            ShipmentItem shipmentItem = ShipmentItem.Retrieve(id) ?? new ShipmentItem();
            // Form fields are copied onto the found or new item before it is validated.
            UpdateModel(shipmentItem, submitted);

            shipmentItem.Validate(ModelState);
            // Validation errors are returned as JSON and nothing is saved.
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // An id above zero means update; zero or a negative id means insert.
                if(id > 0)
                {
                    shipmentItem.Update();
                }
                else
                {
                    id = shipmentItem.Insert();
                    // The new key is sent back as the message text so the client can pick up the
                    // inserted record's id.
                    return Json(new SimpleAjaxResult(true, id.ToString()));
                }
            }
            catch (Exception ex)
            {
                // Any exception while saving is logged and replaced by a generic localized
                // message.
                LogError(ex);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }            

            return Json(new SimpleAjaxResult(true, L.__("SHIPMENTITEM_SAVED_MSG")));
        }

        /// <summary>
        ///     Attempts to Delete a Record 
        /// </summary> 
        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            ShipmentItem shipmentItem = ShipmentItem.Retrieve(id);
            if (shipmentItem == null)
            {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            }

            // Any delete result other than the three listed falls through to the generic error
            // message.
            switch (shipmentItem.Delete())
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

        /// <summary>
        /// Displays a search screen for the tables columns.
        /// If they want to see ALL records then use screen /List.
        /// </summary>
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            
            // The persist flag is only looked at when the user is not on a remote instance.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // TempData carries these values across the redirect, telling the shared Find screen
            // which controller and context to use.
            TempData["Controller"] = "ShipmentItem";
            TempData["Context"] = "FindShipmentItems";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Post | HttpVerbs.Get)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            IQueryable<ShipmentItem> shipmentItems = ShipmentItem.GetList(includeInactive);

            // Filter the records?
            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name goes through AsDbIdentifier and the value is bound as parameter
                // @0, giving a substring match on that column.
                shipmentItems = shipmentItems.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // Sort the records?
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
            {
                // The value is trimmed, then any text starting with "desc" in any case sorts
                // descending and all else ascending: " Descending" gives desc, "up" gives asc.
                string direction = sortDirection.Trim().StartsWith("desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                shipmentItems = shipmentItems.OrderBy(sortColumn.AsDbIdentifier() + " " + direction);
            }

            // Assemble result for return to the grid
            var jsonData = new
            {
                totalRecordCount = shipmentItems.Count(),
                Records = shipmentItems.Paginate(recordStart, recordCount)
            };

            return Json(jsonData);
        }
    }
}
