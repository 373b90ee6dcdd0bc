using System;
using System.Collections.Generic;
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
    // The work orders' jobs through their controllers against the stand-in: work orders (list, create, edit, batch,
    // dynamic forms, sticker notes, the customer's view, ambient conditions), their log, parts, results and standards,
    // batch change and bulk change.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class WorkOrdersTests
    {
        // Signed in as admin in facility 1, with the request's query string given.
        static void SignedIn(Action test, string query = "", ModuleType mode = ModuleType.METTeam) { SignedInRequest.SignedIn(test, "CallSheet", query, mode); }

        /// <summary>
        /// Posts a minimal asset (facility 1, type 1, nothing to clone) to AssetController.Create
        /// and unboxes the reply's "mainkey". If the reply lacks that key, the decimal cast throws,
        /// so a refused create fails the calling test at once.
        /// </summary>
        static decimal NewAsset(string barcode)
        {
            // Values are concatenated into the form without encoding, so a barcode must not
            // contain '&' or '='.
            string form = "cBarcode=" + barcode + "&nFacilityUID=1&nTypeUID=1&AssetServicesToClone=";
            return (decimal)Reply(Post<AssetController>(form, (c, f) => c.Create(f)))["mainkey"];
        }

        /// <summary>
        /// Work orders start Open, with facility 1 as their facility, working facility and owning
        /// lab. Extra fields come in through more, which must begin with '&amp;' because it is
        /// appended as it stands.
        /// </summary>
        static decimal NewWorkOrder(decimal asset, string more = "")
        {
            string form = "nAssetUID=" + asset + "&nFacilityUID=1&nWorkingFacilityUID=1&nOwningLabUID=1&cCallSheetStatus=Open" + more;
            // CallSheetController.Create replies with the new key under "uid", not "mainkey" as
            // the asset reply does.
            return (decimal)Reply(Post<CallSheetController>(form, (c, f) => c.Create(f)))["uid"];
        }

        /// <summary>
        /// Sends every edit with isUnlockedFlag=false and revisionAnswer=no ahead of the caller's
        /// fields. The reply carries either success or an errors array, whose entries name the
        /// refused field in their "id".
        /// </summary>
        static JObject Save(decimal id, string form)
        {
            return Reply(Post<CallSheetController>("isUnlockedFlag=false&revisionAnswer=no&" + form, (c, f) => c.Edit(id, f)));
        }

        static List<CallSheetLog> Logs(decimal callSheet)
        {
            // Filters the whole log list on the client side. The delete test below shows that a
            // deleted entry no longer appears in this list.
            return CallSheetLog.GetList().Where(l => l.nCallSheetUID == callSheet).ToList();
        }

        [Fact]
        public void WorkOrderIsCreatedListedEditedAndDeleted()
        {
            SignedIn(() =>
            {
                decimal asset = NewAsset("WO-LIST-1");
                // Two work orders are made on one asset, so that the delete can be checked against
                // a survivor.
                decimal first = NewWorkOrder(asset, "&cCallSheetType=WO list"), second = NewWorkOrder(asset, "&cCallSheetType=WO list");
                // recordCount is set high so that paging over the shared database cannot drop
                // either work order, and only the two keys made here are kept.
                Func<decimal[]> listed = () => Reply(Posting<CallSheetController>().ListData(recordCount: 100000))["records"]
                    .Select(r => (decimal)r["nCallSheetUID"]).Where(u => u == first || u == second).ToArray();
                Assert.Equal(2, listed().Length);

                Assert.True((bool)Save(first, "nAssetUID=" + asset + "&cCallSheetStatus=In Lab&cCallSheetType=WO list")["success"]);
                var view = Reply(Posting<CallSheetController>().RetrieveView(first));
                Assert.Equal("In Lab", (string)view["cCallSheetStatus"]);
                Assert.Equal("WO-LIST-1", (string)view["cBarcode"]);
                // RetrieveView joins in the asset's barcode and the working facility's name, which
                // for facility 1 is "Main Facility".
                Assert.Equal("Main Facility", (string)view["cWorkingFacility"]);

                Assert.True((bool)Reply(Posting<CallSheetController>().Delete(second))["success"]);
                Assert.Equal(new[] { first }, listed());
                // RetrieveRange returns a JSON string and leaves out the work order that was just
                // deleted, even though it was asked for.
                Assert.Equal(new[] { first }, JArray.Parse(Posting<CallSheetController>().RetrieveRange(new[] { first, second })).Select(w => (decimal)w["nCallSheetUID"]));
                // A work order that a problem report keeps is not deleted, and keeps its results.
                decimal result = new CallSheetResult { nCallSheetUID = first, cDescription = "Run 1", cDataOrigin = "Manual", nCallSheetResultOrdinal = 1 }.Insert();
                // A problem report that refers to the work order makes Delete refuse with a
                // message key. The result inserted just before it shows that nothing was marked
                // deleted.
                new ProblemReport { nCallSheetUID = first, cProblemNumber = "PR-WO-1", mProblem = "Reads high" }.Insert();
                Assert.Equal("RECORD_CANNOT_BE_DELETED_CHECK_FOR_PROBLEM_REPORTS_MSG", (string)Reply(Posting<CallSheetController>().Delete(first))["message"]);
                Assert.Equal(0, CallSheetResult.Retrieve(result).lDeleted);
            });
        }

        [Fact]
        public void WorkOrderRefusesAFutureServiceDateAndClosingWithoutOne()
        {
            SignedIn(() =>
            {
                // The service type is named like the work order's cCallSheetType and is inserted
                // before the work order is created.
                new ServiceType { cServiceName = "WO closing", cServiceType = "Calibration", lRecalled = -1 }.Insert();
                decimal asset = NewAsset("WO-RULE-1"), id = NewWorkOrder(asset, "&cCallSheetType=WO closing&lCancelled=0&lReturnNoMaint=0&lDelayed=0");
                // Three days ahead in UTC, in the date format the form posts.
                string future = DateTime.UtcNow.AddDays(3).ToString("yyyy-MM-dd");
                // Both refusals name tMaintDate: first for a maintenance date in the future, then
                // for closing with no maintenance date at all.
                Assert.Equal("tMaintDate", (string)Save(id, "nAssetUID=" + asset + "&tMaintDate=" + future)["errors"][0]["id"]);
                Assert.Equal("tMaintDate", (string)Save(id, "nAssetUID=" + asset + "&cCallSheetStatus=Closed")["errors"][0]["id"]);
                // Neither refused save changed the stored status.
                Assert.Equal("Open", CallSheet.Retrieve(id).cCallSheetStatus);
            });
        }

        [Fact]
        public void ClosedWorkOrderOpensLockedAndTakesNoChanges()
        {
            SignedIn(() =>
            {
                new ServiceType { cServiceName = "WO locking", cServiceType = "Calibration", lRecalled = -1 }.Insert();
                decimal asset = NewAsset("WO-LOCK-1"), id = NewWorkOrder(asset, "&cCallSheetType=WO locking&lCancelled=0&lReturnNoMaint=0&lDelayed=0");
                var cs = CallSheet.Retrieve(id);
                // Closing goes straight through the model's Update, not through Edit, so the
                // closing rules checked above are not applied here.
                cs.cCallSheetStatus = "Closed";
                cs.Update();

                // Opening a closed work order still gives its screen, but with a "locked" entry in
                // ViewData.
                var screen = (ViewResult)Posting<CallSheetController>().Edit(id);
                Assert.NotNull(screen.ViewData["locked"]);
                Assert.Contains("cCallSheetStatus", Save(id, "nAssetUID=" + asset + "&mCallSheetNotes=late")["errors"].Select(e => (string)e["id"]));
                // Adding a log entry to a closed work order throws rather than returning an error
                // reply.
                Assert.Throws<Exception>(() => Posting<CallSheetLogController>().Create(id));
                Assert.False((bool)Reply(Posting<CallSheetController>().RetrievePackingSlipInfo(id))["success"]);
            });
        }

        // A closed work order keeps its results, log and parts whatever flag a request carries, until the server unlocks it.
        [Fact]
        public void ClosedWorkOrderKeepsItsRecordsUntilUnlocked()
        {
            SignedIn(() =>
            {
                // The result, log entry and parts link are all inserted through the models while
                // the work order is still Open.
                decimal id = NewWorkOrder(NewAsset("WO-LOCK-2")), part = new Part { cPartNumber = "WOP-2", cDescription = "Fuse" }.Insert();
                decimal result = new CallSheetResult { nCallSheetUID = id, cDescription = "Run 1", cDataOrigin = "Manual", nCallSheetResultOrdinal = 1 }.Insert();
                decimal log = new CallSheetLog { nCallSheetUID = id, nUserUID = 1, tDate = DateTime.UtcNow, cStatus = "In Lab", cType = "User", mLogNote = "closed" }.Insert();
                decimal link = new CallSheetPartsLink { nCallSheetUID = id, nPartUID = part, tUsedDate = DateTime.Today, nQuantity = 1 }.Insert();
                var cs = CallSheet.Retrieve(id);
                cs.cCallSheetStatus = "Closed";
                cs.Update();

                // All three deletes are refused even though every request carries
                // isUnlockedFlag=true. Only the server-side Unlock call lets the result delete go
                // through.
                Assert.False((bool)Reply(Posting<CallSheetResultController>().DeleteWithDependents(result))["success"]);
                Assert.False((bool)Reply(Posting<CallSheetLogController>().Delete(log))["success"]);
                Assert.False((bool)Reply(Posting<CallSheetPartsLinkController>().Delete(link))["success"]);
                Posting<CallSheetController>().Unlock(id);
                Assert.True((bool)Reply(Posting<CallSheetResultController>().DeleteWithDependents(result))["success"]);
            }, "isUnlockedFlag=true");
        }

        // Unlocking prints the work order (the system report Worksheet_UID) into a file kept for its revision.
        [Fact]
        public void UnlockPrintsTheWorkOrderWithItsLabAndOwner()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-PRINT-1"));
                // Unlock leaves the stored file's key in the session under "unlockedPdf". The test
                // reads that file back and pulls the PDF's text out of it.
                Posting<CallSheetController>().Unlock(id);
                string page = PdfText(bravator.Models.File.Retrieve((decimal)HttpContext.Current.Session["unlockedPdf"]).iFile.ToArray());
                Assert.Contains("Report \"Worksheet_UID\"", page);
                Assert.Contains("nCallSheetUID = " + id, page);
                Assert.Contains("Lab = Main Facility", page);
                Assert.Contains("Owner = Main Facility", page);
            });
        }

        [Fact]
        public void LogEntriesAreAddedListedEditedAndDeleted()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-LOG-1"));
                // Each entry is posted as a form, and its key comes back as "newId".
                Func<string, decimal> add = note => (decimal)Reply(Post<CallSheetLogController>("tDate=2026-01-02&nUserUID=1&cStatus=In Lab&cType=User&mLogNote=" + note,
                    (c, f) => c.Create(id, f)))["newId"];
                decimal first = add("log one"), second = add("log two");
                // The filter value "log t" matches "log two" but not "log one", so exactly one
                // entry is counted.
                var listed = Reply(Posting<CallSheetLogController>().ListData(filterColumn: "mLogNote", filterValue: "log t"));
                Assert.Equal(1, (int)listed["totalRecords"]);

                Assert.True((bool)Reply(Post<CallSheetLogController>("tDate=2026-01-02&nUserUID=1&cStatus=Received&cType=User&mLogNote=log one edited", (c, f) => c.Edit(first, f)))["success"]);
                Assert.Equal("log one edited", CallSheetLog.Retrieve(first).mLogNote);
                Assert.True((bool)Reply(Posting<CallSheetLogController>().Delete(second))["success"]);
                // Only the first entry is left, which also shows that creating the work order
                // added no log entry of its own.
                Assert.Equal(new[] { first }, Logs(id).Select(l => l.nCallSheetLogUID));
            });
        }

        [Fact]
        public void PartsAreAddedEditedAndDeletedAndAFutureUseIsRefused()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-PART-1"));
                decimal part = new Part { cPartNumber = "WOP-1", cDescription = "Fuse", nItemPrice = 2.5m }.Insert();
                // The create screen for a part and a work order carries the part, which the test
                // reads back by its number.
                var screen = (CallSheetPartViewModel)((ViewResult)Posting<CallSheetPartsLinkController>().Create(part, id)).Model;
                Assert.Equal("WOP-1", screen.Part.cPartNumber);

                decimal link = (decimal)Reply(Post<CallSheetPartsLinkController>("tUsedDate=2026-01-02&nQuantity=2&nCost=5", (c, f) => c.Create(id, part, f)))["newId"];
                Assert.True((bool)Reply(Post<CallSheetPartsLinkController>("tUsedDate=2026-01-02&nQuantity=3&nCost=7.5", (c, f) => c.Edit(link, f)))["success"]);
                Assert.Equal(3, CallSheetPartsLink.Retrieve(link).nQuantity);

                // Five days ahead in local time. A used date in the future is refused on
                // tUsedDate.
                string future = DateTime.Now.AddDays(5).ToString("yyyy-MM-dd");
                Assert.Equal("tUsedDate", (string)Reply(Post<CallSheetPartsLinkController>("tUsedDate=" + future + "&nQuantity=1", (c, f) => c.Edit(link, f)))["errors"][0]["id"]);
                Assert.True((bool)Reply(Posting<CallSheetPartsLinkController>().Delete(link))["success"]);
                // Deleting a parts link only marks it: the row can still be retrieved, with a
                // nonzero lDeleted.
                Assert.NotEqual(0, CallSheetPartsLink.Retrieve(link).lDeleted);
            });
        }

        [Fact]
        public void ResultShowsItsPointsAndGoesWithThem()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-RES-1"));
                decimal result = new CallSheetResult { nCallSheetUID = id, cDescription = "Run 1", cDataOrigin = "Manual", nCallSheetResultOrdinal = 1 }.Insert();
                decimal point = new bravator.Models.Point { nCallSheetResultUID = result, nPointOrdinal = 1, cPointLabel = "10 V" }.Insert();

                // A result with a point makes HasAttributes report readings. The origin reported
                // is the result's cDataOrigin.
                Assert.True((bool)Reply(Posting<CallSheetController>().HasAttributes(id))["hasReadings"]);
                Assert.Equal("Manual", Posting<CallSheetController>().GetDataOrigin(id));
                var readings = Reply(Posting<CallSheetController>().ListReadings(id));
                Assert.Contains(point, readings["records"].Select(r => (decimal)r["nPointUID"]));
                Assert.Equal("Run 1", ((CallSheetResult)((ViewResult)Posting<CallSheetResultController>().LoadResultView(result, true)).Model).cDescription);

                // DeleteWithDependents takes the result together with its point, so the work order
                // no longer reports readings.
                Assert.True((bool)Reply(Posting<CallSheetResultController>().DeleteWithDependents(result))["success"]);
                Assert.False((bool)Reply(Posting<CallSheetController>().HasAttributes(id))["hasReadings"]);
                // A result that isn't there is reported as not located.
                Assert.Equal("RECORD_NOT_LOCATED_MSG", (string)Reply(Posting<CallSheetResultController>().DeleteWithDependents(-7))["message"]);
            });
        }

        [Fact]
        public void AttributeFileIsAssignedFoundAndDeleted()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-ATT-1"));
                // A stored file record, which AssignAttributes then links to the work order.
                decimal attribute = new CallSheetAttribute { cFileName = "sheet.xls", iFile = new byte[] { 1, 2 }, cFileType = "Windows" }.Insert();
                Assert.True((bool)Reply(Posting<CallSheetController>().AssignAttributes(id, attribute))["success"]);
                Assert.True((bool)Reply(Posting<CallSheetController>().IsCallSheetAttributeAFile(attribute))["success"]);
                Assert.Equal("sheet.xls", (string)Reply(Posting<CallSheetController>().GetAttributeFileName(attribute))["message"]);
                // HasAttributes reports the linked record's key as "attid".
                Assert.Equal(attribute, (decimal)Reply(Posting<CallSheetController>().HasAttributes(id))["attid"]);

                // DeleteAttributes clears the work order's link and removes the record, so it is
                // no longer found as a file.
                Assert.True((bool)Reply(Posting<CallSheetController>().DeleteAttributes(id))["success"]);
                Assert.Null(CallSheet.Retrieve(id).nCallSheetAttributeUID);
                Assert.False((bool)Reply(Posting<CallSheetController>().IsCallSheetAttributeAFile(attribute))["success"]);
            });
        }

        [Fact]
        public void StandardUsedMoreOftenThanItsIntervalIsOverdue()
        {
            SignedIn(() =>
            {
                decimal standard = NewAsset("WO-STD-1");
                decimal type = new ServiceType { cServiceName = "WO uses", cServiceType = "Calibration", lRecalled = -1 }.Insert();
                // An interval of one use, with an active service that is not yet due by date. Only
                // use by work orders can make the standard overdue.
                new AssetService { nAssetUID = standard, nServiceTypeUID = type, cInterval = "1", cIntervalUOM = "Uses", lActive = -1,
                    tMaintDate = DateTime.UtcNow.AddDays(-30), tNextMaintDate = DateTime.UtcNow.AddDays(30) }.Insert();
                string today = DateTime.UtcNow.ToString("yyyy-MM-dd");
                // The check is asked about one standard only, so Single picks its one overdue
                // message.
                Func<bool> overdue = () => ((IEnumerable<AssetOverdueMessage>)((JsonResult)Posting<CallSheetController>().CheckForOverdueAssets(new[] { standard }, today)).Data).Single().overdue;

                decimal first = NewWorkOrder(NewAsset("WO-STD-2"), "&tMaintDate=" + today);
                Assert.True((bool)Reply(Posting<CallSheetController>().AddStandards(first, new[] { standard }))["success"]);
                // One use is within the interval of 1, so the standard is not overdue.
                Assert.False(overdue());
                decimal second = NewWorkOrder(NewAsset("WO-STD-3"), "&tMaintDate=" + today);
                Posting<CallSheetController>().AddStandards(second, new[] { standard });
                // A second work order using the standard makes two uses, which is more than 1, so
                // it is now overdue.
                Assert.True(overdue());

                var link = CallSheetStandardLink.GetList().First(l => l.nCallSheetUID == second);
                // Removing the second work order's link takes the count back to one use, and the
                // standard is no longer overdue.
                Assert.True((bool)Reply(Posting<CallSheetController>().RemoveStandard(link.nCallSheetStandardLinkUID))["success"]);
                Assert.False(overdue());
            });
        }

        [Fact]
        public void WorkOrderTakesItsTypesDefaultProcedureForItsService()
        {
            SignedIn(() =>
            {
                decimal asset = NewAsset("WO-PROC-1"), type = Asset.Retrieve(asset).nTypeUID;
                decimal procedure = new Procedure { cProcedureName = "WO proc" }.Insert();
                // The default procedure is keyed on the asset's type together with a maintenance
                // type whose name matches the work order's cCallSheetType.
                new TypeProcedureDefault { nTypeUID = type, nProcedureUID = procedure, cMaintenanceType = "WO annual", nOrder = 1 }.Insert();
                decimal id = NewWorkOrder(asset, "&nTypeUID=" + type + "&cCallSheetType=WO annual");
                Assert.Equal(procedure, (decimal)Reply(Posting<CallSheetController>().RetrieveView(id))["nDefaultProcedureUID"]);
                // A work order of the same type with another cCallSheetType gets a JSON null as
                // its default procedure.
                Assert.Equal(JTokenType.Null, Reply(Posting<CallSheetController>().RetrieveView(NewWorkOrder(asset, "&nTypeUID=" + type + "&cCallSheetType=WO other")))["nDefaultProcedureUID"].Type);
            });
        }

        [Fact]
        public void BatchCopiesTheMastersDataLogAndStandardsToTheOthers()
        {
            SignedIn(() =>
            {
                decimal master = NewWorkOrder(NewAsset("WO-BAT-1"), "&cTemperature=21&cHumidity=40");
                decimal child = NewWorkOrder(NewAsset("WO-BAT-2"));
                decimal standard = NewAsset("WO-BAT-STD");
                Posting<CallSheetController>().AddStandards(master, new[] { standard });
                // Gives the master a log entry with status "In Lab" that the batch is expected to
                // copy.
                new BatchChangeController().logNote(master, "In Lab", "User", "master note", 1);

                // The batch screen lists the master first and then the children passed in.
                var batch = (BatchCallSheetModel)((ViewResult)Posting<CallSheetController>().Batch(new List<decimal> { child }, master)).Model;
                Assert.Equal(new[] { master, child }, batch.nCallSheetUIDS);
                Assert.True((bool)Reply(Posting<CallSheetController>().ProcessBatch(new List<decimal> { master, child }, master))["success"]);

                var copy = CallSheet.Retrieve(child);
                Assert.Equal(new[] { "21", "40" }, new[] { copy.cTemperature, copy.cHumidity });
                // The child gets the master's copied entry followed by its own "Batch Processed"
                // entry, and the master is marked "Batch Master".
                Assert.Equal(new[] { "In Lab", "Batch Processed" }, Logs(child).OrderBy(l => l.nCallSheetLogUID).Select(l => l.cStatus));
                Assert.Contains(Logs(master), l => l.cStatus == "Batch Master");
                Assert.Contains(CallSheetStandardLink.GetList(), l => l.nCallSheetUID == child && l.nAssetUID == standard);
                // A batch with no master (key 0) is refused.
                Assert.False((bool)Reply(Posting<CallSheetController>().ProcessBatch(new List<decimal> { child }, 0))["success"]);
            });
        }

        [Fact]
        public void BatchChangeSetsEachWorkOrdersStatusWithALogEntryAndNeedsAStatus()
        {
            SignedIn(() =>
            {
                decimal first = NewWorkOrder(NewAsset("WO-BCH-1")), second = NewWorkOrder(NewAsset("WO-BCH-2"));
                var controller = Posting<BatchChangeController>();
                // The list is kept in the session under "CallSheetList", so the controllers made
                // by later Post calls see the same list.
                controller.Edit(first.ToString());
                controller.AddWorkOrder(second);
                // Edit with no ids shows the list held in the session, joined with commas.
                string list = (string)((ViewResult)controller.Edit((string)null)).ViewData["CallSheetList"];
                Assert.Equal(first + "," + second, list);

                // An empty status is refused on cStatus before any work order changes.
                Assert.Equal("cStatus", (string)Reply(Post<BatchChangeController>("ActiveTab=0&CallSheetList=" + list + "&cStatus=", (c, f) => c.Edit(f)))["errors"][0]["id"]);
                Assert.True((bool)Reply(Post<BatchChangeController>("ActiveTab=0&CallSheetList=" + list + "&cStatus=In Lab&mLogNote=moved", (c, f) => c.Edit(f)))["success"]);
                // Every work order in the list takes the status, and each gets a log entry with
                // the note.
                Assert.All(new[] { first, second }, id => Assert.Equal("In Lab", CallSheet.Retrieve(id).cCallSheetStatus));
                Assert.Contains(Logs(second), l => l.mLogNote == "moved");
                controller.RemoveWorkOrder(second);
                controller.ResetWorkOrders();
                // After a reset the session holds an empty string rather than no value.
                Assert.Equal("", HttpContext.Current.Session["CallSheetList"]);
                controller.AddWorkOrder(first); // the first of an empty list stands alone
                Assert.Equal(first.ToString(), HttpContext.Current.Session["CallSheetList"]);
            });
        }

        [Fact]
        public void BulkChangeCopiesTheTickedFieldsOfTheMasterAssetAndNotesThem()
        {
            SignedIn(() =>
            {
                decimal master = NewAsset("WO-BULK-1"), child = NewAsset("WO-BULK-2");
                var a = Asset.Retrieve(master);
                a.cDescription = "Bulk master";
                a.cModelNumber = "BM-1";
                a.Update();

                // The master is dropped from the children, even though it was passed in among
                // them.
                var screen = (BulkChangeModel)((ViewResult)Posting<BulkChangeController>().Manage(master, new List<decimal> { master, child })).Model;
                Assert.Equal(new[] { child }, screen.ChildrenAssets.Select(c => c.nAssetUID));
                // Only fields ticked with Copy are taken from the master. Here that is the
                // description, while the model number is left alone.
                var fields = new List<BulkChangeFields> { new BulkChangeFields { Copy = true, Field = "cDescription", Label = "Description" },
                    new BulkChangeFields { Copy = false, Field = "cModelNumber", Label = "Model" } };
                Assert.True((bool)Reply(Posting<BulkChangeController>().Process(fields, "bulk note", new List<decimal> { child }, master))["success"]);

                var changed = Asset.Retrieve(child);
                Assert.Equal("Bulk master", changed.cDescription);
                Assert.NotEqual("BM-1", changed.cModelNumber);
                // The child's notes record each copied field and the note passed to Process.
                Assert.Contains("Updated Description from", changed.mNotes);
                Assert.Contains("bulk note", changed.mNotes);
            });
        }

        [Fact]
        public void StickerNoteIsSavedOntoTheWorkOrder()
        {
            SignedIn(() =>
            {
                decimal id = NewWorkOrder(NewAsset("WO-STK-1"));
                Assert.Equal(id, ((CallSheet)((ViewResult)Posting<CallSheetController>().ViewStickerNote(id)).Model).nCallSheetUID);
                Assert.True((bool)Reply(Post<CallSheetController>("mStickerNotes=Fragile", (c, f) => c.ViewStickerNote(id, f)))["success"]);
                Assert.Equal("Fragile", CallSheet.Retrieve(id).mStickerNotes);
                // A work order key that does not exist gives an unsuccessful reply rather than an
                // exception.
                Assert.False((bool)Reply(Post<CallSheetController>("mStickerNotes=x", (c, f) => c.ViewStickerNote(-5, f)))["success"]);
            });
        }

        [Fact]
        public void DynamicFormShowsTheFieldsAskedForWithTheirValues()
        {
            decimal id = 0;
            // The work order is created in its own request, because the next request's query
            // string has to name its key.
            SignedIn(() => id = NewWorkOrder(NewAsset("WO-DYN-1"), "&cTemperature=19"));
            SignedIn(() =>
            {
                var fields = (List<DynamicField>)((ViewResult)Posting<CallSheetController>().DynamicForm()).Model;
                // The query asks for cTemperature with a blank value and marks cCallSheetStatus
                // read-only. Each field comes back with its stored value and read-only flag:
                // status Open and read-only, temperature 19 and editable.
                Assert.Equal(new[] { "cCallSheetStatus:Open:True", "cTemperature:19:False" }, fields.Select(f => f.Key + ":" + f.Value + ":" + f.ReadOnly));
                Assert.Equal("19", (string)Reply(Posting<CallSheetController>().DynamicFormLookup("CallSheet", "cTemperature", id))["value"]);
            }, "model.CallSheets=" + id + "&CallSheets.cTemperature=&readonly.CallSheets=cCallSheetStatus");
        }

        [Fact]
        public void CustomerSeesTheWorkOrderLockedFromThePortalsLinkAndAmbientConditionsNeedTheirFile()
        {
            decimal id = 0;
            // The work order is made in the staff mode, and then viewed in a request in customer
            // portal mode.
            SignedIn(() => id = NewWorkOrder(NewAsset("WO-CUS-1")));
            SignedIn(() =>
            {
                var view = (ViewResult)Posting<CallSheetController>().CustomerCallSheetView(id);
                Assert.Equal("WO-CUS-1", ((vw_CallSheet)view.Model).cBarcode);
                Assert.NotNull(view.ViewData["locked"]);
                // The portal's link to a work order (its Edit, from the customer's asset) opens the customer's view.
                var controller = Posting<CallSheetController>();
                // Builds by hand the context MVC would create for Edit(decimal) with this id, and
                // runs the controller's action filter on it. A portal request is redirected to the
                // customer's view.
                var edit = new ActionExecutingContext(controller.ControllerContext, new ReflectedActionDescriptor(typeof(CallSheetController).GetMethod("Edit", new[] { typeof(decimal) }),
                    "Edit", new ReflectedControllerDescriptor(typeof(CallSheetController))), new Dictionary<string, object> { { "id", id } });
                ((IActionFilter)controller).OnActionExecuting(edit);
                Assert.Equal("CustomerCallSheetView", ((RedirectToRouteResult)edit.Result).RouteValues["action"]);
                // The ambient conditions grid reports failure in this portal request.
                Assert.False((bool)Reply(Posting<CallSheetController>().getAmbConditionsGridData())["success"]);
            }, mode: ModuleType.METTeamCustomerPortal);
        }

        [Fact]
        public void AmbientConditionsListTheReadingsFilesSensorsAndTakeTheOneSensorOfASingleSectionFile()
        {
            // A unique temporary path, so no other file is read or overwritten.
            string file = Path.Combine(Path.GetTempPath(), "rht-" + Guid.NewGuid().ToString("N") + ".ini");
            // The system default holds the path of the data file the controller reads.
            Action<string> point = value => SetDefault("Work Order – Temperature and Humidity Data", value);
            SignedIn(() =>
            {
                point(file);
                try
                {
                    // This layout tests the parser: the ';' line is skipped, "[ North ]" is
                    // trimmed to North, and spaces around '=' are allowed.
                    System.IO.File.WriteAllText(file, "; by hand\n[Bench]\ntimestamp=1718000000\ntemperature = 21.4\nhumidity=43.0\n\n[ North ]\ntimestamp=1718003600\ntemperature=20.9\nhumidity=47.5\n");
                    var grid = Reply(Posting<CallSheetController>().getAmbConditionsGridData());
                    // The timestamps are Unix seconds. 1718000000 is 2024-06-10 06:13:20 UTC, and
                    // 1718003600 is exactly 3600 s later, which gives 07:13.
                    Assert.Equal(new[] { "Bench 21.4 43.0 2024-06-10 06:13", "North 20.9 47.5 2024-06-10 07:13" }, grid["data"].Select(r =>
                        r["Sensor"] + " " + r["Temperature"] + " " + r["Humidity"] + " " + ((DateTime)r["AmbientTime"]).ToString("yyyy-MM-dd HH:mm")));
                    string invalid = "The temperature and humidity data file has an invalid format or holds no data.";
                    // With two sections, the single-section check refuses the file.
                    Assert.Equal(invalid, (string)Reply(Posting<CallSheetController>().checkForSingleSection())["error"]);
                    // A single section with no timestamp is enough for the check, which returns
                    // that one sensor.
                    System.IO.File.WriteAllText(file, "[Bench]\ntemperature=21.4\nhumidity=43.0\n");
                    var one = Reply(Posting<CallSheetController>().checkForSingleSection())["data"].Single();
                    Assert.Equal("Bench 21.4 43.0", one["Sensor"] + " " + one["Temperature"] + " " + one["Humidity"]);
                    System.IO.File.WriteAllText(file, "");
                    // An empty file gives the same invalid-format error as the grid.
                    Assert.Equal(invalid, (string)Reply(Posting<CallSheetController>().getAmbConditionsGridData())["error"]);
                    System.IO.File.Delete(file);
                    // Once the file is gone, the error message starts with the not-found text.
                    Assert.StartsWith("The temperature and humidity data file was not found.", (string)Reply(Posting<CallSheetController>().getAmbConditionsGridData())["error"]);
                }
                finally
                {
                    // Restores the default and removes the file even when an assertion failed.
                    // File.Delete does not throw when the file is already gone.
                    point("");
                    System.IO.File.Delete(file);
                }
            });
        }
    }
}
