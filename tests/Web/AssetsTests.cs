/*
 * Each test runs inside SignedIn, which sets up the signed-in request. The tests drive controller
 * actions through the SignedInRequest helpers, Posting, Post and Reply, and read the JSON replies.
 * Results are checked both in those replies and through the models' own Retrieve and GetList.
 * Every test names its records with its own barcode, code or name prefix and filters lists by that
 * prefix, so rows left by other tests in the database do not change the counts.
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
using bravator.Json;
using bravator.Models;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // The assets area's jobs through their controllers against the stand-in: the asset register and the
    // relationships between assets, an asset's services, accreditations, and the customer portal's asset
    // screens. (Combining work orders numbers the new one through GenerateCountNumber, whose log needs the
    // web host's folders: that job is run in the browser.)
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class AssetsTests
    {
        // Signed in as admin in facility 1 (the session's user, as after LogOn), in the given mode.
        static void SignedIn(Action test, ModuleType mode = ModuleType.METTeam, decimal facility = 1) { SignedInRequest.SignedIn(test, "Asset", "", mode, facility); }

        /// <summary>
        /// Posts a minimal asset (facility 1, type 1) to Create and returns the new key from
        /// mainkey. more is appended after the empty AssetServicesToClone field, so
        /// NewAsset("REL-CHILD", "&amp;nParentUID=7") posts
        /// "cBarcode=REL-CHILD&amp;nFacilityUID=1&amp;nTypeUID=1&amp;AssetServicesToClone=&amp;nParentUID=7".
        /// </summary>
        static decimal NewAsset(string barcode, string more = "")
        {
            string form = "cBarcode=" + barcode + "&nFacilityUID=1&nTypeUID=1&AssetServicesToClone=" + more;
            // The same string feeds both the request and the FormCollection argument, so the
            // controller sees the same fields either way.
            var reply = Reply(Posting<AssetController>(form).Create(new FormCollection(HttpUtility.ParseQueryString(form))));
            return (decimal)reply["mainkey"];
        }

        [Fact]
        public void AssetIsCreatedListedEditedAndDeletedAndItsBarcodeIsUnique()
        {
            SignedIn(() =>
            {
                decimal first = NewAsset("REG-1"), second = NewAsset("REG-2");
                // The filter matches both REG- assets, and the descending sort puts REG-2 first.
                var listed = Reply(Posting<AssetController>().ListData(filterColumn: "cBarcode", filterValue: "REG-", sortColumn: "cBarcode", sortDirection: "DESC"));
                Assert.Equal(new[] { "REG-2", "REG-1" }, listed["Records"].Select(r => (string)r["cBarcode"]));

                // Saving REG-1 again under its own barcode succeeds: an asset's own barcode does
                // not count as taken.
                Assert.True((bool)Reply(Post<AssetController>("cBarcode=REG-1&nFacilityUID=1&nTypeUID=1&cDescription=edited", (c, f) => c.Edit(first, f)))["success"]);
                Assert.Equal("edited", Asset.Retrieve(first).cDescription);

                // A barcode another asset holds is refused with the field's message.
                var taken = Reply(Post<AssetController>("cBarcode=REG-1&nFacilityUID=1&nTypeUID=1&AssetServicesToClone=", (c, f) => c.Create(f)));
                // The error names the field by its id.
                Assert.Equal("cBarcode", (string)taken["errors"][0]["id"]);

                Assert.True((bool)Reply(Posting<AssetController>().Delete(second))["success"]);
                // TotalRecords counts the filtered rows, so 1 shows that only the deleted asset is
                // gone.
                Assert.Equal(1, (int)Reply(Posting<AssetController>().ListData(filterColumn: "cBarcode", filterValue: "REG-"))["TotalRecords"]);
            });
        }

        [Fact]
        public void RelationshipTreeStartsAtTheTopAncestorAndALoopOfParentsIsFound()
        {
            SignedIn(() =>
            {
                decimal top = NewAsset("REL-TOP");
                decimal child = NewAsset("REL-CHILD", "&nParentUID=" + top);
                // Builds the chain top, then child, then grandchild through nParentUID.
                decimal grandchild = NewAsset("REL-GRAND", "&nParentUID=" + child);

                // The tree is asked for from the grandchild but starts at its top ancestor. The
                // grandchild sits two levels down, under children[0] and then children[0] again.
                var tree = JArray.Parse(Posting<AssetController>().GetRelationshipTree(grandchild));
                Assert.Equal("REL-TOP", (string)tree[0]["text"]);
                Assert.Equal("REL-GRAND", (string)tree[0]["children"][0]["children"][0]["text"]);

                // Making the top a child of its grandchild would close a loop: the top comes back as the target.
                var check = Reply(Posting<AssetController>().CheckForCircularReferences(top, grandchild));
                Assert.Equal(top, (decimal)check["target"]["nAssetUID"]);
                // Making the grandchild a child of the top closes no loop, so target comes back
                // null.
                Assert.Equal(JTokenType.Null, Reply(Posting<AssetController>().CheckForCircularReferences(grandchild, top))["target"].Type);
            });
        }

        [Fact]
        public void AssetTakesEachRecallServiceOnce()
        {
            SignedIn(() =>
            {
                decimal asset = NewAsset("SVC-1");
                // These models mark a flag as set with -1 and as clear with 0, as lActive does
                // below.
                decimal recall = new ServiceType { cServiceName = "Svc recall", cServiceType = "Svc test", lRecalled = -1 }.Insert();
                decimal other = new ServiceType { cServiceName = "Svc other", cServiceType = "Svc none", lRecalled = 0 }.Insert();
                string form = "cInterval=12&cIntervalUOM=Months&nServiceTypeUID=";

                var created = Reply(Post<AssetServiceController>(form + recall, (c, f) => c.Create(asset, f)));
                Assert.True((bool)created["success"]);
                // A second service of the same recall type is refused, with the message key as the
                // error.
                Assert.Equal("THIS_ASSET_ALREADY_HAS_SERVICE_TYPE_OF_MSG", (string)Reply(Post<AssetServiceController>(form + recall, (c, f) => c.Create(asset, f)))["errors"][0]["msg"]);
                // A service type with lRecalled 0 is refused outright.
                Assert.Equal("NOT_RECALL_SERVICE_MSG", (string)Reply(Post<AssetServiceController>(form + other, (c, f) => c.Create(asset, f)))["errors"][0]["msg"]);

                // Other tests' services may also have a 12-month interval, so the test only checks
                // that this asset's service is among them.
                var listed = Reply(Posting<AssetServiceController>().ListData(filterColumn: "cInterval", filterValue: "12"));
                Assert.Contains(listed["Data"], s => (decimal)s["nAssetUID"] == asset);
                Assert.True((bool)Reply(Posting<AssetServiceController>().Delete((decimal)created["id"]))["success"]);
            });
        }

        // A clone's form carries the cloned asset's services as GetCloneInfo wrote them (dates as new Date(…));
        // the clone's Create reads them back (AddAssetServices) with their dates.
        [Fact]
        public void ClonedServicesKeepTheirDates()
        {
            SignedIn(() =>
            {
                decimal source = NewAsset("CLONE-SRC");
                decimal type = new ServiceType { cServiceName = "Clone svc", cServiceType = "Clone test", lRecalled = -1 }.Insert();
                // The date must come back exactly equal, so any shift in the written or read form
                // fails the test.
                var due = new DateTime(2027, 3, 1);
                new AssetService { nAssetUID = source, nServiceTypeUID = type, tNextMaintDate = due, lActive = -1 }.Insert();

                string asset, assetEx, services, typeInfo;
                Assert.True(AssetHelper.GetCloneInfo(source, 0, out asset, out assetEx, out services, out typeInfo));
                // ExtJsonDateConverter reads the new Date(…) form that GetCloneInfo writes.
                var read = Newtonsoft.Json.JsonConvert.DeserializeObject<AssetService>(services, new ExtJsonDateConverter());
                Assert.Equal(due, read.tNextMaintDate);
            });
        }

        [Fact]
        public void AccreditationNeedsItsCodeAndIsListedEditedAndDeleted()
        {
            SignedIn(() =>
            {
                // Without cCode the create is refused and names that field.
                Assert.Equal("cCode", (string)Reply(Post<AccreditationController>("cDescription=no code", (c, f) => c.Create(f)))["errors"][0]["id"]);
                // This controller returns the new key as nAccreditationUID, where the asset
                // controller uses mainkey.
                decimal uid = (decimal)Reply(Post<AccreditationController>("cCode=ACC-T&cDescription=first", (c, f) => c.Create(f)))["nAccreditationUID"];

                Assert.True((bool)Reply(Post<AccreditationController>("cCode=ACC-T&cDescription=second", (c, f) => c.Edit(uid, f)))["success"]);
                var listed = Reply(Posting<AccreditationController>().ListData(filterColumn: "cCode", filterValue: "ACC-T"));
                // Single also proves that the edit replaced the record instead of adding a second
                // one.
                Assert.Equal("second", (string)listed["data"].Single()["cDescription"]);

                // Delete takes a long, so the decimal key is cast.
                Assert.True((bool)Reply(Posting<AccreditationController>().Delete((long)uid))["success"]);
                // This list replies with data and total, where the asset list uses Records and
                // TotalRecords.
                Assert.Equal(0, (int)Reply(Posting<AccreditationController>().ListData(filterColumn: "cCode", filterValue: "ACC-T"))["total"]);
            });
        }

        // The portal's screens open only in the portal mode (their AllowedModes); elsewhere they say the module is not licensed.
        [Fact]
        public void PortalScreensOpenOnlyInThePortalMode()
        {
            // The filter is read from the action by reflection and its OnActionExecuting is called
            // directly on a context built for that action. Only the filter's decision is tested
            // here, not the action itself.
            var method = typeof(AssetController).GetMethod("CustomerRecall");
            var attribute = (AllowedModesAttribute)Attribute.GetCustomAttribute(method, typeof(AllowedModesAttribute));
            foreach (var mode in new[] { ModuleType.METTeam, ModuleType.METTeamCustomerPortal })
                SignedIn(() =>
                {
                    var controller = Posting<AssetController>();
                    var context = new ActionExecutingContext(controller.ControllerContext,
                        new ReflectedActionDescriptor(method, "CustomerRecall", new ReflectedControllerDescriptor(typeof(AssetController))), new System.Collections.Generic.Dictionary<string, object>());
                    attribute.OnActionExecuting(context);
                    // Outside the portal mode the filter sets a redirect to ~/Error/NotLicensed.
                    // In the portal mode it leaves no redirect, so the action would run.
                    Assert.Equal(mode == ModuleType.METTeam ? "~/Error/NotLicensed" : null, (context.Result as RedirectResult)?.Url);
                }, mode);
        }

        [Fact]
        public void PortalListsTheAssetsOfTheUsersFacilityAndSavesItsEdits()
        {
            // Declared outside the sessions because the first session sets them and the second
            // uses them.
            decimal customer = 0, theirs = 0;
            // As the lab, in facility 1: this creates a customer facility, moves PORTAL-1 to it,
            // and leaves PORTAL-LAB in facility 1.
            SignedIn(() =>
            {
                customer = new Facility { cFacilityName = "Portal customer", cFacilityNumber = "PC-1" }.Insert();
                theirs = NewAsset("PORTAL-1");
                var asset = Asset.Retrieve(theirs);
                asset.nFacilityUID = customer;
                asset.Update();
                NewAsset("PORTAL-LAB");
            });
            SignedIn(() =>
            {
                // Signed in to the portal as the customer's facility, so the PORTAL filter lists
                // only the asset that was moved.
                var listed = Reply(Posting<AssetController>().ListCustomerData(filterColumn: "cBarcode", filterValue: "PORTAL"));
                Assert.Equal(new[] { "PORTAL-1" }, listed["Records"].Select(r => (string)r["cBarcode"]));

                var saved = Reply(Post<AssetController>("cBarcode=PORTAL-1&nFacilityUID=" + customer + "&nTypeUID=1&cDescription=by the customer", (c, f) => c.CustomerEdit(theirs, f)));
                Assert.True((bool)saved["success"]);
                Assert.Equal("by the customer", Asset.Retrieve(theirs).cDescription);

                // The lab's own asset is not the customer's: its edit is refused and the asset stays as it was.
                decimal lab = Asset.GetList(true).Single(a => a.cBarcode == "PORTAL-LAB").nAssetUID;
                // The lab's asset is refused by CustomerEdit even though the form is otherwise
                // valid.
                var refused = Reply(Post<AssetController>("cBarcode=PORTAL-LAB&nFacilityUID=1&nTypeUID=1&cDescription=by the customer", (c, f) => c.CustomerEdit(lab, f)));
                Assert.False((bool)refused["success"]);
                Assert.NotEqual("by the customer", Asset.Retrieve(lab).cDescription);
            }, ModuleType.METTeamCustomerPortal, customer);
        }
    }
}
