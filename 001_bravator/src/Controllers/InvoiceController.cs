/*
 * Serves invoice pages and AJAX calls: it returns VAT and tax rates, looks up facility ids on an
 * invoice, shows a blank or stored invoice for editing, deletes invoices, and saves an invoice
 * together with its JSON-encoded line items. Saving runs in a fixed order. The header is inserted
 * or updated first so its id can be stamped onto new items, then each item is written through one
 * shared data context and linked call sheets are pointed at the invoice, and last
 * invoice.CreateDetails runs. The detail-line endpoints set a line item's extended amount and cost
 * to the sum of its active, undeleted details. Most results go back as SimpleAjaxResult JSON whose
 * text holds either a number or a localized message.
 */
using System;
using System.Web.Mvc;
using bravator.Models;
using bravator.Helpers;
using Newtonsoft.Json;
using System.Text;
using bravator.Json;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Web.Script.Serialization;

namespace bravator.Controllers
{
    [Table(Name = "Invoices")]
    [LicensedModule(ModuleType.METTeamCommerce)]
    public class InvoiceController : ControllerBase
    {
        [HttpPost]
        public JsonResult GetVATRate()
        {
            float value = Funding.GetVATRate();
            // The rate travels as text; concatenating with an empty string formats the float using
            // the current culture.
            return Json(new SimpleAjaxResult(true, value + ""));
        }


        /// <summary>
        /// Get Tax Rate for input facilityUID
        /// </summary>
        /// <param name="nServiceFacilityUID"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult GetFacilityTaxRate(decimal? nServiceFacilityUID, decimal? nBillToUID, decimal? nShipToUID)
        {
            // GetTaxRate fills dTaxRate through ref and reports success by its return value, so on
            // false the client gets a failed result with empty text rather than the starting zero.
            double dTaxRate = 0.0;
            return Funding.GetTaxRate(ref dTaxRate, nServiceFacilityUID, nBillToUID, nShipToUID)
                ? Json(new SimpleAjaxResult(true, dTaxRate + ""))
                : Json(new SimpleAjaxResult(false, ""));
        }


        //
        // AJAX: /Invoice/GetFacility
        [AllowedModes(new ModuleType[] { ModuleType.METTeam, ModuleType.METTeamCustomerPortal })]
        [HttpPost]
        public JsonResult GetFacilityUID(decimal nInvoiceUID, string cType)
        {
            Invoice inv = Invoice.Retrieve(nInvoiceUID);
            // cType picks the id to return: "working" gives nWorkingFacilityUID, "shipFrom" gives
            // nFacilityUID and "shipTo" gives nShipToUID; any other value, null included, falls
            // out of the switch to a failed result.
            switch (cType)
            {
                case "working":
                    return Json(new SimpleAjaxResult(true, inv.nWorkingFacilityUID + ""));
                case "shipFrom":
                    return Json(new SimpleAjaxResult(true, inv.nFacilityUID + ""));
                case "shipTo":
                    return Json(new SimpleAjaxResult(true, inv.nShipToUID + ""));
            }
            return Json(new SimpleAjaxResult(false, ""));
        }

        [HttpGet]
        public ActionResult Create()
        {
            // Redirecting to Edit with no id shows a new, prefilled invoice.
            return RedirectToAction("Edit");
        }

        //
        // GET: /Invoice/Edit/5

        [HttpGet]
        public ActionResult Edit(decimal? id)
        {
            // With no id, a new invoice is prefilled with the current VAT rate (float cast to
            // decimal), a generated invoice number and the current time; with an id, the stored
            // invoice is shown as loaded.
            return View(id.HasValue ? Invoice.Retrieve(id.Value) : new Invoice()
            {
                nVATRate = (decimal)Funding.GetVATRate(),
                cInvoiceNo = Invoice.GenerateInvoiceNumber(),
                tInvoiceDate = DateTime.Now
            });
        }

        [HttpPost]
        public JsonResult Delete(decimal id)
        {
            Invoice inv = Invoice.Retrieve(id);
            if (inv != null)
            {
                // Deleted is the only outcome reported as success; each other known outcome gets
                // its own localized failure message, and anything else falls to the generic error.
                switch (inv.Delete())
                {
                    case ModelDeleteResult.Deleted:
                        return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                    case ModelDeleteResult.ReferenceViolation:
                        return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_MSG")));
                    case ModelDeleteResult.RecordNotLocated:
                        return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                    default:
                        return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                }
            }
            else
                return Json(new SimpleAjaxResult(false, L.__("COULD_NOT_FIND_INVOICE_PLEASE_TRY_AGAIN")));
        }

        //
        // POST: /Invoice/Edit/5

        [HttpPost]
        public ActionResult Edit(decimal? id,string InvoiceItems, FormCollection submitted)
        {
            try
            {
                var js = new JavaScriptSerializer();
                // InvoiceItems arrives as a single form field holding a JSON array, which
                // JavaScriptSerializer turns into the item list saved below.
                List<InvoiceItem> invoiceItems = js.Deserialize<List<InvoiceItem>>(InvoiceItems);
                Invoice invoice = new Invoice();
                string oldStaus = "";
                // Only a positive id loads the stored invoice; a null, zero or negative id keeps
                // the fresh Invoice, so the save below takes the Insert path.
                if (id != null && id != 0)
                {
                    if (id.HasValue && id.Value > 0)
                    {
                        invoice = Invoice.Retrieve(id.Value);
                        // The status before the form overwrites it is kept for the auto-close
                        // check further down.
                        oldStaus = invoice.cStatus;
                    }
                }
                // UpdateModel copies the submitted values onto the invoice and throws if binding
                // fails, which the outer catch turns into a plain view result.
                UpdateModel(invoice, submitted);
                using (var db = new NorbetraWebDataContext())
                {
                    // GetDropdownKey looks up the stored key for the submitted cAccountType and
                    // cStatus values; a null lookup leaves the submitted value in place.
                    invoice.cAccountType = db.GetDropdownKey("Invoices", "cAccountType", invoice.cAccountType) ?? invoice.cAccountType;
                    invoice.cStatus = db.GetDropdownKey("Invoices", "cStatus", invoice.cStatus) ?? invoice.cStatus;
                }
                // Auto-close rule: an invoice with at least one item and a zero balance becomes
                // Closed. The rule is skipped only when it was Closed before and the form now sets
                // another status, so a paid invoice can be reopened. Example: old "Closed", new
                // "Open", balance 0 stays Open; old "Open", new "Open", one item, balance 0
                // becomes Closed.
                if (oldStaus != "Closed" || invoice.cStatus == "Closed")
                {
                    if (invoiceItems.Count != 0)
                    {
                        if (invoice.nBalance == 0)
                        {
                            invoice.cStatus = "Closed";
                        }
                    }
                }
                // The working facility is always replaced by the current user's active facility,
                // whatever was posted.
                invoice.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                // When validation fails nothing is saved and the errors go back as
                // ExtValidationError JSON.
                if (ModelState.IsValid)
                {
                    decimal nResult = 0;
                    if (id != null && id > 0)
                    {
                        // On update, nResult is the positive id itself, so items are always saved;
                        // on insert, a result of zero or less means the header was not created and
                        // the items are skipped.
                        invoice.Update();
                        nResult = id.Value;
                    }
                    else
                        nResult = invoice.Insert();

                    if (nResult > 0)
                    {
                        //Insert Invoices Items
                        try
                        {
                            int ct = 0;
                            // One data context carries every item write and call sheet update in
                            // the loop.
                            using (NorbetraWebDataContext _db = new NorbetraWebDataContext())
                            {
                                foreach (var item in invoiceItems)
                                {
                                    // Zero ids from the client are turned into null, so the row
                                    // holds no reference rather than a reference to id 0.
                                    if (item.nLaborUID == null || item.nLaborUID == 0)
                                    {
                                        item.nLaborUID = null;
                                    }

                                    if (item.nPartUID == null || item.nPartUID == 0)
                                    {
                                        item.nPartUID = null;
                                    }

                                    if (item.nJobNumberUID == null || item.nJobNumberUID == 0)
                                    {
                                        item.nJobNumberUID = null;
                                    }

                                    if (item.nCallSheetUID == null || item.nCallSheetUID == 0)
                                    {
                                        item.nCallSheetUID = null;
                                    }

                                    // A positive nInvoiceUID marks an item already stored, which
                                    // is updated; any other item is new, takes the header's id and
                                    // is inserted.
                                    if (item.nInvoiceUID > 0)
                                    {
                                        item.Update(_db);
                                    }
                                    else
                                    {
                                        item.nInvoiceUID = nResult;
                                        decimal nItemResult = item.Insert(_db);
                                        if (nItemResult > 0)
                                            ct++;
                                    }
                                    // Update Call sheets with Invoice ID

                                    if (item.nCallSheetUID != null)
                                    {
                                        CallSheet callsheet = CallSheet.Retrieve(item.nCallSheetUID.Value, _db);
                                        // The call sheet is pointed at this item's invoice
                                        // whenever its link is unset or names another invoice, so
                                        // billed call sheets lead back to the invoice.
                                        if (callsheet.nInvoiceUID != item.nInvoiceUID || callsheet.nInvoiceUID == null)
                                        {
                                            callsheet.nInvoiceUID = item.nInvoiceUID;
                                            callsheet.Update(_db);
                                        }
                                    }

                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The header saved above stays in place; the error is logged,
                            // CreateDetails is not run, and the client gets the generic error.
                            Logger.Log(ex);
                            return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
                        }
                        // CreateDetails runs only after every item is written, and the success
                        // text is the invoice id so the client can reload that record.
                        invoice.CreateDetails();
                        return Json(new SimpleAjaxResult(true, nResult + ""));
                    }
                    else
                        return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_CREATE_NEW_RECORD_PLEASE_TRY_AGAIN")));
                }
                    
                else
                {
                    return Json(new ExtValidationError(ModelState));
                }
            }
            catch
            {
                // Any exception outside the item loop returns the Edit view with no model instead
                // of JSON.
                return View();
            }
        }

        /// <summary>
        /// Update InvoiceItem Line Item
        /// Sets the Detail line item's Extended Amount to the amount passed in, then sets the Line Item's
        ///     Extended Amount and Cost to the total of its Detail line items.
        /// </summary>
        /// <param name="nInvoiceItemDetailsUID"></param>
        /// <param name="nExtendedAmount"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult UpdateLineItem(decimal nInvoiceItemDetailsUID,  decimal nExtendedAmount)
        {
            List<InvoiceItemDetail> deets = new List<InvoiceItemDetail>();
            decimal nTotal = 0;

            // Get the detail line item
            InvoiceItemDetail deet = InvoiceItemDetail.Retrieve(nInvoiceItemDetailsUID);
            // A missing detail returns success with empty text, and nothing is changed.
            if (deet == null) return Json(new SimpleAjaxResult(true, ""));

            // Update the detail line item
            deet.nAdjustedByUID = NorbetraUser.CurrentUser.nUserUID;
            deet.nExtendedAmount = nExtendedAmount;
            deet.Update();
            // Get the Line item's detail line items

            deets = InvoiceItemDetail.GetList(w => w.nInvoiceUID == deet.nInvoiceUID && w.nCallSheetUID == deet.nCallSheetUID &&
                    w.lActive != 0 && w.lDeleted == 0).ToList();
            
            // Total the detail line items
            foreach (InvoiceItemDetail id in deets)
            {
                // Details are matched by the same invoice and call sheet pair that finds the
                // header item; for example, details of 40.00 and 60.00 total 100.00, which becomes
                // both the header's extended amount and its cost.
                nTotal += id.nExtendedAmount;
            }
            // Save the Line item's new Extended Amount and Cost
            InvoiceItem hdr = InvoiceItem.GetList(w => w.nInvoiceUID == deet.nInvoiceUID && w.nCallSheetUID == deet.nCallSheetUID &&
                    w.lActive != 0 && w.lDeleted == 0).FirstOrDefault();

            hdr.nExtendedAmount = nTotal;
            hdr.nCost = nTotal;
            hdr.Update();

            // The bare total is returned, not a SimpleAjaxResult.
            return Json(nTotal);
        }

        /// <summary>
        /// After the Line item is saved to the database,  call the POPulateDetailsGrid method.  This method will 
        /// create a resourceitem detail line in the invoice item details tables.   The amount of the detail line item
        /// is the same as the amount on header line item
        /// </summary>
        /// <param name="nInvoiceUID"></param>
        /// <param name="nCallSheetUID"></param>
        /// <returns></returns>
        [HttpPost]
        public JsonResult PopulateDetailsGrid(decimal nInvoiceUID, decimal nCallSheetUID)
        {
            List<InvoiceItemDetail> deets = new List<InvoiceItemDetail>();
            deets = InvoiceItemDetail.GetList(w => w.nInvoiceUID == nInvoiceUID && w.nCallSheetUID == nCallSheetUID &&
                    w.lActive != 0 && w.lDeleted == 0).ToList();

            // Only when no active details exist and the call sheet id is positive does
            // GetCallSheetCost fill the list by ref from the call sheet; otherwise the existing
            // details, possibly none, are returned.
            if (deets.Count == 0 && nCallSheetUID > 0)
            {
                // Get the Resource and assoicated Labor information from Call Sheet
                Funding.GetCallSheetCost(nCallSheetUID, ref deets, true);
            }
            return Json(deets);
        }

        /// <summary>
        /// updateAmount
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public JsonResult updateAmount(decimal? nInovoiceID, decimal? nTaxAmount, decimal? nVATAmount,
            decimal? nInvoiceAmount,decimal? nBalance)
        {
            Invoice invoice = new Invoice();
            try
            {
                // Stored tax, VAT, invoice amount and balance are overwritten with the posted
                // values, nulls included, and the working facility is reset; a missing or
                // non-positive id, or any exception, returns the same failure message.
                if (nInovoiceID.HasValue && nInovoiceID > 0)
                {
                    invoice = Invoice.Retrieve(nInovoiceID.Value);
                    invoice.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                    invoice.nTaxAmount = nTaxAmount;
                    invoice.nVATAmount = nVATAmount;
                    invoice.nInvoiceAmount = nInvoiceAmount;
                    invoice.nBalance = nBalance;
                    invoice.Update();
                    return Json(new SimpleAjaxResult(true, L.__("SUCCESS")));
                }
                else
                    return Json(new SimpleAjaxResult(false, L.__("USER_ERROR_STATUS_MSG")));
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("USER_ERROR_STATUS_MSG")));
            }
        }

        /// <summary>
        /// CalcAmounts
        /// </summary>
        /// <param name="nInvoiceUID"></param>
        /// <returns></returns>
        
        [HttpPost]
        public JsonResult CalcAmounts(decimal nInvoiceUID)
        {
            double dTaxAmount = 0.0;
            double dVATAmount = 0.0;
            // The helper returns both amounts through out parameters.
            InvoiceHelper.CalcAmounts(nInvoiceUID, out dTaxAmount, out dVATAmount);
            StringBuilder sb = new StringBuilder();
            sb.Append(dTaxAmount);
            // Both amounts are joined with ")::(" as separator, so 12.5 and 20 become
            // "12.5)::(20", and the client must split on that text.
            sb.Append(")::(");
            sb.Append(dVATAmount);
            // The response is an anonymous object with state and response fields, not a
            // SimpleAjaxResult.
            return Json(new { state = true, response = sb.ToString() });
        }


    }
}
