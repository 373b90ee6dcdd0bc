/*
 * Handles asset records over HTTP: creating, cloning, editing and deleting them, customer-portal
 * variants limited to the user's facilities, paged lists that can be filtered and sorted, a
 * relationship tree serialized as JSON text, a check for parent cycles, receiving, and jumping to
 * the latest work order. Most actions load an asset through Asset.Retrieve and reply with JSON
 * carrying a success flag and a localized message, or with a view. The save actions share one
 * order: bind the form, replace dropdown values with database keys, validate, persist the asset,
 * then save the ExtendedData form field under its key. Clone's post goes through the same path as
 * Create's.
 */
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using bravator.Utility;
using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Web.Mvc;
using Type = bravator.Models.Type;

namespace bravator.Controllers
{
    [System.Data.Linq.Mapping.Table(Name = "Assets")]
    public class AssetController : ControllerBase
    {
        /// <summary>
        /// Adds an asset to receiving
        /// </summary>
        /// <param name="nAssetUID"></param>
        /// <returns></returns>
        public ActionResult Receive(decimal nAssetUID)
        {
            var asset = Asset.Retrieve(nAssetUID);
            // An asset that cannot be received gets only success false, and no call sheet is
            // created.
            if (!asset.CanBeReceived)
                return Json(new { success = false });
            else
            {
                Receiving r = new Receiving();
                // A new Receiving object is stored in the session under receivingModel before the
                // static Receiving calls below run.
                Session["receivingModel"] = r;

                Receiving.AddAsset(asset);

                // Builds one call sheet for the asset and processes it as a one-item list under a
                // newly generated group guid, so csList[0] is the sheet whose UID goes back to the
                // client; CanBeReceived is read again for the reply.
                var cs = Receiving.CreateCallSheet(asset, false);
                var csList = Receiving.ProcessCallsheets(new System.Collections.Generic.List<CallSheet> { cs }, Receiving.GenerateGroupGuid());

                return Json(new { success = true, CallSheetUID = csList[0].nCallSheetUID, CanBeReceived = asset.CanBeReceived });
            }
        }

        /// <summary>
        /// Verify that the given asset is not an eve that will introduce cyclical references
        /// </summary>
        /// <param name="nAssetUID">UID of asset record in database</param>
        /// <param name="nTargetUID">Optional UID of a prospective parent asset in database.</param>
        /// <returns>Json indicating success.  If a cyclical reference is found, the json also holds
        /// the asset object that recursively points to itself as target</returns>
        public JsonResult CheckForCircularReferences(decimal nAssetUID, decimal? nTargetUID)
        {
            var asset = Asset.Retrieve(nAssetUID);
            // A missing asset reports success with no target, so the client sees no cycle.
            if (asset == null)
            {
                return Json(new { success = true });  // a problem with hacking, don't look for one where one shouldnt be
            }
            else
            {
                if (nTargetUID.HasValue)
                {
                    // The prospective parent is set only on this in-memory object and nothing here
                    // saves it, so the cycle search below runs as if the asset already had that
                    // parent.
                    asset.nParentUID = nTargetUID;
                }

                // Two searches: first GetCyclicalChildren on the asset, then, only if that finds
                // nothing and a target was given, a search up the target's parents for this asset;
                // target stays null when neither finds a cycle, and success is true either way.
                Asset targetAsset = Asset.GetCyclicalChildren(asset);
                if (targetAsset == null && nTargetUID.HasValue)
                {
                    Asset targetParent = Asset.Retrieve(nTargetUID.Value);
                    targetAsset = Asset.FindThisAssetInTargetParents(targetParent, asset);
                }

                return Json(new { success = true, target = targetAsset });
            }
        }

        public ActionResult ListRelationships(decimal id)
        {
            var model = Asset.Retrieve(id);
            return View(model);
        }

        public string GetRelationshipTree(decimal id)
        {
            // Builds the tree from one stored-procedure call: the first row becomes the root and
            // each other row is passed to root.AddChild; with no rows the root is a fresh empty
            // result, so the array still holds one node built from default values.
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                //The Id of the parent has to be in the query, because if you don't
                //you won't necessarily get all the children.  Continually re-running
                //the query is really ineffecient.
                //x.ParentId == null won't work either.  It will only get one child recors
                System.Collections.Generic.List<spl_Asset_Relationship_ListResult> ret = ctx.spl_Asset_Relationship_List(id).ToList();
                spl_Asset_Relationship_ListResult root = new spl_Asset_Relationship_ListResult();
                if (ret != null && ret.Count > 0)
                {
                    root = ret[0];
                }

                foreach (spl_Asset_Relationship_ListResult node in ret)
                {
                    // Skips the root row itself so it is not added as its own child.
                    if (node != root)
                    {
                        root.AddChild(node);
                    }
                }

                //Convert the data to JSON and send it to the Store
                string tree = "[";
                // Wraps the single root object in brackets so the reply is a JSON array with one
                // top-level node.
                tree += BuildTree(root);
                tree += "]";
                return tree;
            }
        }

        /// <summary>
        /// Recursively writes one node and all its descendants as a JSON object, with the barcode
        /// escaped through JavaScriptStringEncode and the UID used both as "node"-prefixed id and
        /// as UID. For example, a root with UID 5 and barcode A and one child with UID 7 and
        /// barcode B gives {"text": "A","id": "node5","UID": "5","expanded": true, "leaf": false,
        /// "children": [{"text": "B",... "leaf": true}]}.
        /// </summary>
        private string BuildTree(spl_Asset_Relationship_ListResult root)
        {
            bool BHasChildren = false;
            if (root.Children != null && root.Children.Count > 0)
            {
                BHasChildren = true;
            }
            System.Text.StringBuilder tree = new System.Text.StringBuilder();

            tree.Append("{");
            tree.Append("\"text\": \"");
            tree.Append(System.Web.HttpUtility.JavaScriptStringEncode(root.cBarcode));
            tree.Append("\",");
            tree.Append("\"id\": \"node" + root.nAssetUID + "\",");
            tree.Append("\"UID\": \"" + root.nAssetUID + "\",");
            tree.Append("\"expanded\": true");
            if (BHasChildren)
            {
                 tree.Append(", \"leaf\": false");
                 tree.Append(", \"children\": [");
                 // Every child but the last is followed by a comma and the last is appended alone,
                 // so the children array has no trailing comma.
                 for (int i = 0; i < root.Children.Count - 1; i++)
	            {
                    tree.Append(BuildTree((spl_Asset_Relationship_ListResult)root.Children[i]) + ",");
                }
                
                 if (root.Children.Count > 0)
                 {
                     tree.Append(BuildTree((spl_Asset_Relationship_ListResult)root.Children[root.Children.Count - 1]));
                 }
                 tree.Append("]");
            }else{
                 tree.Append(", \"leaf\": true");
            }
            
            tree.Append("}");

            return tree.ToString();
        }

        public ActionResult Index()
        {
            // Sends a permanent (301) redirect to List.
            return RedirectToActionPermanent("List");
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GenerateBarcode()
        {
            // Only reads the next barcode; nothing is saved, and GET is allowed so the client can
            // fetch it directly.
            return Json(new { success = true, barcode = Asset.GetNextBarcode() }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Clone(decimal id, double utcOffset)
        {
            Asset m = new Asset();

            string asset, assetEx, services, typeInfo;
            // Of the four outputs only asset and services are used; if GetCloneInfo returns false
            // the clone starts as a blank Asset.
            if (AssetHelper.GetCloneInfo(id, utcOffset, out asset, out assetEx, out services, out typeInfo))
            {
                m = Newtonsoft.Json.JsonConvert.DeserializeObject<Asset>(asset, new ExtJsonDateConverter());
                // The services text goes to the view; Create(FormCollection) reads a form field of
                // the same name, AssetServicesToClone, and adds those services under the new key.
                ViewData["AssetServicesToClone"] = services;
            }
            // The copy gets the same -1 key and fresh barcode as Create, with cID and cBarcode
            // both set to that barcode.
            m.nAssetUID = -1;
            m.cID = m.cBarcode = Asset.GetNextBarcode();

            var model = new AssetEditModel { Asset = m, Type = null };

            return View("Edit", model);
        }


        public ActionResult Create()
        {
            Asset m = new Asset();
            m.nAssetUID = -1;
            m.cID = m.cBarcode = Asset.GetNextBarcode();
            // New assets default all three facility fields to the user's active facility.
            m.nMaintenanceFacUID = NorbetraUser.CurrentUser.ActiveFacility;
            m.nAssignedFacUID = NorbetraUser.CurrentUser.ActiveFacility;
            m.nAuthorizedFacUID = NorbetraUser.CurrentUser.ActiveFacility;

            var model = new AssetEditModel { Asset = m, Type = null };

            return View("Edit", model);
        }

        [HttpPost]
        public ActionResult Clone(FormCollection submitted)
        {
            // Posted clones are saved exactly like new assets.
            return Create(submitted);
        }

        [HttpPost]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                Asset m = new Asset();
                // Binds the posted form onto a fresh Asset before any defaults are applied.
                UpdateModel(m, submitted);

                using (var ctx = new NorbetraWebDataContext())
                {
                    // Make sure we are using the keys from the db
                    m.cDisposition = ctx.GetDropdownKey("Assets", "cDisposition", m.cDisposition) ?? m.cDisposition;
                    m.cStandardType = ctx.GetDropdownKey("Assets", "cStandardType", m.cStandardType) ?? m.cStandardType;
                }
                // A null quantity fails the lifted <= 0 comparison, so the HasValue check catches
                // it; null, 0 and -3 all become 1.
                if (m.nQuantity <= 0 || !m.nQuantity.HasValue)
                {
                    m.nQuantity = 1;
                }
                // A missing cost becomes 0 on create; Edit does not apply this default.
                if (!m.nItemCost.HasValue)
                {
                    m.nItemCost = 0;
                }
                m.Validate(ModelState);
                if (ModelState.IsValid)
                {
                    // Insert returns the new key; a key of zero or less is reported as a generic
                    // failure and nothing further is saved.
                    decimal pk = m.Insert();

                    if (pk > 0)
                    {
                        // save extended data...
                        string s = submitted["ExtendedData"];
                        ExtendedData.SaveExtendedData("Asset", pk, s);

                        //Add the assets services if they are cloned
                        string assetServicesToClone = submitted["AssetServicesToClone"];
                        // Only a non-blank value adds cloned services to the new asset.
                        if (assetServicesToClone.Trim().Length > 0)
                        {
                            AssetHelper.AddAssetServices(pk, assetServicesToClone);
                        }
                        return Json(new { success = true, mainkey = pk });
                    }
                    else
                        return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));

                } // end if (ModelState.IsValid)
                else
                    return Json(new ExtValidationError(ModelState));

            }
            catch (Exception e)
            {
                // Any exception in binding, validation or saving is logged and answered with the
                // same generic failure message.
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }

        }


        /// <summary>
        /// The form is offered only in the listed module modes.
        /// </summary>
        [AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamCommerce, ModuleType.METTeamExpress, ModuleType.METTeamMobile)]
        [System.Web.Mvc.HttpGet()]
        public ActionResult CombineWorkOrders(decimal id)
        {
            var model = Asset.Retrieve(id);
            return View(model);
        }

        [System.Web.Mvc.HttpPost()]
        public JsonResult CombineWorkOrders(decimal[] id)
        {
            // A positive result is sent back as the success message text; zero or less is reported
            // as a failure.
            var result = Asset.CombineWorkOrders(id);

            if (result > 0)
            {
                return Json(new SimpleAjaxResult(true, result.ToString()));
            }
            else
            {
                return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_PROCESS_RECORDS_MSG")));
            }
        }

        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerRecall()
        {
            // Covers the whole current month: the end is one month after day 1, less a day, so in
            // a 30-day month the range runs from day 1 to day 30.
            DateTime startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1); //start date of current month
            DateTime endDate = startDate.AddMonths(1).AddDays(-1);

            var model = new CustomerRecallModel
            {
                StartDate = startDate,
                EndDate = endDate,
                Mode = "Recall"
            };
            return View("CustomerRecall", model);
        }

        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerDelinquent()
        {
            // Covers everything from a fixed early start date through yesterday, shown in the same
            // view as the recall list with Mode set to Delinquent.
            DateTime startDate = new DateTime(1950, 1, 1);
            DateTime endDate = DateTime.Today.AddDays(-1);

            var model = new CustomerRecallModel
            {
                StartDate = startDate,
                EndDate = endDate,
                Mode = "Delinquent"
            };
            return View("CustomerRecall", model);
        }

        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerEdit(decimal id)
        {
            var asset = Asset.Retrieve(id);
            // The asset's type is loaded by its nTypeUID so the view gets both records.
            var type = Type.Retrieve(asset.nTypeUID);

            var model = new AssetEditModel
            {
                Asset = asset,
                Type = type
            };

            LockScreen();

            return View("CustomerEdit", model);
        }

        [AllowedModes(ModuleType.METTeamCustomerPortal), ValidateInput(false), HttpPost]
        public ActionResult CustomerEdit(decimal id, FormCollection submitted)
        {
            var m = Asset.Retrieve(id);
            // An active facility of -1 widens the scope to every assigned facility; any other
            // value limits it to that one facility.
            var facilities = NorbetraUser.CurrentUser.ActiveFacility != -1 // as ListCustomerData lists them
                ? new[] { NorbetraUser.CurrentUser.ActiveFacility }
                : NorbetraUser.CurrentUser.GetAssignedFacilities().Select(f => f.nFacilityUID).ToArray();
            // The facility check uses the stored record and runs before form binding; a missing
            // asset and one outside the scope get the same not-located reply.
            if (m == null || !facilities.Contains(m.nFacilityUID))
            {
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            }

            UpdateModel(m, submitted);

            using (var ctx = new NorbetraWebDataContext())
            {
                // Make sure we are using the keys from the db
                m.cDisposition = ctx.GetDropdownKey("Assets", "cDisposition", m.cDisposition) ?? m.cDisposition;
                m.cStandardType = ctx.GetDropdownKey("Assets", "cStandardType", m.cStandardType) ?? m.cStandardType;
            }

            // Unlike Edit, quantity is not defaulted here before validation.
            m.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // The asset is updated before its extended data, and a failure in either step is
                // logged and reported as a save error.
                m.Update();
                string s = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Asset", m.PrimaryKey, s);
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("ASSET_SAVED_MSG")));
        }

        [AlternateView(Mode = ModuleType.METTeamCustomerPortal, AlternateView = "CustomerEdit")]
        public ActionResult Edit(decimal id)
        {
            var asset = Asset.Retrieve(id);
            // The type is loaded from the asset's nTypeUID so the edit view gets both records.
            var type = Type.Retrieve(asset.nTypeUID);

            var model = new AssetEditModel
            {
                Asset = asset,
                Type = type
            };
            return View("Edit", model);
        }

        [ValidateInput(false), HttpPost]
        public ActionResult Edit(decimal id, FormCollection submitted)
        {
            var m = Asset.Retrieve(id);
            UpdateModel(m, submitted);

            using (var ctx = new NorbetraWebDataContext())
            {
                // Make sure we are using the keys from the db
                m.cDisposition = ctx.GetDropdownKey("Assets", "cDisposition", m.cDisposition) ?? m.cDisposition;
                m.cStandardType = ctx.GetDropdownKey("Assets", "cStandardType", m.cStandardType) ?? m.cStandardType;
            }

            // Same quantity rule as Create: null or nonpositive becomes 1; cost is left as
            // submitted.
            if (m.nQuantity <= 0 || !m.nQuantity.HasValue)
            {
                m.nQuantity = 1;
            }

            m.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new ExtValidationError(ModelState));
            }

            try
            {
                // Update runs first, then extended data is saved under the asset's PrimaryKey.
                m.Update();
                string s = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Asset", m.PrimaryKey, s);
            }
            catch (Exception e)
            {
                LogError(e);
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("ASSET_SAVED_MSG")));
        }

        [HttpPost]
        public ActionResult Delete(decimal id)
        {
            Asset m = Asset.Retrieve(id);
            if (m == null) return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            //Make soft delete message less confusing as to who deleted this
            m.nUpdateUserUID = NorbetraUser.CurrentUser.nUserUID;
            // Delete returns a byte code that is compared with the ModelDeleteResult constants,
            // both here and in the switch below.
            byte delResult = m.Delete();
            if (delResult == ModelDeleteResult.Deleted)
            {
                // After a successful delete the barcode is prefixed with a new GUID and an
                // underscore, so the deleted row no longer holds the original barcode text. The
                // GUID text is 36 characters and the underscore adds one, so barcodes up to 13
                // characters stay whole; a 20-character barcode gives 57 characters, cut to 50.
                string newBarcode = System.Guid.NewGuid().ToString() + "_" + m.cBarcode;
                if (newBarcode.Length > 50)
                {
                    m.cBarcode = newBarcode.Substring(0, 50); //must able to hold the Barcode field with less than 50 chars;
                }
                else
                {
                    m.cBarcode = newBarcode;
                }
                // Marks the row as deleted and saves it together with the changed barcode.
                m.lDeleted = -1;
                m.Update();
            }
            // Any code not matched here gets the generic error message.
            switch (delResult)
            {
                case ModelDeleteResult.Deleted:
                    return Json(new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG")));
                case ModelDeleteResult.ReferenceViolation:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")));
                case ModelDeleteResult.RecordNotLocated:
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                default:
                    return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
            }
        }
      
    
        
        /// <summary>
        /// Opens the most recent work order for the 
        /// passed in asset
        /// </summary>
        /// <param name="nAssetUID">Asset Id</param>
        [HttpGet()]
        public ActionResult OpenWorkOrder(decimal nAssetUID)
        {
            Asset asset = Asset.Retrieve(nAssetUID);

            // With no asset, or later no call sheet, the action returns null, which MVC treats as
            // an empty result.
            if (asset == null) 
                return null;

            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                //Lets get the lastCallSheet if the asset is inUse.
                CallSheet lastCallSheet = ctx
                    .CallSheets
                    .Where(cs => cs.nAssetUID == nAssetUID && cs.lDeleted == 0 && cs.lActive != 0)
                    .OrderByDescending(cs => cs.tAddTime)
                    .FirstOrDefault();

                if (lastCallSheet == null)
                    return null;
                else
                    return RedirectToAction("Edit", "CallSheet", new { id = lastCallSheet.nCallSheetUID });           

            }  
        } 

        [System.Web.Mvc.HttpPost()]
        public JsonResult RetrieveRange(System.Collections.Generic.List<decimal> id)
        {
            var results = new System.Collections.Generic.List<Asset>();

            // One data context is shared by every lookup; keys that find nothing are skipped
            // silently, so the result keeps input order but can be shorter than the input.
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                foreach (var key in id)
                {
                    var asset = Asset.Retrieve(key, ctx);
                    if (asset != null)
                        results.Add(asset);
                }
            }

            return Json(results);
        }

        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            // Remote instances get the Add button disabled, and then the persist flag is ignored
            // because of the else-if.
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
            {
                TempData["DisableAddButton"] = "true";
            }
            else if (persistFindScreenOnAdd)
            {
                TempData["PersistFindScreenOnAdd"] = "true";
            }
            // These TempData values carry the controller and context across the redirect to the
            // Shared Find action.
            TempData["Controller"] = "Asset";
            TempData["Context"] = "FindAsset";
            return RedirectToAction("Find", "Shared");
        }

        [AlternateView(Mode = ModuleType.METTeamCustomerPortal, AlternateView = "CustomerList")]
        public ActionResult List()
        {
            return View("List");
        }

        [AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult CustomerList()
        {
            // Names ListCustomerData as the data action for the shared List view.
            ViewData["ListData"] = "ListCustomerData";
            return View("List");
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25, string filterColumn = "",
           string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            // GetList decides whether inactive records are included; the optional filter and sort
            // are then added as Dynamic LINQ strings.
            var query = Asset.GetList(includeInactive);

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                // The column name passes through AsDbIdentifier while the value is sent as
                // parameter @0 for a Contains match; both column and value must be non-empty or no
                // filter is added.
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            // Sorting applies only when both column and direction are given, and the direction
            // goes through SafeSortDirection.
            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection)); // order records appropriately, using Dynamic Linq (http://msdn.microsoft.com/en-us/vcsharp/bb894665.aspx)

            // TotalRecords counts every row left after filtering, while Records holds only the
            // page chosen by recordStart and recordCount.
            var results = new
            {
                TotalRecords = query.Count(),
                Records = query.Paginate(recordStart, recordCount),
            };

            return Json(results, JsonRequestBehavior.AllowGet);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post), AllowedModes(ModuleType.METTeamCustomerPortal)]
        public ActionResult ListCustomerData(int recordStart = 0, int recordCount = 25, string filterColumn = "",
           string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            var query = Asset.GetList(includeInactive);

            // The facility limit is applied before the user's filter and sort, so TotalRecords
            // counts only rows in the user's facilities.
            if (NorbetraUser.CurrentUser.ActiveFacility != -1) // -1 means ALL, as oppose to none...
            {
                query = query.Where("nFacilityUID = " + NorbetraUser.CurrentUser.ActiveFacility);
            }
            else
            {
                var facilities = NorbetraUser.CurrentUser.GetAssignedFacilities().Select(f => f.nFacilityUID);
                // With all facilities selected, rows are kept only when their nFacilityUID is one
                // of the user's assigned facility ids.
                query = query.Where(r => facilities.Contains(r.nFacilityUID));
            }

            if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
            {
                query = query.Where(filterColumn.AsDbIdentifier() + ".Contains( @0 )", filterValue);
            }

            if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection))
                query = query.OrderBy(sortColumn.AsDbIdentifier() + " " + SafeSortDirection(sortDirection)); // order records appropriately, using Dynamic Linq (http://msdn.microsoft.com/en-us/vcsharp/bb894665.aspx)

            var results = new
            {
                TotalRecords = query.Count(),
                Records = query.Paginate(recordStart, recordCount),
            };

            return Json(results, JsonRequestBehavior.AllowGet);
        }
    }
}
