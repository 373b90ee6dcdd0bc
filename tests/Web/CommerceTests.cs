/*
 * Drives the quote, estimate-item, pricing, invoice, labor and part controllers through signed-in
 * requests, then checks their JSON replies and the rows they leave. Every test runs inside
 * SignedIn, which hands its body to SignedInRequest.SignedIn as admin on the "Quote" path in
 * facility 1 unless another facility is given. Post sends a URL-encoded form string to an action,
 * and Posting<T> supplies a controller whose actions are called with plain arguments. Each test
 * creates its own rows and removes children before their parent, because a quote or invoice that
 * still has items is refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // The commerce jobs through their controllers against the stand-in: quotes and their estimate items;
    // invoices and their items, contract pricing, labor and parts.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class CommerceTests
    {
        // Signed in as admin (the session's user, as after LogOn), working in the given facility.
        static void SignedIn(Action test, decimal facility = 1) { SignedInRequest.SignedIn(test, "Quote", facility: facility); }

        /// <summary>
        /// The form is "name=value&amp;…" text, and the action gets the controller together with
        /// the form as a FormCollection; Reply gives the result as a JObject, so callers index it
        /// by "id", "message" or "success".
        /// </summary>
        static JObject Post<T>(string form, Func<T, FormCollection, ActionResult> action) where T : Controller, new()
        {
            return Reply(SignedInRequest.Post(form, action));
        }

        /// <summary>
        /// The whole reply is the assert's message, so a failure prints the server's errors next to
        /// the flag.
        /// </summary>
        static void Succeeds(JObject reply)
        {
            Assert.True((bool)reply["success"], reply.ToString());
        }

        [Fact]
        public void QuoteWithItemsIsListedTotalledLessItsDiscountEditedAndDeleted()
        {
            SignedIn(() =>
            {
                // Create answers with the new estimate's key under "id". The 10 posted as
                // nCustomerDiscount is what CalculateValues is handed again below.
                decimal quote = (decimal)Post<QuoteController>("cEstimateNumber=QT-1&nFacilityUID=1&nCustomerDiscount=10&lActive=1", (c, f) => c.Create(f))["id"];
                decimal other = (decimal)Post<QuoteController>("cEstimateNumber=QT-2&nFacilityUID=1&lActive=1", (c, f) => c.Create(f))["id"];
                // The "QT-" filter keeps other tests' quotes out, and the descending sort on the
                // number puts QT-2 before QT-1.
                var listed = Reply(Posting<QuoteController>().ListData(filterColumn: "cEstimateNumber", filterValue: "QT-", sortColumn: "cEstimateNumber", sortDirection: "desc"));
                Assert.Equal(new[] { "QT-2", "QT-1" }, listed["items"].Select(r => (string)r["cEstimateNumber"]));

                // Two items on the quote, one on the other quote; the second is taken off again.
                Post<EstimateItemController>("nEstimateUID=" + quote + "&cDescription=Service&nQuantity=2&nCost=40&nTotal=80&lActive=1", (c, f) => c.Create(f));
                // Fuse is 4 × 5 = 20. Its key is kept because the item is deleted further on to
                // change the total.
                decimal part = (decimal)Post<EstimateItemController>("nEstimateUID=" + quote + "&cDescription=Fuse&nQuantity=4&nCost=5&nTotal=20&lActive=1", (c, f) => c.Create(f))["id"];
                // This item sits on the other quote so that deleting that quote is refused until
                // the item is removed.
                decimal elsewhere = (decimal)Post<EstimateItemController>("nEstimateUID=" + other + "&cDescription=Elsewhere&nQuantity=1&nCost=7&nTotal=7&lActive=1", (c, f) => c.Create(f))["id"];
                // The quote's own items grid (RefreshEstimateItemGrid renders it; its page URL needs the web host).
                var rows = JToken.FromObject(GridHelper.GetJSONResults(GridHelper.GetContextQuery("FillgrdEstimateItems", "", null, quote.ToString()), 0, 25, null, "FillgrdEstimateItems").records);
                Assert.Equal(new[] { "Service", "Fuse" }, rows.Select(r => (string)r["cDescription"]));

                // The items add up to 80 + 20 = 100 for nTotal, and taking off the 10 passed in
                // leaves 90 for nSubTotal.
                var totals = Reply(Posting<QuoteController>().CalculateValues(quote, 10));
                Assert.Equal(100.0, (double)totals["nTotal"]);
                Assert.Equal(90.0, (double)totals["nSubTotal"]);

                Succeeds(Reply(Posting<EstimateItemController>().Delete(part)));
                // With Fuse gone only Service's 80 is left, and with a discount of 0 the total is
                // that 80.
                Assert.Equal(80.0, (double)Reply(Posting<QuoteController>().CalculateValues(quote, 0))["nTotal"]);

                // Edit takes the whole form, so the number and facility are posted again along
                // with the new status.
                Succeeds(Post<QuoteController>("cEstimateNumber=QT-1&nFacilityUID=1&cEstimateStatus=Sent&lActive=1", (c, f) => c.Edit(quote, f)));
                Assert.Equal("Sent", Estimate.Retrieve(quote).cEstimateStatus);
                // A quote that still has items is kept.
                Assert.False((bool)Reply(Posting<QuoteController>().Delete(other))["success"]);
                // Once the other quote's only item is removed, deleting that quote succeeds.
                Succeeds(Reply(Posting<EstimateItemController>().Delete(elsewhere)));
                Succeeds(Reply(Posting<QuoteController>().Delete(other)));
                // Only QT-1 still matches the "QT-" filter, so totalCount is 1.
                Assert.Equal(1, (int)Reply(Posting<QuoteController>().ListData(filterColumn: "cEstimateNumber", filterValue: "QT-"))["totalCount"]);
            });
        }

        /// <summary>
        /// The new item's defaults come from the part's own row.
        /// </summary>
        [Fact]
        public void QuotePartScreenStartsANewItemAtThePartsPrice()
        {
            SignedIn(() =>
            {
                // Insert answers with the new part's key, which EditQuotePart is then given as its
                // third argument.
                decimal part = new Part { cPartNumber = "QP-1", cDescription = "Quoted part", nItemPrice = 12.5m, lActive = 1 }.Insert();
                // The first argument is 0 for an item not yet stored. The view's model carries the
                // item defaults under QuoteDefault.
                var model = (QuotePartModel)((ViewResult)Posting<EstimateItemController>().EditQuotePart(0, 5, part)).Model;
                // nCost starts at the part's nItemPrice of 12.5, and the quantity starts at 1.
                Assert.Equal(12.5m, model.QuoteDefault.nCost);
                Assert.Equal(1m, model.QuoteDefault.nQuantity);
                Assert.Equal(part, model.QuoteDefault.nPartUID);
            });
        }

        // A type's calibration procedure default at a standard price of 80, and a customer.
        static decimal PricedProcedure(string name, out decimal customer)
        {
            // Each Insert answers with the new row's key. The name goes into every text field, so
            // the rows made for "Pricing" and for "Detail" stay apart.
            decimal type = new bravator.Models.Type { cDescription = name, cModelNumber = name + "-M", lActive = 1 }.Insert();
            decimal procedure = new Procedure { cProcedureName = name + " procedure", lActive = 1 }.Insert();
            customer = new Facility { cFacilityName = name + " customer", cFacilityNumber = name }.Insert();
            // The type–procedure default priced at 80 for calibration; its key is the value this
            // helper returns.
            return new TypeProcedureDefault { nTypeUID = type, nProcedureUID = procedure, cMaintenanceType = "Calibration", nStandardPrice = 80, lActive = 1 }.Insert();
        }

        /// <summary>
        /// The contract price replaces the standard price both in GetCost and in the work order's
        /// invoice details.
        /// </summary>
        [Fact]
        public void ContractPriceIsShownWithItsTypeAndTakesOverTheStandardPriceOnAQuote()
        {
            SignedIn(() =>
            {
                decimal customer;
                decimal tpd = PricedProcedure("Pricing", out customer);
                // GetCost needs the default's type key as well, so the type is read back from the
                // stored default.
                var type = (decimal)TypeProcedureDefault.Retrieve(tpd).nTypeUID;

                // Without a contract the item costs the procedure's standard price.
                var standard = Reply(Posting<EstimateItemController>().GetCost(type, tpd, null, customer, 3, false));
                // With no contract for the customer, the cost is the standard 80 and three units
                // total 240.
                Assert.Equal(80.0, (double)standard["nCost"]);
                Assert.Equal(240.0, (double)standard["nTotalCost"]);

                // The effective dates cover today, so the contract is in force while the test
                // runs.
                string form = "nTypeProcedureDefaultUID=" + tpd + "&nFacilityUID=" + customer + "&nPrice=65&tEffectiveDate=2020-01-01&tExpireDate=2099-01-01&lActive=1";
                // Edit with id 0 creates the pricing row and answers with its new key as a string
                // under "message".
                decimal pricing = decimal.Parse((string)Post<PricingController>(form, (c, f) => c.Edit(0, f))["message"]);
                // The read-only view of the pricing takes its type description and procedure name
                // from the default it prices.
                var shown = Reply(Posting<PricingController>().GetReadonlyData(tpd));
                Assert.Equal("Pricing", (string)shown["cTyDescription"]);
                Assert.Equal("Pricing procedure", (string)shown["cProcedureName"]);

                // The same call now costs 65, and the reply names the pricing row that supplied
                // the price.
                var contract = Reply(Posting<EstimateItemController>().GetCost(type, tpd, null, customer, 3, false));
                Assert.Equal(65.0, (double)contract["nCost"]);
                Assert.Equal(pricing, (decimal)contract["nPricingUID"]);

                // A work order of that customer and procedure is invoiced at the contract price.
                decimal workOrder = new CallSheet { nFacilityUID = customer, nTypeProcedureDefaultUID = tpd, nQuantity = 2, tOpenDate = DateTime.Today, lActive = 1 }.Insert();
                // With no invoice (0), the grid is built for the work order alone, and its first
                // row is the price line.
                var detail = JArray.FromObject(((JsonResult)Posting<InvoiceController>().PopulateDetailsGrid(0, workOrder)).Data)[0];
                Assert.Equal("Contract price", (string)detail["cDescription"]);
                // The contract's 65 times the work order's quantity of 2 gives 130.
                Assert.Equal(130m, (decimal)detail["nExtendedAmount"]);

                // Editing the stored key with a price of 70 updates the contract in place.
                Succeeds(Post<PricingController>(form.Replace("nPrice=65", "nPrice=70"), (c, f) => c.Edit(pricing, f)));
                Assert.Equal(70m, Pricing.Retrieve(pricing).nPrice);
                Succeeds(Reply(Posting<PricingController>().Delete(pricing)));
                // Once the contract is deleted, the cost falls back to the standard 80.
                Assert.Equal(80.0, (double)Reply(Posting<EstimateItemController>().GetCost(type, tpd, null, customer, 1, false))["nCost"]);
                // Without the contract the work order, which names no working facility, is invoiced at the standard price.
                detail = JArray.FromObject(((JsonResult)Posting<InvoiceController>().PopulateDetailsGrid(0, workOrder)).Data)[0];
                Assert.Equal("Standard price", (string)detail["cDescription"]);
                // The standard 80 times the quantity of 2 gives 160.
                Assert.Equal(160m, (decimal)detail["nExtendedAmount"]);
            });
        }

        /// <summary>
        /// An invoice saved with its items links a work order, taxes the taxable items, and gives
        /// the work order back when its item is removed.
        /// </summary>
        [Fact]
        public void InvoiceStoresItsItemsTaxesTheTaxableOnesAndAnItemIsTakenOffItsWorkOrder()
        {
            SignedIn(() =>
            {
                // The work order is linked to the invoice through the nCallSheetUID of the first
                // item.
                decimal workOrder = new CallSheet { nFacilityUID = 1, cCallSheetNumber = "INV-WO", lActive = 1 }.Insert();
                // Calibration is 2 × 50 = 100, taxable and tied to the work order. Freight is 20
                // and not taxable. Key 0 marks each row, and the invoice, as new.
                string items = "[{\"nInvoiceItemUID\":0,\"nInvoiceUID\":0,\"cDescription\":\"Calibration\",\"nQuantity\":2,\"nCost\":50,\"nExtendedAmount\":100,\"lTaxable\":1,\"nCallSheetUID\":" + workOrder + ",\"lActive\":1},"
                    + "{\"nInvoiceItemUID\":0,\"nInvoiceUID\":0,\"cDescription\":\"Freight\",\"nQuantity\":1,\"nCost\":20,\"nExtendedAmount\":20,\"lTaxable\":0,\"lActive\":1}]";
                // The rates are 10 for tax and 5 for VAT, the percentages the CalcAmounts check
                // below works from.
                string form = "cInvoiceNo=IV-1&nFacilityUID=1&cStatus=Open&nTaxRate=10&nVATRate=5&lActive=1";
                // Passing null as the id together with the items' JSON creates the invoice and its
                // items in one save; "message" carries the new key.
                var saved = Post<InvoiceController>(form, (c, f) => c.Edit(null, items, f));
                decimal invoice = decimal.Parse((string)saved["message"]);
                var stored = InvoiceItem.GetList(w => w.nInvoiceUID == invoice).ToList();
                Assert.Equal(2, stored.Count);
                // Saving an item that names a work order stamps the invoice's key onto that work
                // order.
                Assert.Equal(invoice, CallSheet.Retrieve(workOrder).nInvoiceUID);

                // Tax 10% of the taxable 100, VAT 5% of all 120.
                Assert.Equal("10)::(6", (string)Reply(Posting<InvoiceController>().CalcAmounts(invoice))["response"]);
                // The amounts passed are tax 10, VAT 6, and 120 + 10 + 6 = 136 for the total and
                // balance. The balance is stored as posted.
                Succeeds(Reply(Posting<InvoiceController>().updateAmount(invoice, 10, 6, 136, 136)));
                Assert.Equal(136m, Invoice.Retrieve(invoice).nBalance);
                // For "shipFrom" the reply gives facility 1 as text.
                Assert.Equal("1", (string)Reply(Posting<InvoiceController>().GetFacilityUID(invoice, "shipFrom"))["message"]);

                var billed = stored.Single(i => i.cDescription == "Calibration");
                // Deleting the billed item clears nInvoiceUID on its work order, so the work order
                // can be invoiced again.
                Succeeds(Reply(Posting<InvoiceItemController>().Delete(billed.nInvoiceItemUID)));
                Assert.Null(CallSheet.Retrieve(workOrder).nInvoiceUID);
                // Only the non-taxable freight of 20 is left: tax is 0, and VAT at 5% of 20 is 1.
                Assert.Equal("0)::(1", (string)Reply(Posting<InvoiceController>().CalcAmounts(invoice))["response"]);

                // An invoice that still has items is kept.
                Assert.False((bool)Reply(Posting<InvoiceController>().Delete(invoice))["success"]);
                // Removing the last item lets the invoice be deleted next; a key with no invoice,
                // such as -5, is refused.
                Succeeds(Reply(Posting<InvoiceItemController>().Delete(stored.Single(i => i.cDescription == "Freight").nInvoiceItemUID)));
                Succeeds(Reply(Posting<InvoiceController>().Delete(invoice)));
                Assert.False((bool)Reply(Posting<InvoiceController>().Delete(-5))["success"]);
            });
        }

        /// <summary>
        /// Saving works out the status: an invoice with items and a balance of 0 is closed even
        /// though "Open" was posted.
        /// </summary>
        [Fact]
        public void InvoiceWithItemsAndNoBalanceLeftIsClosed()
        {
            SignedIn(() =>
            {
                // The single item of 30 is covered in full by the posted nPaidAmount of 30.
                string items = "[{\"nInvoiceItemUID\":0,\"nInvoiceUID\":0,\"cDescription\":\"Paid\",\"nQuantity\":1,\"nCost\":30,\"nExtendedAmount\":30,\"lActive\":1}]";
                var saved = Post<InvoiceController>("cInvoiceNo=IV-2&nFacilityUID=1&cStatus=Open&nPaidAmount=30&nBalance=0&lActive=1", (c, f) => c.Edit(null, items, f));
                Assert.Equal("Closed", Invoice.Retrieve(decimal.Parse((string)saved["message"])).cStatus);
            });
        }

        /// <summary>
        /// When the "Billing - Create Detail" setting is on, invoicing a work order creates detail
        /// rows, and changing a detail's amount changes the invoice line.
        /// </summary>
        [Fact]
        public void WorkOrderLineIsDetailedWhenBillingCreatesDetailsAndADetailsAmountSetsTheLine()
        {
            SignedIn(() =>
            {
                // GetList(true) is searched so that an existing row of this setting is reused;
                // when none exists a new row is built.
                var setting = SystemDefault.GetList(true).FirstOrDefault(d => d.cProperty == "Billing - Create Detail") ?? new SystemDefault { cProperty = "Billing - Create Detail", cValue = "" };
                // The test switches the setting on with lActive -1, and the finally block puts 0
                // back so later tests run without details.
                setting.lActive = -1;
                if (setting.nSystemDefaultUID > 0) setting.Update(); else setting.Insert();
                // The defaults are held in memory, so they are reloaded for the invoice save to
                // see the change.
                SystemDefaultHelper.RefreshValues();
                try
                {
                    decimal customer;
                    decimal tpd = PricedProcedure("Detail", out customer);
                    // The work order names working facility 1 and the priced default, and sets no
                    // contract, so the standard price applies.
                    decimal workOrder = new CallSheet { nFacilityUID = customer, nWorkingFacilityUID = 1, nTypeProcedureDefaultUID = tpd, tOpenDate = DateTime.Today, lActive = 1 }.Insert();
                    string items = "[{\"nInvoiceItemUID\":0,\"nInvoiceUID\":0,\"cDescription\":\"Work order\",\"nQuantity\":1,\"nCost\":80,\"nExtendedAmount\":80,\"nCallSheetUID\":" + workOrder + ",\"lActive\":1}]";
                    // Creating the invoice with the work order's item is the save that creates the
                    // details.
                    decimal invoice = decimal.Parse((string)Post<InvoiceController>("cInvoiceNo=IV-3&nFacilityUID=" + customer + "&lActive=1", (c, f) => c.Edit(null, items, f))["message"]);

                    // The standard price and the (nil) ISO certificate fee of the work order.
                    var details = InvoiceItemDetail.GetList(w => w.nInvoiceUID == invoice).ToList();
                    // Two details are made in this order: the price line and the ISO certificate
                    // fee line.
                    Assert.Equal(new[] { "Standard price", "ISO Cert fee" }, details.Select(d => d.cTransActionType));
                    var detail = details[0];
                    // The price detail carries the standard 80.
                    Assert.Equal(80m, detail.nExtendedAmount);
                    // UpdateLineItem sets the detail to 50 and answers with the line's new amount.
                    Assert.Equal(50m, (decimal)((JsonResult)Posting<InvoiceController>().UpdateLineItem(detail.nInvoiceItemDetailUID, 50)).Data);
                    // The invoice item's extended amount follows the detail, going from 80 to 50.
                    Assert.Equal(50m, InvoiceItem.GetList(w => w.nInvoiceUID == invoice).Single().nExtendedAmount);
                }
                finally
                {
                    // Runs even when an assert fails, so the setting never stays on.
                    setting.lActive = 0;
                    setting.Update();
                    SystemDefaultHelper.RefreshValues();
                }
            });
        }

        [Fact]
        public void LaborIsCostedAtTheFacilityRateAndADayIsItsLongestEntry()
        {
            // The facility is made in a first signed-in run because its key has to be passed as
            // the second run's working facility.
            decimal facility = 0;
            // nRate1 of 40 is the hourly rate that labor in this facility is costed at.
            SignedIn(() => facility = new Facility { cFacilityName = "Labor lab", cFacilityNumber = "LAB-1", nRate1 = 40 }.Insert());
            SignedIn(() =>
            {
                // The start is three hours back, in the sortable "s" format the form binder reads.
                string start = DateTime.UtcNow.AddHours(-3).ToString("s");
                var created = Post<LaborController>("nUserUID=1&nDuration=1.5&lActive=1&tStartTime=" + start, (c, f) => c.Create(null, f));
                decimal labor = (decimal)created["id"];
                // 1.5 hours at the facility's rate of 40 gives 60.
                Assert.Equal(60m, Labor.Retrieve(labor).nCost);

                // After the edit to 2 hours, the cost is recomputed to 2 × 40 = 80.
                Succeeds(Post<LaborController>("nUserUID=1&nDuration=2&lActive=1&tStartTime=" + start, (c, f) => c.Edit(labor, f)));
                // Retrieve answers with JSON text rather than a JsonResult, so it is parsed here.
                Assert.Equal(80.0, (double)JObject.Parse(Posting<LaborController>().Retrieve(labor))["nCost"]);

                // 25 hours is longer than a day, so the create is refused with an error on
                // nDuration.
                var tooLong = Post<LaborController>("nUserUID=1&nDuration=25&lActive=1&tStartTime=" + start, (c, f) => c.Create(null, f));
                Assert.Equal("nDuration", (string)tooLong["errors"][0]["id"]);

                Succeeds(Reply(Posting<LaborController>().Delete(labor)));
            }, facility);
        }

        [Fact]
        public void PartIsKeptCountedAndHoldsFilesUntilRemoved()
        {
            SignedIn(() =>
            {
                // The list's Add opens an empty part's screen.
                Assert.Equal(0, ((RedirectToRouteResult)Posting<PartController>().Create()).RouteValues["id"]);
                // Edit with id 0 creates the part, with the new key under "message"; ExtendedData
                // is posted empty.
                decimal part = decimal.Parse((string)Post<PartController>("cPartNumber=PT-1&cDescription=Fuse&nItemPrice=2&lActive=1&ExtendedData=", (c, f) => c.Edit(0, f))["message"]);
                // A second "PT-" part is made so the filtered list counts two.
                Post<PartController>("cPartNumber=PT-2&cDescription=Knob&lActive=1&ExtendedData=", (c, f) => c.Edit(0, f));
                var listed = Reply(Posting<PartController>().ListData(filterColumn: "cPartNumber", filterValue: "PT-"));
                Assert.Equal(2, (int)listed["records"]);

                // The quantity on hand is set straight to 12, and Retrieve reads it back under
                // nQuantityonhand.
                Succeeds(Reply(Posting<PartController>().UpdateQuantityOnHand(part, 12)));
                Assert.Equal(12m, (decimal)Reply(Posting<PartController>().Retrieve(part))["nQuantityonhand"]);

                decimal file = new bravator.Models.File { cFileName = "datasheet.pdf", lActive = 1 }.Insert();
                // AttachFile creates a part–file link row and answers with its key under "ID".
                decimal link = (decimal)Reply(Posting<PartController>().AttachFile(part, file))["ID"];
                Assert.Equal(part, PartFile.Retrieve(link).nPartUID);
                // A file key with no row, such as -7, is refused.
                Assert.False((bool)Reply(Posting<PartController>().AttachFile(part, -7))["success"]);
                // The link is removed before the part itself is deleted.
                Succeeds(Reply(Posting<PartController>().RemovePartFile(link)));

                Succeeds(Reply(Posting<PartController>().Delete(part)));
                // After the delete, only PT-2 still matches the "PT-" filter.
                Assert.Equal(1, (int)Reply(Posting<PartController>().ListData(filterColumn: "cPartNumber", filterValue: "PT-"))["records"]);
            });
        }
    }
}
