/*
 * Maps one row of dbo.Assets for LINQ to SQL and holds the asset-level business logic around it.
 * Rows are read and written through spl_Assets_* stored procedures or direct queries. Most public
 * helpers open and dispose their own NorbetraWebDataContext, while the internal overloads take the
 * caller's context so several steps can share one. Before a save, Validate checks that the
 * barcode, ID and serial number are unique and fills in a missing maintenance facility; Insert
 * then stamps the control fields and keeps the UID the procedure hands back. Other members walk
 * the nParentUID chain to find loops, issue barcodes from system settings, pick the latest
 * calibration service, and merge several work orders into one new combined work order along with
 * their child records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Text;
using System.Web.Mvc;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// LINQ to SQL entity for dbo.Assets, also exposed as a data service keyed on nAssetUID. The
    /// MetadataType attribute points validation at AssetMetadata, and the static constructor
    /// registers that link with TypeDescriptor. Table name, key name and key value are reported to
    /// the MetTrackModel base through the overrides in the Access Methods region.
    /// </summary>
    [Table(Name = "dbo.Assets")]
    [DataServiceKey("nAssetUID")]
    [MetadataType(typeof(AssetMetadata))]
    public class Asset : MetTrackModel
    {
        #region Auto-generated properties

        /// <summary>
        /// Backing store for the primary key. The constructor sets it to -1, and Validate treats
        /// any value of zero or below as an asset that has not been saved yet.
        /// </summary>
        private decimal _nAssetUID;

        private decimal _nFacilityUID;

        private System.Nullable<decimal> _nDepartmentUID;

        private decimal _nTypeUID;

        private System.Nullable<decimal> _nManufacturerUID;


        private System.Nullable<decimal> _nCategoryUID;

        private System.Nullable<decimal> _nSubCategoryUID;

        private System.Nullable<decimal> _nInventoryByUID;

        /// <summary>
        /// UID of the parent asset, or null for a root. GetCyclicalChildren and
        /// FindThisAssetInTargetParents follow this value upward one Retrieve at a time.
        /// </summary>
        private System.Nullable<decimal> _nParentUID;

        private System.Nullable<decimal> _nMaintenanceFacUID;

        private System.Nullable<decimal> _nAssignedFacUID;

        private System.Nullable<decimal> _nAuthorizedFacUID;

        private string _cBarcode;

        private string _cID;

        private string _cSerialNumber;

        private string _cModelNumber;

        private string _cPartNumber;

        private string _cStockNumber;

        private string _cStatus;

        private string _cDisposition;

        private string _cAssignedGroup;

        private string _cClass;

        private string _cGroup;

        private string _cFamily;

        private string _cStandardType;

        private string _cDescription;

        private string _cPhysicalLocation;

        private string _cWeightUOM;

        private string _cWeight;

        private string _cDimension;

        private System.Nullable<decimal> _nReplacementCost;

        private System.Nullable<decimal> _nItemCost;

        private System.Nullable<System.DateTime> _tInventoryDate;

        private System.Nullable<System.DateTime> _tInServiceDate;

        private System.Nullable<System.DateTime> _tStatusDate;

        private System.Nullable<System.DateTime> _tPurchaseDate;

        private System.Nullable<System.DateTime> _tAssignedGroupDate;

        private System.Nullable<System.DateTime> _tWarrantyDate;

        private string _mWarrantyInfo;

        private string _mAccuracy;

        private string _mUncertaintyNotes;

        private string _mNotes;

        private System.Nullable<int> _lStandard;

        private System.Nullable<int> _lRecallMaintenanceType;

        private System.Nullable<int> _lInAbeyance;

        private System.Nullable<int> _nAbeyanceInterval;

        private System.Nullable<int> _nUseCount;

        private System.Nullable<int> _nQuantity;

        private System.Nullable<int> _lOnSite;

        private System.Nullable<int> _lNonTracked;

        /// <summary>
        /// The l-prefixed integers are flags. The queries in this class treat any non-zero lActive
        /// as active and only lDeleted equal to 0 as not deleted.
        /// </summary>
        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

        /// <summary>
        /// Add and update control stamps. Insert and Update call UpdateControlFields first and then
        /// pass the facility and user stamps on to the stored procedures.
        /// </summary>
        private decimal _nAddFacilityUID;

        private decimal _nAddUserUID;

        private System.DateTime _tAddTime;

        private decimal _nUpdateFacilityUID;

        private decimal _nUpdateUserUID;

        private System.DateTime _tUpdateTime;

        private System.DateTime _tMobileTime;

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        private System.Nullable<decimal> _nImportUID;

        /// <summary>
        /// Storage for the association properties at the end of the class. These are plain fields,
        /// and their getters do nothing except return them.
        /// </summary>
        private Asset _Parent;

        private Facility _Facility;

        private Facility _AssignedFac;

        private Facility _AuthorizedFac;

        private Facility _Department;

        private Facility _MaintenanceFac;

        private Facility _Manufacturer;

        private bravator.Models.Type _Type;

        private User _InventoryBy;

        private Category _Category;

        private SubCategory _SubCategory;

        #endregion

        #region custom patch 11/26/12
        // Circular references cause WO to crash on the main page when you load it
        // work order page displays a list of Assets
        // Getting :  X is a child of Y which is a child of X
        public static Asset GetCyclicalChildren( Asset current )
        {
            // cyclical references will keep us in a loof forever, add failsafe
            int count = 100;

            // Every asset UID seen so far on the walk up the parent chain; meeting one of them
            // again means the chain loops.
            List<decimal> currentUIDS = new List<decimal>();
            // Stays null unless a repeated UID is found, so a caller can test for null to learn
            // whether there is a loop.
            Asset cyclical = null;

            // Worked trace: A's parent is B and B's parent is A. The first pass records A and
            // loads B. The second pass records B and loads A. The third pass finds A already
            // recorded and returns A. The counter ends the walk on the hundred-and-first pass even
            // when no UID repeats.
            while (true)
            {
                // if the current UID is already in the list, we have a cyclical reference
                if (currentUIDS.Contains(current.nAssetUID))
                {
                    // The returned asset is the one at which the chain closes back on itself; it
                    // is not necessarily the asset the walk started from.
                    cyclical = current;
                    break;
                }

                // add current UID to list of UIDS
                currentUIDS.Add(current.nAssetUID);

                // return when no parent
                if (!current.nParentUID.HasValue)
                    break;

                // force refresh on current
                current = Retrieve( current.nParentUID.Value );

                // if current asset is null, stop while
                if (current == null)
                    break;

                // reason for checking for id again, if we're not a child, we should not check the parent's id
                if (!current.nParentUID.HasValue || !( current.nAssetUID > 0 ))
                    break;

                // failsafe
                if (count-- <= 0)
                    break;
            }

            // Null when the walk reached a root, an asset that could not be loaded, a parent
            // without its own parent, or the counter limit.
            return cyclical;
        }


        /// <summary>
        /// We need to check to see if this asset is already a parent of the target
        /// or if this asset is a parent of the parents of the target (ad nauseum)
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static Asset FindThisAssetInTargetParents(Asset target, Asset thisAsset)
        {            
            // Returns thisAsset when it is an ancestor of target at any depth, so making it
            // target's child would create a loop. Returns null when the chain ends or loops first.
            Asset cyclical = null;
            // Guards the walk against chains that already contain a loop, so a bad existing
            // hierarchy cannot keep it going forever.
            List<decimal> visitedUIDs = new List<decimal>();
            do
            {
                // stop when the chain returns to an asset already seen
                if (visitedUIDs.Contains(target.nAssetUID))
                    break;
                // Only the parent UID is compared below, never target itself. If target is
                // thisAsset and has no parent, the method returns null.
                visitedUIDs.Add(target.nAssetUID);

                // search the target parent's UID
                // if we're not at the root '0' yet, we should have a parent
                if (target.nParentUID == null)
                    break;

                // if this asset's equal to the target, we've found it
                if (target.nParentUID == thisAsset.nAssetUID)
                {
                    // Example: target C has parent B, and B has parent A; thisAsset is A. The
                    // first pass sees C's parent B, which is not A, and loads B. The second pass
                    // sees B's parent equals A and returns A, so making A a child of C would close
                    // a loop.
                    cyclical = thisAsset;
                    break;
                }

                // search for the target's parent
                target = Retrieve(target.nParentUID.Value);
                // if we can't find the parent, die
                if (target == null)
                    break;

                // do again until we reach the target's root

            } while (target.nParentUID != null);

            // Null means thisAsset was not found among target's ancestors before the chain ended,
            // looped, or hit a parent that could not be loaded.
            return cyclical;
        }

        #endregion



        #region work orders

        /// <summary>
        /// Indicates whether this asset can be received. If it has an open work order, 
        /// it should not be received
        /// </summary>
        public bool CanBeReceived
        {
            // Receiving is blocked only when the multiple-work-order setting is off and this asset
            // already has an open work order at the user's active facility.
            get
            {
                // When this system default is active, receiving is always allowed and the
                // open-work-order query below is never run.
                bool allowMultipleWorkOrders = SystemDefault.IsActive("Receiving - Allow Multiple Work Orders");
                if (allowMultipleWorkOrders)
                    return true;
                else
                    return !HasOpenWorkOrderForActiveFacility;
            }
        }


        /// <summary>
        /// Indicates whether or not this asset has an existing open work order for
        /// the active facility
        /// </summary>
        public bool HasOpenWorkOrderForActiveFacility
        {
            // Opens a fresh data context on every read, so each access is a separate database
            // query.
            get
            {
                // The facility comes from the current user's session. Without one there is nothing
                // to match against, and the property reports false.
                Facility activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();

                if (activeFacility == null)
                    return false;

                // Counts a work order only if it is active, not deleted, not closed, belongs to
                // this asset's UID and has the active facility as its working facility.
                using (NorbetraWebDataContext dbNew = new NorbetraWebDataContext())
                {
                    return dbNew.CallSheets.Where(w => w.lActive != 0 && w.lDeleted == 0 &&
                                                    w.nAssetUID == this.nAssetUID &&
                                                    w.lClosed == 0 &&
                                                    w.nWorkingFacilityUID == activeFacility.nFacilityUID).Any();
                }
            }
        }

        #endregion

        /// <summary>
        /// Assets appear in audit output as their barcode.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cBarcode;
            }
        }

        /// <summary>
        /// Loads the parent on every read through its own data context instead of using the Parent
        /// association.
        /// </summary>
        public string cParentBarcode
        {
            get
            {
                // An asset with no parent yields an empty string, not null, so views can show it
                // directly.
                if (!nParentUID.HasValue)
                    return string.Empty;

                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    // A parent that exists but is inactive or deleted is also reported as an empty
                    // barcode.
                    var parentAssets = db.Assets.Where(a => a.nAssetUID == nParentUID && a.lDeleted == 0 && a.lActive != 0);
                    if (parentAssets.Any())
                        return parentAssets.First().cBarcode;
                    else
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// return the next barcode, and must be backed up in DB obviously since it's SQL based.
        /// moved 7/27/2012, was formerly located in ManageController as per request from the
        /// NORBETRA team, differences in implementation - dependencies on that method(?).
        /// </summary>
        /// <returns></returns>
        public static string GetNextBarcode()
        {
            // The data context opened here is never passed to the calls inside the block.
            using (new NorbetraWebDataContext())
            {
                // Prefix and suffix come from system defaults and fall back to empty strings when
                // they are not set.
                string asset_prefix = SystemDefault.GetValue("Barcode - Prefix", "");
                string asset_form = SystemDefault.GetValue("Barcode - Suffix", "");

                // barcode handling - mobile id
                string name_prefix = "";
                // On mobile sessions the device's mobile ID goes in front of the suffix, giving
                // different devices different number patterns.
                if (NorbetraUser.CurrentUser.IsMobile)
                    name_prefix = Helpers.MetMobile.RetrieveMobileID();

                // barcode handling - generation
                int asset_length = 0;

                // get the barcode length
                int.TryParse(SystemDefault.GetValue("Barcode - Length", "10"), out asset_length);

                // The counter named BARCODECOUNTER is shared with any other caller that generates
                // numbers with that counter name.
                string asset_barcode = Helpers.Helper.GenerateCountNumber(asset_prefix, name_prefix + asset_form, 
                                                                          "BARCODECOUNTER", asset_length);

                // trim stupid prefix letters
                if (asset_barcode.Length > asset_length)
                    asset_barcode = asset_barcode.Substring(asset_barcode.Length - asset_length);

                // When the generated string is longer than the configured length, only the
                // rightmost characters are kept: with length 10, a 12-character result loses its
                // first 2 characters. If the length setting is not an integer, TryParse leaves it
                // at 0 and the trim step yields an empty string.
                return asset_barcode;
            }
        }

        /// <summary>
        /// retrieves the calibration service associated with an asset
        /// with the latest calibration date
        /// </summary>
        /// <returns></returns>
        public vw_AssetsWithService GetNextService()
        {
            // Only calibration services are considered, and both the asset-service link and the
            // service type have to be active.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Copies just the scheduling fields into new view objects. ToList runs the query
                // while the context is still open, and any field not listed keeps its default
                // value.
                var services = db.vw_AssetsWithServices
                    .Where(view => view.nAssetUID == this.nAssetUID && view.cServiceType == "Calibration"
                        && view.ASV_lActive != 0 && view.ST_lActive != 0)
                    .Select(view =>
                        new vw_AssetsWithService
                        {
                            nAssetUID       = view.nAssetUID,
                            cInterval       = view.cInterval,
                            cIntervalUOM    = view.cIntervalUOM,
                            tMaintDate      = view.tMaintDate,
                            tNextMaintDate  = view.tNextMaintDate,
                            cServiceName    = view.cServiceName,
                            cServiceType    = view.cServiceType
                        }).ToList();

                if (services == null)
                    return null;

                // A service without a maintenance date sorts as if it had the 1950 placeholder
                // date. Any dated service therefore comes first, and the most recent tMaintDate
                // wins.
                services = services.OrderByDescending(model => model.tMaintDate == null ? DateTime.Parse("1/1/1950") : model.tMaintDate.GetValueOrDefault()).ToList();

                // Null when the asset has no active calibration service.
                return services.FirstOrDefault();                
            }
            
        }


        /// <summary>
        /// When disposing an asset, we need to combine workorders. We are not deleting the workorders. We are archiving known info.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static decimal CombineWorkOrders(decimal[] id)
        {
            // An empty array creates nothing and returns 0 in place of a work order UID.
            if (id.Length == 0)
                return 0;

            // create a new combined work order
            CallSheet master                    = CallSheet.Retrieve(id[0]);
            // Work order numbering reads the length, prefix and suffix from system defaults, the
            // same way barcode numbering does.
            string cWOLength                    = SystemDefault.GetValue("Work Order - Length", "10");
            string cWOPrefix                    = SystemDefault.GetValue("Work Order - Prefix", "");
            string cWOSuffix                    = SystemDefault.GetValue("Work Order - Suffix", "");
            int nWOLength                       = 10;
            
            // get wo length
            int.TryParse(cWOLength, out nWOLength);        
            // Appending C to the suffix gives combined work orders numbers that differ from
            // ordinary ones while drawing on the same CALLSHEETCOUNTER.
            cWOSuffix += "C";
            // nWOLength is whatever TryParse produced: the parsed setting, or 0 when the setting
            // is not an integer.
            string cWONumber                    = Helpers.Helper.GenerateCountNumber(cWOPrefix, cWOSuffix, "CALLSHEETCOUNTER", nWOLength);
            // The combined work order gets the same new number as both its work order number and
            // its certification number.
            master.cCallSheetNumber             = cWONumber;
            master.cCertificationNumber         = cWONumber;

            // The first work order, as retrieved, supplies every other value of the combined one.
            // The UID that Insert returns becomes the parent key for every row handed to Insert
            // below.
            decimal nMasterCallSheetUID         = master.Insert();

            // Keyed by asset UID. Each asset keeps only one standard link in the combined work
            // order, the first one met, even when several merged work orders link the same asset.
            Dictionary<decimal, decimal> lineVersionMap = new Dictionary<decimal, decimal>();
            
            // audit entry
            StringBuilder builder = new StringBuilder();
            // The audit note is built from localized text; the lines listing each merged work
            // order are appended in the loop below.
            builder.Append( L.__("COMBINED_WORK_ORDER_COMPRISING_TEXT") +System.Environment.NewLine+System.Environment.NewLine);

            // get master workorder
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // retrieve logs
                var logs = CallSheetLog.GetList(false, db).Where(w => w.nCallSheetUID == id[0]).ToList();
                
                // Only the first work order's logs are carried over. Each is handed to Insert with
                // its work order key pointed at the combined work order.
                foreach (var oldLog in logs)
                {
                    oldLog.nCallSheetUID = nMasterCallSheetUID;
                    oldLog.Insert(db);
                }
                

                // retrieve ex object
                var ex = CallSheetEx.Retrieve(id[0]);
                // The extension record is likewise taken only from the first work order, and only
                // if it exists.
                if (ex != null)
                {
                    ex.nCallSheetUID = nMasterCallSheetUID;
                    ex.Insert(db);
                }
                
                // Every listed work order is merged, the first one included, and in array order.
                // That order decides which standard link wins for a shared asset.
                for (int i = 0; i < id.Length; i++)
                {
                    // retrieve callsheet object with these crazy properties
                    CallSheet callSheet                 = CallSheet.Retrieve(id[i], db);

                    // start a builder string ( we're going to show the user some crap )
                    if (i == 0)
                        builder.Append(string.Format(L.__("MASTER_WORK_ORDER_NUMBER_TEXT"), callSheet.cCallSheetNumber) + System.Environment.NewLine);
                    else
                        builder.Append(string.Format(L.__("WORK_ORDER_NUMBER_TEXT"), callSheet.cCallSheetNumber) + System.Environment.NewLine);

                    // create a list to define the standard links
                    List<CallSheetStandardLink> standardLinks = CallSheetStandardLink.GetList(false, db).Where(w => w.nCallSheetUID == id[i]).ToList();

                    // update the standard links with new id
                    foreach (var sl in standardLinks)
                    {
                        // Links that have no asset are not carried into the combined work order.
                        if (sl.nAssetUID == null)
                            continue;

                        // we're having an issue where there's a weird duplicate asset in the system
                        // we need to add these things
                        if (lineVersionMap.ContainsKey(sl.nAssetUID.Value))
                            continue;

                        // The asset is recorded before the link is re-inserted, so later work
                        // orders that link the same asset skip it.
                        lineVersionMap.Add(sl.nAssetUID.Value, sl.nCallSheetStandardLinkUID);

                        // The link now points at the combined work order before it goes to Insert
                        // with the shared context.
                        sl.nCallSheetUID            = nMasterCallSheetUID;
                        sl.Insert(db);
                    }
                    
                    // retrieve callsheet results
                    var results                         = CallSheetResult.GetList(false, db).Where(w => w.nCallSheetUID == id[i]).ToList();
                    // Each result is handed to Insert under the combined work order, and its
                    // children follow under the new UID that Insert returns.
                    foreach (var result in results)
                    {                        
                        // retrieve points associated with callsheet results
                        var points                      = Point.GetList(false, db).Where(w => w.nCallSheetResultUID == result.nCallSheetResultUID).ToList();

                        // retrieve callsheet results ex
                        var result_ex                   = CallSheetResultEx.GetList(false, db).Where(w => w.nCallSheetResultUID == result.nCallSheetResultUID).ToList();

                        // change the callsheet
                        result.nCallSheetUID            = nMasterCallSheetUID;
                        // nResultUID is the parent key given to this result's extension rows and
                        // points.
                        decimal nResultUID              = result.Insert(db);

                        // update callsheet result ex
                        foreach (var ex1 in result_ex)
                        {
                            // Extension rows fetched by the old result UID are repointed to the
                            // new one.
                            ex1.nCallSheetResultUID      = nResultUID;
                            ex1.Insert(db);
                        }
                        
                        // retrieve points associated with callsheet results
                        foreach (var point in points)
                        {
                            // retrieve everything under the sun
                            var pointAmbients           = PointAmbient.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            // All eight child lists are loaded by the point's current UID before
                            // point.Insert, which returns the UID they are given afterwards.
                            var pointLogical            = PointExLogical.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointNumeric            = PointExNumeric.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointString             = PointExString.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointReading            = PointReading.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointStat               = PointStatistic.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointTolerances         = PointTolerance.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointUncertainty        = PointUncertainty.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();
                            var pointStandard           = PointStandard.GetList(false, db).Where(w => w.nPointUID == point.nPointUID).ToList();

                            // change callsheet result to this callsheet
                            point.nCallSheetResultUID   = nResultUID;
                            // pointUID is the parent key for every child list of this point,
                            // including the standards handled last.
                            decimal pointUID            = point.Insert(db);

                            // The eight loops that follow are alike: each child row is pointed at
                            // the new point UID and handed to Insert with the shared context.
                            foreach (var x in pointAmbients)
                            {
                                x.nPointUID             = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointLogical)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointNumeric)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointString)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointReading)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointStat)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            // Tolerances follow the same pattern as the other point children.
                            foreach (var x in pointTolerances)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            foreach (var x in pointUncertainty)
                            {
                                x.nPointUID = pointUID;
                                x.Insert(db);
                            }

                            // update each standard
                            foreach (var pointStan in pointStandard)
                            {
                                // Readings are read by the point standard's current UID before its
                                // Insert. They are then pointed at the UID that Insert returns.
                                var pointStandardReading    = PointStandardReading.GetList(false, db).Where(w => w.nPointStandardUID == pointStan.nPointStandardUID).ToList();
                                pointStan.nPointUID         = pointUID;
                                decimal nPointStandardUID   = pointStan.Insert(db);

                                foreach (var a in pointStandardReading)
                                {
                                    a.nPointStandardUID     = nPointStandardUID;
                                    a.Insert(db);
                                }
                            }
                        }
                        
                    }
                }
            }

            // add a work order log to the history of the master
            CallSheetLog log = new CallSheetLog
                {
                    nCallSheetUID       = nMasterCallSheetUID,
                    mLogNote            = builder.ToString(),
                    tDate               = DateTime.Now,
                    cStatus             = "Combined",   // this is a status id, should never translate
                    cLocation           = "N/A",        // this is an ex value, should never translate
                    nUserUID            = NorbetraUser.CurrentUser.nUserUID,
                    cType               = "Event"       // should never translate
                };

            // Uses its own context after the shared one has been disposed. The note is stored
            // under the combined work order with the current user and the Combined status.
            log.Insert();

            // Callers get the combined work order's UID; nothing here changes the source work
            // orders themselves.
            return nMasterCallSheetUID;
        }

        /// <summary>
        /// retrieves the count of how many standards are in the system
        /// </summary>
        /// <returns></returns>
        public int GetStandardCount()
        {
            // Counts every asset, not this instance alone. GetList leaves out inactive and deleted
            // assets by default and returns a materialized list, so Count runs in memory.
            return GetList(asset => asset.lStandard != 0).Count();
        }

        /// <summary>
        /// Allow override of base validate
        /// </summary>
        /// <param name="state"></param>
        /// <param name="formData"></param>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // first call common code
            base.Validate(state, null);

            // key each one of these so that we aren't overly duplicated
            if (nAssetUID <= 0 && state.ContainsKey("cBarcode"))
            {
                // For new assets the barcode as posted in the form is checked. The check covers
                // every row, inactive and deleted assets included.
                string barcode = state["cBarcode"].Value.AttemptedValue;
                var assets = db.Assets.Where(asset => asset.cBarcode == barcode);
                if (assets.Select(asset => asset.nAssetUID).Any())
                    state.AddModelError("cBarcode",
                        string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cBarcode));
            }

            // Applies to new and existing assets alike. It excludes this asset's own UID and
            // counts only active, non-deleted rows.
            if (IsDuplicateField(db, nAssetUID, "cBarcode", cBarcode))
                state.AddModelError("cBarcode",
                    string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cBarcode));

            // The ID check runs only when the setting reads validate in any letter case. It is
            // scoped to this asset's facility, so the same ID may repeat across facilities.
            if (SystemDefault.GetValue("Assets - Validate ID Number", "").ToLowerInvariant() == "validate" &&
                IsDuplicateField(db, nAssetUID, nFacilityUID, "cID", cID))
                state.AddModelError("cID", 
                    string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cID));

            // Serial numbers follow the same opt-in, per-facility rule as IDs.
            if (SystemDefault.GetValue("Assets - Validate Serial Number", "").ToLowerInvariant() == "validate" &&
                IsDuplicateField(db, nAssetUID, nFacilityUID, "cSerialNumber", cSerialNumber))
                state.AddModelError("cSerialNumber", 
                    string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cSerialNumber));

            // Validate also changes the model: a missing or non-positive maintenance facility is
            // replaced with the current user's active facility before the save.
            if ((nMaintenanceFacUID ?? 0) <= 0)
                nMaintenanceFacUID = NorbetraUser.CurrentUser.ActiveFacility;

        }

        /// <summary>
        /// IExamine whether any other asset already has the same specified value in the specified field.
        /// </summary>
        /// <param name="assetUID">The UID of the asset we don't want to match; use zero to check a new asset.</param>
        /// <param name="fieldName">Field name. Note that dynamic LINQ, which doesn't play by normal rules, is being used.
        /// Don't allow external clients to choose this value!</param>
        /// <param name="fieldValue">The field value to compare.</param>
        /// <returns></returns>
        private static bool IsDuplicateField(NorbetraWebDataContext db, decimal assetUID, string fieldName, string fieldValue)
        {
            // For fieldName cBarcode this yields the dynamic LINQ filter cBarcode = @0, and the
            // value is passed in as the @0 parameter.
            string searchQuery = string.Format("{0} = @0", fieldName);

            // A null value is compared as an empty string, so a new asset with no barcode clashes
            // with any active asset whose barcode is empty.
            return db.Assets.Where(searchQuery, fieldValue ?? string.Empty).Any(a => a.nAssetUID != assetUID && a.lActive != 0 && a.lDeleted == 0);
        }

        /// <summary>
        /// Examine whether any other asset already has the same specified value in the specified field.
        /// This overload also takes a facility so that the IDs and Serial Numbers are checked by Facility.
        /// </summary>
        /// <param name="assetUID">The UID of the asset we don't want to match; use zero to check a new asset.</param>
        /// <param name="facilityUID">The Facility that the field is supposed to be unique within.</param>
        /// <param name="fieldName">Field name. Note that dynamic LINQ, which doesn't play by normal rules, is being used.
        /// Don't allow external clients to choose this value!</param>
        /// <param name="fieldValue">The field value to compare.</param>
        /// <returns></returns>
        private static bool IsDuplicateField(NorbetraWebDataContext db, decimal assetUID, decimal facilityUID, string fieldName, string fieldValue)
        {
            // Empty or null values never count as duplicates here, so blank IDs or serial numbers
            // can repeat freely.
            if (String.IsNullOrEmpty(fieldValue))
                return false;

            // Same field-name filter as the overload above, but also restricted to one facility.
            string searchQuery = String.Format("{0} = @0", fieldName);

            // Matches only active, non-deleted assets in the given facility other than the asset
            // being checked.
            return db.Assets.Where(searchQuery, fieldValue)
                .Any(a => (a.nAssetUID != assetUID 
                        && a.nFacilityUID == facilityUID
                        && a.lActive != 0)
                        && a.lDeleted == 0);
        }

        /// <summary>
        /// Carries DataAnnotations for Asset through the MetadataType link, requiring a barcode, a
        /// facility and a type.
        /// </summary>
        public class AssetMetadata
        {
            [Required]
            public string cBarcode { get; set; }

            [Required]
            public decimal nFacilityUID { get; set; }

            [Required]
            public decimal nTypeUID { get; set; }
        }

        /// <summary>
        /// Registers AssetMetadata with TypeDescriptor so that code reading attributes through
        /// TypeDescriptor sees its Required rules on Asset.
        /// </summary>
        static Asset()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Asset)),
                typeof (Asset));
        }

        /// <summary>
        /// Starts with UID -1, so Validate treats the object as new and duplicate checks exclude no
        /// real row until Insert sets the key.
        /// </summary>
        public Asset()
        {
            nAssetUID = -1;
        }

        #region Access Methods

        /// <summary>
        /// The base class uses this name for table-level operations. The ignore attributes keep it
        /// out of JSON and JavaScriptSerializer output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get
            {
                return "Assets";
            }
        }

        /// <summary>
        /// Name of the key column as the base class sees it. It matches the DataServiceKey on the
        /// class.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nAssetUID";
            }
        }

        /// <summary>
        /// The base class reads the key through this property without knowing the column name.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nAssetUID;
            }
        }

        /// <summary>
        /// Generates a new unique ID for use in creation of a new Asset
        /// </summary>
        /// <returns></returns>
        public static decimal GetNewUID()
        {
            // Convenience overload that owns and disposes its own context.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string id = "";
            // The procedure returns the next UID as a string through the ref argument.
            db.spl_NextUID("Assets", "", false, ref id);
            // Decimal.Parse throws if the procedure leaves the string empty or non-numeric.
            return Decimal.Parse(id);
        }

        /// <summary>
        /// Opens and disposes a context for a single lookup.
        /// </summary>
        public static Asset Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }
        internal static Asset Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Null when the procedure returns no row. The parent-walking helpers rely on this to
            // stop.
            return db.spl_Assets_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The rows are materialized before the context is disposed, so the returned queryable
        /// works in memory.
        /// </summary>
        public static IQueryable<Asset> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }
        internal static IQueryable<Asset> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive becomes the integer flag the procedure takes: 1 to include inactive
            // rows, 0 to leave them out.
            return db.spl_Assets_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Convenience overload; the predicate runs as SQL in a context that lives only for this
        /// call.
        /// </summary>
        public static IEnumerable<Asset> GetList(Expression<Func<Asset, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }
        internal static IEnumerable<Asset> GetList(Expression<Func<Asset, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive, every matching row is returned, deleted ones included.
            if (includeInactive)
            {
                var matches = from ob in db.Assets.Where(predicate) select ob;
                return matches.ToList();
            }
            else
            {
                // The default adds the active and not-deleted filter on top of the caller's
                // predicate.
                var matches = from ob in db.Assets.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return matches.ToList();
            }
        }


        /// <summary>
        /// Stamps the add control fields first, because the procedure receives the add facility and
        /// user.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // Receives the new key through the ref argument. .Value throws if the procedure leaves
            // it null.
            System.Nullable<decimal> _nAssetUID = 0;

            db.spl_Assets_INSERT(nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, 
                                 nCategoryUID, nSubCategoryUID,nInventoryByUID, nParentUID,nMaintenanceFacUID,
                                 nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber,
                                 cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass,
                                 cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM,
                                 cWeight, cDimension, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate,
                                 tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo,
                                 mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance,
                                 nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lActive, lDeleted,
                                 lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref _nAssetUID);


            // The new key is written back to this instance so that later calls such as Update
            // target the stored row.
            this.nAssetUID = _nAssetUID.Value;

            return _nAssetUID.Value;
        }
        /// <summary>
        /// Stamps the update control fields before they are passed to the update procedure.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Assets_UPDATE(nAssetUID, nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID,
                                 nSubCategoryUID,nInventoryByUID, nParentUID,nMaintenanceFacUID, nAssignedFacUID,
                                 nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber,
                                 cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily,
                                 cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension,
                                 nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate,
                                 tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy,
                                 mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, 
                                 nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lActive,
                                 lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Always reports true; a failure in the procedure surfaces only as an exception.
            return true;
        }
        /// <summary>
        /// Passes the update stamps along with the key so the procedure knows who removed the row.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            System.Nullable<byte> nRecordsAffected = 0;

            db.spl_Assets_DELETE(nAssetUID, nUpdateUserUID, nUpdateFacilityUID, ref nRecordsAffected);

            // The number of records the procedure reports as affected, narrowed to a byte.
            return nRecordsAffected.Value;
        }

        #endregion
        

        /// <summary>
        /// Primary key. UpdateCheck.Never leaves it out of optimistic concurrency checks. The
        /// setter raises its change events only when the value actually changes, the same pattern
        /// as every column property below.
        /// </summary>
        [Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// Owning facility. It is required, and it is the scope for the optional ID and serial
        /// number uniqueness checks.
        /// </summary>
        [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if ((this._nFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityUID = value;
                    this.SendPropertyChanged("nFacilityUID");
                }
            }
        }

        /// <summary>
        /// Departments are rows of the Facilities table, as the ForeignKey attribute and the
        /// Department association show.
        /// </summary>
        [Column(Storage = "_nDepartmentUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nDepartmentUID
        {
            get
            {
                return this._nDepartmentUID;
            }
            set
            {
                if ((this._nDepartmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nDepartmentUID = value;
                    this.SendPropertyChanged("nDepartmentUID");
                }
            }
        }

        /// <summary>
        /// Required asset type, linked to the Types table.
        /// </summary>
        [Column(Storage = "_nTypeUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("Type", "Types", "nTypeUID")]
        public decimal nTypeUID
        {
            get
            {
                return this._nTypeUID;
            }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Manufacturers are also stored as Facilities rows.
        /// </summary>
        [Column(Storage = "_nManufacturerUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nManufacturerUID
        {
            get
            {
                return this._nManufacturerUID;
            }
            set
            {
                if ((this._nManufacturerUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManufacturerUID = value;
                    this.SendPropertyChanged("nManufacturerUID");
                }
            }
        }

        /// <summary>
        /// Category and subcategory are independent nullable links; this class does not check that
        /// they belong together.
        /// </summary>
        [Column(Storage = "_nCategoryUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Category", "Category", "nCategoryUID")]
        public System.Nullable<decimal> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if ((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        [Column(Storage = "_nSubCategoryUID", DbType = "Decimal(18,0)")]
        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        public System.Nullable<decimal> nSubCategoryUID
        {
            get
            {
                return this._nSubCategoryUID;
            }
            set
            {
                if ((this._nSubCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                }
            }
        }

        /// <summary>
        /// User who took the inventory, linked through nUserUID in Users.
        /// </summary>
        [Column(Storage = "_nInventoryByUID", DbType = "Decimal(18,0)")]
        [ForeignKey("User", "Users", "nUserUID")]
        public System.Nullable<decimal> nInventoryByUID
        {
            get
            {
                return this._nInventoryByUID;
            }
            set
            {
                if ((this._nInventoryByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInventoryByUID = value;
                    this.SendPropertyChanged("nInventoryByUID");
                }
            }
        }

        /// <summary>
        /// Self-reference to the parent asset; nothing in the setter itself checks for loops.
        /// </summary>
        [Column(Storage = "_nParentUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        public System.Nullable<decimal> nParentUID
        {
            get
            {
                return this._nParentUID;
            }
            set
            {
                if ((this._nParentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nParentUID = value;
                    this.SendPropertyChanged("nParentUID");
                }
            }
        }

        /// <summary>
        /// Defaulted by Validate to the user's active facility when it is missing or not positive.
        /// </summary>
        [Column(Storage = "_nMaintenanceFacUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nMaintenanceFacUID
        {
            get
            {
                return this._nMaintenanceFacUID;
            }
            set
            {
                if ((this._nMaintenanceFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nMaintenanceFacUID = value;
                    this.SendPropertyChanged("nMaintenanceFacUID");
                }
            }
        }

        [Column(Storage = "_nAssignedFacUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nAssignedFacUID
        {
            get
            {
                return this._nAssignedFacUID;
            }
            set
            {
                if ((this._nAssignedFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssignedFacUID = value;
                    this.SendPropertyChanged("nAssignedFacUID");
                }
            }
        }

        [Column(Storage = "_nAuthorizedFacUID", DbType = "Decimal(18,0)")]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nAuthorizedFacUID
        {
            get
            {
                return this._nAuthorizedFacUID;
            }
            set
            {
                if ((this._nAuthorizedFacUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAuthorizedFacUID = value;
                    this.SendPropertyChanged("nAuthorizedFacUID");
                }
            }
        }

        /// <summary>
        /// Barcode of up to 100 characters, issued by GetNextBarcode and checked for duplicates in
        /// Validate.
        /// </summary>
        [Column(Storage = "_cBarcode", DbType = "NVarChar(100)")]
        [StringLength(100)]
        public string cBarcode
        {
            get
            {
                return this._cBarcode;
            }
            set
            {
                if ((this._cBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._cBarcode = value;
                    this.SendPropertyChanged("cBarcode");
                }
            }
        }

        /// <summary>
        /// Checked for duplicates per facility only when the Assets - Validate ID Number setting
        /// asks for it.
        /// </summary>
        [Column(Storage = "_cID", DbType = "NVarChar(100)")]
        [StringLength(100)]
        public string cID
        {
            get
            {
                return this._cID;
            }
            set
            {
                if ((this._cID != value))
                {
                    this.SendPropertyChanging();
                    this._cID = value;
                    this.SendPropertyChanged("cID");
                }
            }
        }

        /// <summary>
        /// Serial number of up to 50 characters, checked per facility under its own setting.
        /// </summary>
        [Column(Storage = "_cSerialNumber", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cSerialNumber
        {
            get
            {
                return this._cSerialNumber;
            }
            set
            {
                if ((this._cSerialNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cSerialNumber = value;
                    this.SendPropertyChanged("cSerialNumber");
                }
            }
        }

        [Column(Storage = "_cModelNumber", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cModelNumber
        {
            get
            {
                return this._cModelNumber;
            }
            set
            {
                if ((this._cModelNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cModelNumber = value;
                    this.SendPropertyChanged("cModelNumber");
                }
            }
        }

        [Column(Storage = "_cPartNumber", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cPartNumber
        {
            get
            {
                return this._cPartNumber;
            }
            set
            {
                if ((this._cPartNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cPartNumber = value;
                    this.SendPropertyChanged("cPartNumber");
                }
            }
        }

        [Column(Storage = "_cStockNumber", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cStockNumber
        {
            get
            {
                return this._cStockNumber;
            }
            set
            {
                if ((this._cStockNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cStockNumber = value;
                    this.SendPropertyChanged("cStockNumber");
                }
            }
        }

        [Column(Storage = "_cStatus", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cStatus
        {
            get
            {
                return this._cStatus;
            }
            set
            {
                if ((this._cStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cStatus = value;
                    this.SendPropertyChanged("cStatus");
                }
            }
        }

        [Column(Storage = "_cDisposition", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cDisposition
        {
            get
            {
                return this._cDisposition;
            }
            set
            {
                if ((this._cDisposition != value))
                {
                    this.SendPropertyChanging();
                    this._cDisposition = value;
                    this.SendPropertyChanged("cDisposition");
                }
            }
        }

        [Column(Storage = "_cAssignedGroup", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cAssignedGroup
        {
            get
            {
                return this._cAssignedGroup;
            }
            set
            {
                if ((this._cAssignedGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cAssignedGroup = value;
                    this.SendPropertyChanged("cAssignedGroup");
                }
            }
        }

        [Column(Storage = "_cClass", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cClass
        {
            get
            {
                return this._cClass;
            }
            set
            {
                if ((this._cClass != value))
                {
                    this.SendPropertyChanging();
                    this._cClass = value;
                    this.SendPropertyChanged("cClass");
                }
            }
        }

        [Column(Storage = "_cGroup", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cGroup
        {
            get
            {
                return this._cGroup;
            }
            set
            {
                if ((this._cGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cGroup = value;
                    this.SendPropertyChanged("cGroup");
                }
            }
        }

        [Column(Storage = "_cFamily", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cFamily
        {
            get
            {
                return this._cFamily;
            }
            set
            {
                if ((this._cFamily != value))
                {
                    this.SendPropertyChanging();
                    this._cFamily = value;
                    this.SendPropertyChanged("cFamily");
                }
            }
        }

        [Column(Storage = "_cStandardType", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cStandardType
        {
            get
            {
                return this._cStandardType;
            }
            set
            {
                if ((this._cStandardType != value))
                {
                    this.SendPropertyChanging();
                    this._cStandardType = value;
                    this.SendPropertyChanged("cStandardType");
                }
            }
        }

        [Column(Storage = "_cDescription", DbType = "NVarChar(100)")]
        [StringLength(100)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        [Column(Storage = "_cPhysicalLocation", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cPhysicalLocation
        {
            get
            {
                return this._cPhysicalLocation;
            }
            set
            {
                if ((this._cPhysicalLocation != value))
                {
                    this.SendPropertyChanging();
                    this._cPhysicalLocation = value;
                    this.SendPropertyChanged("cPhysicalLocation");
                }
            }
        }

        [Column(Storage = "_cWeightUOM", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cWeightUOM
        {
            get
            {
                return this._cWeightUOM;
            }
            set
            {
                if ((this._cWeightUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cWeightUOM = value;
                    this.SendPropertyChanged("cWeightUOM");
                }
            }
        }

        [Column(Storage = "_cWeight", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cWeight
        {
            get
            {
                return this._cWeight;
            }
            set
            {
                if ((this._cWeight != value))
                {
                    this.SendPropertyChanging();
                    this._cWeight = value;
                    this.SendPropertyChanged("cWeight");
                }
            }
        }

        [Column(Storage = "_cDimension", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cDimension
        {
            get
            {
                return this._cDimension;
            }
            set
            {
                if ((this._cDimension != value))
                {
                    this.SendPropertyChanging();
                    this._cDimension = value;
                    this.SendPropertyChanged("cDimension");
                }
            }
        }

        /// <summary>
        /// Costs carry two decimal places in the database.
        /// </summary>
        [Column(Storage = "_nReplacementCost", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> nReplacementCost
        {
            get
            {
                return this._nReplacementCost;
            }
            set
            {
                if ((this._nReplacementCost != value))
                {
                    this.SendPropertyChanging();
                    this._nReplacementCost = value;
                    this.SendPropertyChanged("nReplacementCost");
                }
            }
        }

        [Column(Storage = "_nItemCost", DbType = "Decimal(18,2)")]
        public System.Nullable<decimal> nItemCost
        {
            get
            {
                return this._nItemCost;
            }
            set
            {
                if ((this._nItemCost != value))
                {
                    this.SendPropertyChanging();
                    this._nItemCost = value;
                    this.SendPropertyChanged("nItemCost");
                }
            }
        }

        /// <summary>
        /// The date columns are all nullable and are passed straight through to the procedures.
        /// </summary>
        [Column(Storage = "_tInventoryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tInventoryDate
        {
            get
            {
                return this._tInventoryDate;
            }
            set
            {
                if ((this._tInventoryDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInventoryDate = value;
                    this.SendPropertyChanged("tInventoryDate");
                }
            }
        }

        [Column(Storage = "_tInServiceDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tInServiceDate
        {
            get
            {
                return this._tInServiceDate;
            }
            set
            {
                if ((this._tInServiceDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInServiceDate = value;
                    this.SendPropertyChanged("tInServiceDate");
                }
            }
        }

        [Column(Storage = "_tStatusDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tStatusDate
        {
            get
            {
                return this._tStatusDate;
            }
            set
            {
                if ((this._tStatusDate != value))
                {
                    this.SendPropertyChanging();
                    this._tStatusDate = value;
                    this.SendPropertyChanged("tStatusDate");
                }
            }
        }

        [Column(Storage = "_tPurchaseDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tPurchaseDate
        {
            get
            {
                return this._tPurchaseDate;
            }
            set
            {
                if ((this._tPurchaseDate != value))
                {
                    this.SendPropertyChanging();
                    this._tPurchaseDate = value;
                    this.SendPropertyChanged("tPurchaseDate");
                }
            }
        }

        [Column(Storage = "_tAssignedGroupDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tAssignedGroupDate
        {
            get
            {
                return this._tAssignedGroupDate;
            }
            set
            {
                if ((this._tAssignedGroupDate != value))
                {
                    this.SendPropertyChanging();
                    this._tAssignedGroupDate = value;
                    this.SendPropertyChanged("tAssignedGroupDate");
                }
            }
        }

        [Column(Storage = "_tWarrantyDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tWarrantyDate
        {
            get
            {
                return this._tWarrantyDate;
            }
            set
            {
                if ((this._tWarrantyDate != value))
                {
                    this.SendPropertyChanging();
                    this._tWarrantyDate = value;
                    this.SendPropertyChanged("tWarrantyDate");
                }
            }
        }

        /// <summary>
        /// The m-prefixed fields are unbounded NVarChar(MAX) text, so they carry no StringLength
        /// rule.
        /// </summary>
        [Column(Storage = "_mWarrantyInfo", DbType = "NVarChar(MAX)")]
        public string mWarrantyInfo
        {
            get
            {
                return this._mWarrantyInfo;
            }
            set
            {
                if ((this._mWarrantyInfo != value))
                {
                    this.SendPropertyChanging();
                    this._mWarrantyInfo = value;
                    this.SendPropertyChanged("mWarrantyInfo");
                }
            }
        }

        [Column(Storage = "_mAccuracy", DbType = "NVarChar(MAX)")]
        public string mAccuracy
        {
            get
            {
                return this._mAccuracy;
            }
            set
            {
                if ((this._mAccuracy != value))
                {
                    this.SendPropertyChanging();
                    this._mAccuracy = value;
                    this.SendPropertyChanged("mAccuracy");
                }
            }
        }

        [Column(Storage = "_mUncertaintyNotes", DbType = "NVarChar(MAX)")]
        public string mUncertaintyNotes
        {
            get
            {
                return this._mUncertaintyNotes;
            }
            set
            {
                if ((this._mUncertaintyNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mUncertaintyNotes = value;
                    this.SendPropertyChanged("mUncertaintyNotes");
                }
            }
        }

        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)")]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Non-zero marks the asset as a standard; GetStandardCount counts these.
        /// </summary>
        [Column(Storage = "_lStandard", DbType = "Int")]
        public System.Nullable<int> lStandard
        {
            get
            {
                return this._lStandard;
            }
            set
            {
                if ((this._lStandard != value))
                {
                    this.SendPropertyChanging();
                    this._lStandard = value;
                    this.SendPropertyChanged("lStandard");
                }
            }
        }

        [Column(Storage = "_lRecallMaintenanceType", DbType = "Int")]
        public System.Nullable<int> lRecallMaintenanceType
        {
            get
            {
                return this._lRecallMaintenanceType;
            }
            set
            {
                if ((this._lRecallMaintenanceType != value))
                {
                    this.SendPropertyChanging();
                    this._lRecallMaintenanceType = value;
                    this.SendPropertyChanged("lRecallMaintenanceType");
                }
            }
        }

        [Column(Storage = "_lInAbeyance", DbType = "Int")]
        public System.Nullable<int> lInAbeyance
        {
            get
            {
                return this._lInAbeyance;
            }
            set
            {
                if ((this._lInAbeyance != value))
                {
                    this.SendPropertyChanging();
                    this._lInAbeyance = value;
                    this.SendPropertyChanged("lInAbeyance");
                }
            }
        }

        [Column(Storage = "_nAbeyanceInterval", DbType = "Int")]
        public System.Nullable<int> nAbeyanceInterval
        {
            get
            {
                return this._nAbeyanceInterval;
            }
            set
            {
                if ((this._nAbeyanceInterval != value))
                {
                    this.SendPropertyChanging();
                    this._nAbeyanceInterval = value;
                    this.SendPropertyChanged("nAbeyanceInterval");
                }
            }
        }

        [Column(Storage = "_nUseCount", DbType = "Int")]
        public System.Nullable<int> nUseCount
        {
            get
            {
                return this._nUseCount;
            }
            set
            {
                if ((this._nUseCount != value))
                {
                    this.SendPropertyChanging();
                    this._nUseCount = value;
                    this.SendPropertyChanged("nUseCount");
                }
            }
        }

        [Column(Storage = "_nQuantity", DbType = "Int")]
        public System.Nullable<int> nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if ((this._nQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    this.SendPropertyChanged("nQuantity");
                }
            }
        }

        [Column(Storage = "_lOnSite", DbType = "Int")]
        public System.Nullable<int> lOnSite
        {
            get
            {
                return this._lOnSite;
            }
            set
            {
                if ((this._lOnSite != value))
                {
                    this.SendPropertyChanging();
                    this._lOnSite = value;
                    this.SendPropertyChanged("lOnSite");
                }
            }
        }

        [Column(Storage = "_lNonTracked", DbType = "Int")]
        public System.Nullable<int> lNonTracked
        {
            get
            {
                return this._lNonTracked;
            }
            set
            {
                if ((this._lNonTracked != value))
                {
                    this.SendPropertyChanging();
                    this._lNonTracked = value;
                    this.SendPropertyChanged("lNonTracked");
                }
            }
        }

        /// <summary>
        /// Override of the base flag. Queries in this class treat any non-zero value as active.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if ((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag. Rows count as not deleted only when it is exactly 0.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted
        {
            get
            {
                return this._lDeleted;
            }
            set
            {
                if ((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        /// <summary>
        /// Required approval flag, passed to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved
        {
            get
            {
                return this._lApproved;
            }
            set
            {
                if ((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if ((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Add stamps go to spl_Assets_INSERT; tAddTime is not among its arguments.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if ((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if ((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Neither the insert nor the update procedure receives this value.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if ((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if ((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if ((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tUpdateTime
        {
            get
            {
                return this._tUpdateTime;
            }
            set
            {
                if ((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Not passed to any procedure shown in this class.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if ((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// The only nullable control timestamp; no procedure here receives it.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed on both insert and update, so an update can change it.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if ((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Self-association through nParentUID. It is not loaded by the property and is left out of
        /// JSON and script serialization.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Asset_Asset", Storage = "_Parent", ThisKey = "nParentUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public Asset Parent
        {
            get
            {
                return this._Parent;
            }
            set
            {
                this._Parent = value;
            }
        }
        
        /// <summary>
        /// Every Facility-typed association joins on nFacilityUID and differs only in which key
        /// column of this asset it uses.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public Facility Facility
        {
            get
            {
                return this._Facility;
            }
            set
            {
                this._Facility = value;
            }
        }
        
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset1", Storage = "_AssignedFac", ThisKey = "nAssignedFacUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public Facility AssignedFac
        {
            get
            {
                return this._AssignedFac;
            }
            set
            {
                this._AssignedFac = value;
            }
        }
        
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset2", Storage = "_AuthorizedFac", ThisKey = "nAuthorizedFacUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility AuthorizedFac
        {
            get
            {
                return this._AuthorizedFac;
            }
            set
            {
                this._AuthorizedFac = value;
            }
        }
        
        /// <summary>
        /// Department resolves to a Facility row through nDepartmentUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset3", Storage = "_Department", ThisKey = "nDepartmentUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility Department
        {
            get
            {
                return this._Department;
            }
            set
            {
                this._Department = value;
            }
        }
        
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset4", Storage = "_MaintenanceFac", ThisKey = "nMaintenanceFacUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility MaintenanceFac
        {
            get
            {
                return this._MaintenanceFac;
            }
            set
            {
                this._MaintenanceFac = value;
            }
        }
        
        /// <summary>
        /// Manufacturer resolves to a Facility row through nManufacturerUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Facility_Asset5", Storage = "_Manufacturer", ThisKey = "nManufacturerUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility Manufacturer
        {
            get
            {
                return this._Manufacturer;
            }
            set
            {
                this._Manufacturer = value;
            }
        }
        
        /// <summary>
        /// Fully qualified because the name Type would otherwise be ambiguous with System.Type.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Type_Asset", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bravator.Models.Type Type
        {
            get
            {
                return this._Type;
            }
            set
            {
                this._Type = value;
            }
        }
        
        /// <summary>
        /// Joins nInventoryByUID to the users' nUserUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "User_Asset", Storage = "_InventoryBy", ThisKey = "nInventoryByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public User InventoryBy
        {
            get
            {
                return this._InventoryBy;
            }
            set
            {
                this._InventoryBy = value;
            }
        }
        
        [System.Data.Linq.Mapping.Association(Name = "Category_Asset", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Category Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }
        
        /// <summary>
        /// Hidden from editors and serializers like the other associations; the getter returns
        /// whatever was stored.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "SubCategory_Asset", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SubCategory SubCategory
        {
            get
            {
                return this._SubCategory;
            }
            set
            {
                this._SubCategory = value;
            }
        }
    }
}
