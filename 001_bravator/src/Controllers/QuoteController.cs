/*
 * Serves the quote screens, which work on Estimate records and their EstimateItem lines. Alongside
 * the standard create, edit, delete, find and paged-list actions, it refreshes the estimate-item
 * grid, recomputes quote totals with a percentage discount, and switches a line to a contract
 * price. In that switch GetWarningMessageForContractConversion builds the confirmation text from
 * the Pricing price, and UpdateContractPrice then copies that Pricing onto the EstimateItem.
 * Standard saves bind the form, validate into ModelState and reply with JSON, in the same pattern
 * as the other record controllers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Web;
using System.Web.Mvc;
using System.Data.Linq.Mapping;
using bravator.Models;
using bravator.Helpers;
using bravator.Utility;
using System.Linq.Expressions;
using Newtonsoft.Json;

namespace bravator.Controllers
{
    /// <summary>
    /// Routes quote actions to Estimate, EstimateItem and Pricing; every answer except the Create,
    /// Edit and List views is JSON or a redirect.
    /// </summary>
    [Table(Name = "Estimates")]
    [LicensedModule(ModuleType.METTeamCommerce)]
    public class QuoteController : ControllerBase
    {
        [HttpPost]
        public JsonResult RefreshEstimateItemGrid(decimal nEstimateUID)
        {
            // The grid is rendered server-side by id, with the estimate key passed as its only
            // extra parameter, and only the store's rows are sent back so the client can reload
            // them into the existing grid.
            var gridId = "FillgrdEstimateItems";
            var recordId = "";
            string[] additionalParameters = { nEstimateUID.ToString() };


            ExtGridPanel grid = HtmlGridHelper.RenderGrid(gridId, recordId, null, additionalParameters);

            return Json(grid.Store.Data);
        }


        [HttpPost]
        public JsonResult CalculateValues(decimal nEstimateUID, double nDiscount)
        {
            double nPricingTotal = 0;
            double nPricingSubTotal = 0;

            // The discount arrives as a percentage, so 15 becomes a multiplier of 0.85.
            double nDiscountRate = 1 - (nDiscount / 100);

            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                // Only active, non-deleted lines of this estimate count; ToList runs inside the
                // using block so the rows are read before the data context is disposed.
                var query = EstimateItem.GetList(false, dataContext).Where(w => w.nEstimateUID == nEstimateUID && w.lDeleted == 0 && w.lActive != 0);

                foreach (EstimateItem currentRecord in query.ToList())
                {
                    // A line with no total adds zero.
                    nPricingSubTotal += (double)(currentRecord.nTotal ?? 0);
                }

                nPricingTotal = nPricingSubTotal;
            }

            // The discount is applied to the unrounded sum and both values are rounded to two
            // places afterwards; for example, lines of 100 and 60 with a 15 percent discount give
            // a sum of 160 and a discounted total of 136.
            nPricingTotal *= nDiscountRate;

            nPricingTotal = Math.Round(nPricingTotal, 2);
            nPricingSubTotal = Math.Round(nPricingSubTotal, 2);

            // The JSON field nTotal carries the undiscounted sum and nSubTotal the discounted one,
            // so client code reads them by those names.
            return Json(new { nTotal = nPricingSubTotal, nSubTotal = nPricingTotal });
        }

        [HttpPost]
        public JsonResult GetWarningMessageForContractConversion(decimal id)
        {
            // When no Pricing matches the id, a new Pricing stands in, so the message shows that
            // object's nPrice instead of failing.
            Pricing currentPricing = (Pricing.Retrieve(id) ?? new Pricing());
            decimal price = currentPricing.nPrice;

            return Json( new { cMessage = string.Format(L.__("ARE_YOU_SURE_YOU_WANT_TO_UPDATE_PRICE_MSG"), price ) } );
            
        }

        [HttpPost]
        public void UpdateContractPrice(decimal nEstimateItemUID, decimal nContractPricingUID)
        {
            // Both records are loaded and saved through one data context so the update is written
            // with the same context that tracked them.
            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                EstimateItem currentEstimateItem = EstimateItem.Retrieve(nEstimateItemUID, dataContext);
                Pricing currentContractPricing = Pricing.Retrieve(nContractPricingUID, dataContext);


                currentEstimateItem.nTypeProcedureDefaultUID = currentContractPricing.nTypeProcedureDefaultUID;
                currentEstimateItem.nContractUID = currentContractPricing.nPricingUID;
                currentEstimateItem.nCost = currentContractPricing.nPrice;
                // The line total is recomputed from the contract price, so a price of 12.50 with a
                // quantity of 4 gives 50.00, and the contract price also replaces the line's cost.
                currentEstimateItem.nTotal = currentContractPricing.nPrice * currentEstimateItem.nQuantity;

                currentEstimateItem.Update(dataContext);
            }
        }

        #region Standard Actions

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
                Estimate currentRecord = new Estimate();
                UpdateModel(currentRecord, submitted);
                currentRecord.Validate(ModelState);

                if (!ModelState.IsValid)
                {
                    return Json(new Json.ExtValidationError(ModelState));
                }

                decimal key = currentRecord.Insert();

                // A key of zero or less is reported as a failure even though nothing was thrown.
                return (key > 0) ? Json(new { success = true, id = key })
                                     : Json(new Json.SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));


            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_HAS_OCCURED_MSG") + ex.Message));
            }
        }

        public ActionResult Edit(decimal id)
        {
            // An id with no matching record still opens the view with a blank Estimate; only id 0
            // also receives a newly generated estimate number.
            var currentRecord = Estimate.Retrieve(id) ?? new Estimate();
            if (id == 0)
            {
                currentRecord.cEstimateNumber = Estimate.GenerateNumber();
            }
            return View(currentRecord);
        }

        /// <summary>
        /// Request validation is switched off so that form values containing markup can still be
        /// bound.
        /// </summary>
        [ValidateInput(false)]
        [HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {

            // Edit also creates: a missing record becomes a new Estimate, and the key check below
            // chooses between insert and update.
            var currentRecord = Estimate.Retrieve(id) ?? new Estimate();
            UpdateModel(currentRecord, submitted);
            currentRecord.Validate(ModelState);

            if (!ModelState.IsValid)
            {
                return Json(new Json.ExtValidationError(ModelState));
            }

            try
            {
                // A positive key means the record already exists in storage, so it is updated;
                // otherwise it is inserted.
                if (currentRecord.nEstimateUID > 0)
                {
                    currentRecord.Update();
                }
                else
                {
                    decimal key = currentRecord.Insert();

                    if (key > 0)
                    {
                        // On insert the new key, not a localized text, is returned as the message,
                        // so the client can switch to editing the saved record.
                        return Json(new Json.SimpleAjaxResult(true, key.ToString()));
                    }

                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
                }

            }
            catch (Exception ex)
            {
                LogError(ex);
                return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new Json.SimpleAjaxResult(true, L.__("QUOTE_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            var currentRecord = Estimate.Retrieve(id);

            // A missing record is folded into the same result enum as the model's own Delete, so
            // one switch covers every outcome.
            var result = currentRecord == null ? ModelDeleteResult.RecordNotLocated : currentRecord.Delete();
            switch (result)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new Json.SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new Json.SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new Json.SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // A remote instance hides the Add button, and in that case the persist flag is
            // ignored.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }

            // TempData lasts across this single redirect, which is how the shared Find action
            // learns which controller and search context to use.
            TempData["Controller"] = "Quote";
            TempData["Context"] = "FindQuotes";
            return RedirectToAction("Find", "Shared");
        }

        public ActionResult List()
        {
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            var query = Estimate.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The filter value is passed as dynamic LINQ parameter @0; only the column name
                // becomes part of the expression text.
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // Sorting is applied only when both values are present and the direction, ignoring
            // case, is asc, desc, ascending or descending.
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
                && new[] { "asc", "desc", "ascending", "descending" }.Contains(sortDirection.ToLowerInvariant()))
            {
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + sortDirection);
            }

            // The count is taken before paging, so totalCount is the number of filtered matches,
            // not the size of the returned page.
            var data = new
            {
                totalCount = query.Count(),
                items = query.Paginate(recordStart, recordCount)
            };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        #endregion

    }
}
