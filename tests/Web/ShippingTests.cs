/*
 * Runs the receiving, returning, shipment, label and certificate-batch controllers end to end
 * against the database. Each test runs inside SignedIn. SignedIn builds an HttpContext with an
 * in-process session and the admin user, then clears the context and principal afterwards.
 * Posting, Post, Reply, SetDefault and Printed come from the static import of SignedInRequest.
 * Posting wraps HttpContext.Current, so it works only inside SignedIn. Receiving keeps its drafts
 * in that session: Edit loads assets, SetProperty and UpdateMemoryCallsheet change drafts, and
 * Process writes the work orders under a group id. Receive reuses that path for the returning and
 * certificate tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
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
    // The first half of area 6 through its controllers against the stand-in: receiving and returning, shipments and
    // their items, labels, certificate batches.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class ShippingTests
    {
        // Signed in as admin in facility 1, in one session for the whole test (receiving keeps its work in the session).
        static void SignedIn(Action test)
        {
            // The page and query are left empty; a calls with only an action resolve to this
            // method rather than the imported SignedIn, because the class's own member is found
            // first.
            var context = new HttpContext(new WorkerRequest());
            // The session is attached by hand because the context is built directly rather than by
            // a request pipeline; the user and receiving's drafts are read back from it.
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Set before the user is stored, since Posting and the controllers reach the request
            // only through HttpContext.Current.
            HttpContext.Current = context;
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            context.Session["user"] = user;
            // Unlike the imported SignedIn, this one also sets the thread's principal and leaves
            // ApplicationMode unset; the finally block clears both so a later test on the thread
            // starts signed out.
            Thread.CurrentPrincipal = new PrincipalWrapper(user);
            // The server record, stored at the application's first start: work orders are numbered from it.
            Server.Retrieve();
            try { test(); }
            finally { HttpContext.Current = null; Thread.CurrentPrincipal = null; }
        }

        /// <summary>
        /// Inserts an asset in facility 1 with quantity 1 and item cost 5, and returns the uid
        /// Insert gives; the type defaults to 1, and the shipment test reads the cost 5 back as
        /// nTotalCost.
        /// </summary>
        static decimal NewAsset(string barcode, decimal type = 1)
        {
            return new Asset { cBarcode = barcode, cDescription = barcode + " meter", nFacilityUID = 1, nTypeUID = type, nQuantity = 1, nItemCost = 5, lActive = -1 }.Insert();
        }

        // Receives the assets as one group and gives the group's work orders.
        static CallSheet[] Receive(string location, params decimal[] assets)
        {
            // Edit puts the assets into the session's receiving list; Process works only on what
            // that list holds.
            Posting<ReceivingController>().Edit(assets);
            foreach (var asset in assets)
                Assert.True((bool)Reply(Posting<ReceivingController>().SetProperty(asset, "cLocation", new object[] { location }))["success"]);
            // The group id is made before Process so the new work orders can be found by it
            // afterwards.
            long group = Receiving.GenerateGroupGuid();
            Assert.True((bool)Reply(Posting<ReceivingController>().Process(group))["success"]);
            // Ordered by asset uid; callers take [0] to be the asset created first, which holds
            // only while uids grow in insertion order.
            using (var db = new NorbetraWebDataContext())
                return db.CallSheets.Where(c => c.nGroupUID == group).OrderBy(c => c.nAssetUID).ToArray();
        }

        [Fact]
        public void ReceivingOpensOneWorkOrderPerAssetLeftInTheSessionAndReturningClosesThem()
        {
            SignedIn(() =>
            {
                // A type of its own lets the draft's procedure default be told apart from type
                // 1's.
                decimal type = new bravator.Models.Type { cDescription = "Receiving meter", lActive = -1 }.Insert();
                decimal first = NewAsset("RCV-1"), second = NewAsset("RCV-2", type), dropped = NewAsset("RCV-3");
                Posting<ReceivingController>().Edit(new[] { first, second, dropped });
                // The screen's list without an asset takes it out of the session.
                Assert.Equal(2, JArray.Parse(Posting<ReceivingController>().RefactorIds(new[] { first, second })).Count);
                // An id that no asset has is left out.
                Assert.Equal(2, JArray.Parse(Posting<ReceivingController>().RefactorIds(new[] { first, second, -7m })).Count);
                // Counts two after RefactorIds, so the dropped asset is no longer among the
                // session's drafts.
                Assert.Equal(2, JArray.Parse(Posting<ReceivingController>().GetAllCallSheets()).Count);
                Assert.Equal(first, (decimal)JObject.Parse(Posting<ReceivingController>().RetrieveMemoryCallsheet(first))["nAssetUID"]);

                Assert.True((bool)Reply(Posting<ReceivingController>().SetProperty(first, "cLocation", new object[] { "Bench 1" }))["success"]);
                // An empty argument array fails and leaves the location as it was: opened[0] still
                // has "Bench 1" after Process.
                Assert.False((bool)Reply(Posting<ReceivingController>().SetProperty(first, "cLocation", new object[0]))["success"]);
                // A form's fields go into the draft, with a procedure default of the asset's type.
                new TypeProcedureDefault { nTypeUID = 1, nProcedureUID = 1, nOrder = 0, lActive = -1 }.Insert(); // another type's
                // This default is for second's type. The type-1 row inserted just before must not
                // be the one the draft picks up.
                decimal tpd = new TypeProcedureDefault { nTypeUID = type, nProcedureUID = 1, nOrder = 0, lActive = -1 }.Insert();
                // The bound CallSheet and the raw form carry the same fields, because the action
                // takes both.
                Posting<ReceivingController>().UpdateMemoryCallsheet(new CallSheet { nAssetUID = second, cServiceReason = "Due" },
                    new FormCollection(HttpUtility.ParseQueryString("nAssetUID=" + second + "&cServiceReason=Due")));
                var draft = JObject.Parse(Posting<ReceivingController>().RetrieveMemoryCallsheet(second));
                Assert.Equal("Due", (string)draft["cServiceReason"]);
                Assert.Equal(tpd, (decimal)draft["nTypeProcedureDefaultUID"]);
                long group = Receiving.GenerateGroupGuid();
                Assert.True((bool)Reply(Posting<ReceivingController>().Process(group))["success"]);
                // A list of no asset's ids gives none.
                Assert.Empty(JArray.Parse(Posting<ReceivingController>().RefactorIds(new[] { -7m })));
                CallSheet[] opened;
                using (var db = new NorbetraWebDataContext())
                    opened = db.CallSheets.Where(c => c.nGroupUID == group).OrderBy(c => c.nAssetUID).ToArray();
                // Only the two assets kept in the session get work orders; dropped gets none.
                Assert.Equal(new[] { first, second }, opened.Select(c => c.nAssetUID));
                Assert.Equal("Bench 1", opened[0].cLocation);
                Assert.Equal("Due", opened[1].cServiceReason);
                // Every work order gets a number, which depends on the server record read in
                // SignedIn.
                Assert.All(opened, c => Assert.False(string.IsNullOrEmpty(c.cCallSheetNumber)));

                // Returning: each work order with its cost, then both closed in one return group named by the reply.
                var uids = opened.Select(c => c.nCallSheetUID).ToArray();
                // Chosen while none is held (as after another user's Returning screen emptied the lists): shown as stored.
                Assert.Equal("RCV-1", (string)JObject.Parse(Posting<ReturningController>().Retrieve(uids[0]))["cBarcode"]);
                // Edit lists the chosen work orders in the order of the uids given.
                var shown = (System.Collections.Generic.List<vw_CallSheet>)((ViewResult)Posting<ReturningController>().Edit(uids)).Model;
                Assert.Equal(uids, shown.Select(c => c.nCallSheetUID));
                // Once Edit holds the list, Retrieve still gives the stored barcode.
                Assert.Equal("RCV-1", (string)JObject.Parse(Posting<ReturningController>().Retrieve(uids[0]))["cBarcode"]);
                var returned = Reply(Posting<ReturningController>().Process(uids));
                Assert.True((bool)returned["success"]);
                Assert.All(uids.Select(u => CallSheet.Retrieve(u)), c =>
                {
                    Assert.Equal("Closed", c.cCallSheetStatus);
                    // The reply's filename serves twice. It is the location of every closed work
                    // order, and, parsed as a number, it is their new group uid.
                    Assert.Equal((string)returned["filename"], c.cLocation);
                    Assert.Equal(decimal.Parse((string)returned["filename"]), c.nGroupUID);
                });
            });
        }

        // Turns a system default off, as the System Defaults screen does.
        static void Deactivate(string property)
        {
            // First throws when the property has no row; Deactivate is only called after
            // SetDefault has made sure one exists.
            var row = SystemDefault.GetList(true).First(d => d.cProperty == property);
            row.lActive = 0;
            row.Update();
            // Refreshed so the cached values stop showing the setting as on.
            SystemDefaultHelper.RefreshValues();
        }

        [Fact]
        public void ReceivingOpensWithNoAssetsWhenNoneAreGivenOrKept()
        {
            // A fresh session holds no kept assets, so Edit(null) shows an empty list.
            SignedIn(() => Assert.Empty((System.Collections.Generic.List<vw_Asset>)((ViewResult)Posting<ReceivingController>().Edit(null)).Model));
        }

        [Fact]
        public void ReceivingNotesAreShownOnlyWhenSetAndThePriorityGivesTheRequiredDate()
        {
            SignedIn(() =>
            {
                decimal asset = NewAsset("RCV-NOTE");
                // With the notes setting not on and the asset's type carrying no notes, the reply
                // reports no success.
                Assert.False((bool)Reply(Posting<ReceivingController>().GetReceivingNoteMessage(new[] { asset }))["success"]);
                // Shown, each asset of a type with receiving notes by its barcode as text.
                decimal noted = NewAsset("R&D-1", new bravator.Models.Type { cDescription = "Noted meter", mReceivingNotes = "Fragile", lActive = -1 }.Insert());
                SetDefault("Receiving - Show Receiving Notes", "1");
                // The barcode's ampersand comes back HTML-encoded inside bold tags.
                try { Assert.Contains("<b>R&amp;D-1</b>", (string)Reply(Posting<ReceivingController>().GetReceivingNoteMessage(new[] { noted }))["message"]); }
                finally { Deactivate("Receiving - Show Receiving Notes"); }

                // Priority 2 set as seven days; a priority without a row gives no date.
                new SystemDefault { cProperty = "Receiving - Priority", cValue = "7", nOrder = 2, lActive = -1 }.Insert();
                var open = new DateTime(2027, 1, 10, 0, 0, 0, DateTimeKind.Utc);
                // Milliseconds since the Unix epoch in UTC, the form the action takes for the
                // opening date; one day is 86,400,000 ms.
                long ms = (long)(open - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                var reply = Reply(Posting<ReceivingController>().ProcessPriority(2, ms));
                Assert.True((bool)reply["success"]);
                // Parsed with en-US and compared by date only, so the time of day and the server's
                // time zone offset do not matter as long as the day is seven later.
                Assert.Equal(open.AddDays(7).Date, DateTime.Parse((string)reply["date"], System.Globalization.CultureInfo.GetCultureInfo("en-US")).Date);
                // Priority 9 has no "Receiving - Priority" row with that order, so there is no
                // date.
                Assert.False((bool)Reply(Posting<ReceivingController>().ProcessPriority(9, ms))["success"]);
            });
        }

        [Fact]
        public void ReturningUnderFundingChargesTheJobItsWorkOrderLessItsLabourOnOtherJobs()
        {
            SignedIn(() =>
            {
                // The used amount starts at zero, so after the return it equals exactly what the
                // return charged.
                decimal own = new JobNumber { cJobOrderNumber = "JOB-OWN", nFundingAuthorityUID = 1, nAmount = 1000, nUsedAmount = 0, lActive = -1 }.Insert();
                decimal other = new JobNumber { cJobOrderNumber = "JOB-OTHER", nFundingAuthorityUID = 1, nAmount = 1000, lActive = -1 }.Insert();
                var sheets = Receive("Funded", NewAsset("FND-1"), NewAsset("FND-2"));
                // Both work orders are moved onto the own job before any labour is logged.
                foreach (var cs in sheets) { cs.nJobNumberUID = own; cs.Update(); }
                new Labor { nUserUID = 1, nCallSheetUID = sheets[0].nCallSheetUID, nJobNumberUID = own, nCost = 25, lActive = -1 }.Insert();
                // Labour on another job is taken off the own job's charge. For example, if sheet
                // 0's cost came to 65, the own job would be charged 65 − 40 = 25.
                new Labor { nUserUID = 1, nCallSheetUID = sheets[0].nCallSheetUID, nJobNumberUID = other, nCost = 40, lActive = -1 }.Insert();
                // The other work order is not returned here, so its 100 must not count toward the
                // own job's charge.
                new Labor { nUserUID = 1, nCallSheetUID = sheets[1].nCallSheetUID, nJobNumberUID = other, nCost = 100, lActive = -1 }.Insert(); // another work order's
                SetDefault("Funding", "1");
                // The finally block turns Funding off even when the assertion fails, so other
                // tests see it off.
                try { Assert.True((bool)Reply(Posting<ReturningController>().Process(new[] { sheets[0].nCallSheetUID }))["success"]); }
                finally { Deactivate("Funding"); }
                Assert.Equal(CallSheet.Retrieve(sheets[0].nCallSheetUID).nCost - 40, JobNumber.Retrieve(own).nUsedAmount);
            });
        }

        [Fact]
        public void ReturningAWorkOrderWhoseServiceHasNoServiceTypeClosesIt()
        {
            SignedIn(() =>
            {
                var sheet = Receive("Unlisted", NewAsset("SRV-1"))[0];
                // A service type with no service-type row, neither cancelled nor returned without
                // maintenance, so Process takes the ordinary closing path.
                sheet.cCallSheetType = "Unlisted service";
                sheet.lCancelled = 0;
                sheet.lReturnNoMaint = 0;
                sheet.Update();
                Assert.True((bool)Reply(Posting<ReturningController>().Process(new[] { sheet.nCallSheetUID }))["success"]);
                Assert.Equal("Closed", CallSheet.Retrieve(sheet.nCallSheetUID).cCallSheetStatus);
            });
        }

        [Fact]
        public void ShipmentTakesItemsAndAssetsOnceAndIsNotDeletedWhileItHasItems()
        {
            SignedIn(() =>
            {
                // A uid of -1 with id 0 creates the shipment; the reply's message carries its new
                // uid.
                var created = Reply(Post<ShipmentController>("nShipmentUID=-1&cShipmentName=Outbound&cRequisitionNumber=REQ-1", (c, f) => c.Edit(0, f)));
                decimal shipment = decimal.Parse((string)created["message"]);
                // The edit also marks the shipment shipped (lShipped=-1); Unlock below is expected
                // to reset it to 0.
                Assert.True((bool)Reply(Post<ShipmentController>("nShipmentUID=" + shipment + "&cShipmentName=Outbound edited&cRequisitionNumber=REQ-1&lShipped=-1", (c, f) => c.Edit(shipment, f)))["success"]);
                Assert.Equal("Outbound edited", Shipment.Retrieve(shipment).cShipmentName);

                Assert.True((bool)Reply(Post<ShipmentItemController>("nShipmentItemUID=-1&nShipmentUID=" + shipment + "&cNomenclature=Crate&cBarcode=CRATE-1&nQuantity=2", (c, f) => c.Edit(0, f)))["success"]);
                decimal asset = NewAsset("SHP-1");
                Posting<ShipmentController>().BatchAddAssets(new System.Collections.Generic.List<decimal> { asset }, shipment);
                // The same asset is added twice, yet the grid lists SHP-1 once, so a repeat add
                // does not create a second item.
                Posting<ShipmentController>().BatchAddAssets(new System.Collections.Generic.List<decimal> { asset }, shipment);
                var items = JObject.FromObject(((JsonResult)Posting<ShipmentController>().GetGridData(shipment)).Data);
                Assert.Equal(new[] { "CRATE-1", "SHP-1" }, items["records"].Select(r => (string)r["cBarcode"]).OrderBy(b => b));
                // The asset's item becomes its total cost 5, the item cost NewAsset gives.
                Assert.Equal(5m, (decimal)items["records"].Single(r => (string)r["cBarcode"] == "SHP-1")["nTotalCost"]);

                // Delete is refused with this message key while items still point at the shipment.
                Assert.Equal("RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG", (string)Reply(Posting<ShipmentController>().Delete(shipment))["message"]);
                Assert.True((bool)Reply(Posting<ShipmentController>().Unlock(shipment))["success"]);
                Assert.Equal(0, Shipment.Retrieve(shipment).lShipped);

                // Filtering by barcode finds the crate's item uid, which is needed to delete it.
                var listed = Reply(Posting<ShipmentItemController>().ListData(filterColumn: "cBarcode", filterValue: "CRATE-1"));
                decimal crate = (decimal)listed["Records"].Single()["nShipmentItemUID"];
                Assert.True((bool)Reply(Posting<ShipmentItemController>().Delete(crate))["success"]);
                // The shipment is still there after its item is deleted. The count of 1 also
                // assumes no other shipment in the database uses REQ-1.
                Assert.Equal(1, (int)Reply(Posting<ShipmentController>().ListData(filterColumn: "cRequisitionNumber", filterValue: "REQ-1"))["totalRecords"]);
            });
        }

        [Fact]
        public void LabelSetOnAFieldIsReadBackAndListed()
        {
            SignedIn(() =>
            {
                // LabelController is built directly, with no controller context or form, so these
                // actions need neither.
                Assert.True((bool)Reply(new LabelController().SetLabel("ShipmentItem", "cNSN", "Stock Number"))["success"]);
                Assert.Equal("Stock Number", (string)Reply(new LabelController().GetLabel("ShipmentItem", "cNSN"))["Text"]);
                Assert.Contains(Reply(new LabelController().List("ShipmentItem"))["configList"], f => (string)f["fieldName"] == "cNSN" && (string)f["fieldLabel"] == "Stock Number");
            });
        }

        [Fact]
        public void CertificateBatchHoldsItsWorkOrdersAndPrintsThemIntoOneFile()
        {
            SignedIn(() =>
            {
                var sheets = Receive("Batch", NewAsset("CERT-1"), NewAsset("CERT-2")).Select(c => c.nCallSheetUID).ToArray();
                // The new batch session's id comes back as text in the message.
                decimal session = decimal.Parse((string)Reply(Posting<PrintCertBatchController>().GenerateBatchSession())["message"]);
                Posting<PrintCertBatchController>().AddCallSheets(session, sheets);
                // Removing the second work order leaves the batch with only the first, as Manage
                // shows below.
                Posting<PrintCertBatchController>().RemoveCallSheets(session, new[] { sheets[1] });
                var held = (System.Collections.Generic.List<vw_CallSheet>)((ViewResult)Posting<PrintCertBatchController>().Manage(session)).Model;
                Assert.Equal(new[] { sheets[0] }, held.Select(c => c.nCallSheetUID));
                // A session id with no batch gives no result at all.
                Assert.Null(Posting<PrintCertBatchController>().Manage(session + 1));
                // RetrieveCallSheets works from the uids given, not from the batch, so both come
                // back.
                Assert.Equal(2, ((JArray)Reply(Posting<PrintCertBatchController>().RetrieveCallSheets(sheets))["data"]).Count);

                // Stickers (report 2, the system report CalSticker) into one PDF (output 1), kept in the file manager.
                var printed = Reply(Posting<PrintCertBatchController>().PrintData(session, 2, 1, "Print"));
                Assert.True((bool)printed["success"]);
                // DownloadFile writes the stored PDF to the response, which WorkerRequest keeps in
                // Sent.
                Posting<FileManagerController>().DownloadFile(long.Parse((string)printed["message"]));
                // Printed flushes the response first, so all of the file's bytes have reached Sent
                // before the text is read.
                string page = Printed();
                Assert.Contains("Report \"CalSticker\"", page);
                Assert.Contains("nCallSheetUID = " + sheets[0], page);
                // The removed work order must not be printed, so the batch alone decides what goes
                // into the file.
                Assert.DoesNotContain("nCallSheetUID = " + sheets[1], page);
            });
        }
    }
}
