/*
 * Keeps a per-user receiving batch in ASP.NET session state: the assets being received, a draft
 * call sheet for each, and extended call sheet data for each, all keyed by asset UID. AddAsset
 * stores an asset and builds its draft through CreateCallSheet, which pulls asset, type and notes
 * data from the database via RefreshCallsheetData. Callers may then replace drafts with
 * UpdateCallSheet and UpdateCallSheetExtendedData. ProcessCallsheets fills gaps in submitted call
 * sheets from fresh drafts, applies interval and procedure defaults chosen by system settings, and
 * inserts each call sheet with its extended data and a log row. Creating a Receiving resets the
 * three session dictionaries, Release empties them, and all members need HttpContext.Current with
 * session state enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Reflection;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// Links the empty Receiving_Metadata class for data annotations, so it adds no validation
    /// rules.
    /// </summary>
    [MetadataType(typeof(Receiving_Metadata))]
    public class Receiving
    {
        /// <summary>
        /// Instance-level call sheet, set to a new empty CallSheet by the constructor; the static
        /// members below do not use it.
        /// </summary>
        public CallSheet CallSheet { get; set; } 
        
        /// <summary>
        /// Asset dictionary keyed by asset UID, kept in session under "Receiving_Assets" so it
        /// lasts across requests of one user. The getter returns the stored dictionary by
        /// reference, so Add and Remove through it change the session copy; when the entry is
        /// absent or of another type it returns a new empty dictionary that is not stored.
        /// </summary>
        static Dictionary<decimal, Asset> _assets
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_Assets"] as Dictionary<decimal, Asset>) ?? new Dictionary<decimal, Asset>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_Assets"] == null)
                    HttpContext.Current.Session.Add("Receiving_Assets", null);
                HttpContext.Current.Session["Receiving_Assets"] = value;
            }
        }

        /// <summary>
        /// Extended call sheet data per asset UID, kept under its own session key with the same
        /// getter and setter rules as _assets.
        /// </summary>
        static Dictionary<decimal, CallSheetEx> _callsheetExs
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_CallsheetExtendedData"] as Dictionary<decimal, CallSheetEx>) ?? new Dictionary<decimal, CallSheetEx>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_CallsheetExtendedData"] == null)
                    HttpContext.Current.Session.Add("Receiving_CallsheetExtendedData", null);
                HttpContext.Current.Session["Receiving_CallsheetExtendedData"] = value;
            }
        }

        /// <summary>
        /// Draft call sheets per asset UID; the session key is "Receiving_WorkOrders", but the
        /// values are CallSheet objects.
        /// </summary>
        static Dictionary<decimal, CallSheet> _callsheets
        {
            get
            {
                return (HttpContext.Current.Session["Receiving_WorkOrders"] as Dictionary<decimal, CallSheet>) ?? new Dictionary<decimal, CallSheet>();
            }
            set
            {
                if (HttpContext.Current.Session["Receiving_WorkOrders"] == null)
                    HttpContext.Current.Session.Add("Receiving_WorkOrders", null);
                HttpContext.Current.Session["Receiving_WorkOrders"] = value;
            }
        }

        static void Serialize()
        {
        }

        static readonly object o = new object();

        /// <summary>
        /// Assets that have been added to the receiving session
        /// </summary>
        public List<Asset> assets { get { List<Asset> ret = new List<Asset>(); foreach (var asset in _assets) { ret.Add(asset.Value); } return ret; } }
        /// <summary>
        /// Callsheets that have been added to the receiving session
        /// </summary>
        public static List<CallSheet> callsheets = new List<CallSheet>();


        /// <summary>
        /// For a UID not yet in the batch, stores the asset and a draft call sheet created without
        /// a call sheet number; CreateCallSheet also adds an empty extended-data entry. A UID
        /// already present is not added a second time.
        /// </summary>
        public static void AddAsset(Asset asset)
        {
            Asset a = GetAsset(asset.nAssetUID);
            if (a != null)
            {
                if (_callsheets[asset.nAssetUID] == null)
                {

                    _callsheets.Add(asset.nAssetUID, CreateCallSheet(asset, false));
                }
            }
            else
            {
                _assets.Add(asset.nAssetUID, asset);
                _callsheets.Add(asset.nAssetUID, CreateCallSheet(asset, false));
            }


        }
        /// <summary>
        /// Removes the draft call sheet, when one exists, and the asset for this UID; the
        /// extended-data entry stays, unlike the static overload. Dictionary.Remove on a missing
        /// key returns false, so an unknown UID changes nothing.
        /// </summary>
        public void RemoveAsset(Asset asset)
        {
            CallSheet cs = GetCallSheet(asset.nAssetUID);
            if (cs != null)
            _callsheets.Remove(asset.nAssetUID);
            
            _assets.Remove(asset.nAssetUID);
            
        }

        /// <summary>
        /// Removes the UID from all three dictionaries, checking each first, so a UID missing from
        /// any of them is skipped without error.
        /// </summary>
        public static void RemoveAsset(decimal nAssetUID)
        {
            if(_callsheets.ContainsKey(nAssetUID))
                _callsheets.Remove(nAssetUID);
            if(_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs.Remove(nAssetUID);
            if(_assets.ContainsKey(nAssetUID))
                _assets.Remove(nAssetUID);
            Serialize();
        }




        /// <summary>
        /// Replaces all three session dictionaries with empty ones, so creating a Receiving
        /// discards any batch already held in this session.
        /// </summary>
        public Receiving()
        {
        
            CallSheet = new CallSheet();
            _assets = new Dictionary<decimal, Asset>();
            _callsheets = new Dictionary<decimal, CallSheet>();
            _callsheetExs = new Dictionary<decimal, CallSheetEx>();


        }
        /// <summary>
        /// Returns null when the UID is not in the batch, which AddAsset uses to tell new assets
        /// from repeats.
        /// </summary>
        public static Asset GetAsset(decimal nAssetUID)
        {
            if (!_assets.ContainsKey(nAssetUID))
                return null;

            return _assets[nAssetUID];
        }

        /// <summary>
        /// Adds an empty CallSheetEx under the UID when none exists, then returns that entry, so
        /// callers can edit extended data before any was saved.
        /// </summary>
        public static CallSheetEx GetCallsheetExtendedData(decimal nAssetUID)
        {
            if (!_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs.Add(nAssetUID, new CallSheetEx());

            return _callsheetExs[nAssetUID];
        }

        public static CallSheet GetCallSheet(decimal nAssetUID)
        {
            if (!_callsheets.ContainsKey(nAssetUID))
                return null;

            return _callsheets[nAssetUID];
        }
        /// <summary>
        /// Copies the asset values into a new list and skips null entries.
        /// </summary>
        public static List<Asset> GetAllAssets()
        {
            List<Asset> r = new List<Asset>();
            foreach (var a in _assets)
            {
                if (a.Value != null)
                    r.Add(a.Value);
            }
            return r;
        }

        /// <summary>
        /// Returns only non-null drafts whose nAssetUID still has an asset in the batch.
        /// </summary>
        public static List<CallSheet> GetAllCallsheets()
        {
            Serialize();

            List<CallSheet> r = new List<CallSheet>();

            foreach (var cs in _callsheets.Values)
            {
                if (cs != null)
                {


                    if (_assets.ContainsKey(cs.nAssetUID))
                        r.Add(cs);

                }
            }


            return r;
        }

        /// <summary>
        /// Inserts or replaces the draft under the call sheet's own nAssetUID; a null argument is
        /// ignored.
        /// </summary>
        public static void UpdateCallSheet(CallSheet callsheet)
        {
            
            if (callsheet == null)
                return;

            if (_callsheets.ContainsKey(callsheet.nAssetUID))
                _callsheets[callsheet.nAssetUID] = callsheet;
            else
                _callsheets.Add(callsheet.nAssetUID, callsheet);
        }

        /// <summary>
        /// Inserts or replaces extended data for the UID; a null argument leaves any existing entry
        /// untouched.
        /// </summary>
        public static void UpdateCallSheetExtendedData(decimal nAssetUID, CallSheetEx extended)
        {

            if (extended == null)
                return;

            if (_callsheetExs.ContainsKey(nAssetUID))
                _callsheetExs[nAssetUID] = extended;
            else
                _callsheetExs.Add(nAssetUID, extended);
        }

        /// <summary>
        /// Returns null for a null asset; otherwise builds a call sheet through
        /// CallSheet.CreateCallSheet, passing createCallSheetNumber through, fills it from the
        /// database, and makes sure an extended-data entry exists for the asset.
        /// </summary>
        public static CallSheet CreateCallSheet(Asset asset, bool createCallSheetNumber = true)
        {
            if (asset == null) return null;

            CallSheet cs = Models.CallSheet.CreateCallSheet(asset.nAssetUID, null, createCallSheetNumber);

            RefreshCallsheetData(cs, asset.nAssetUID);

            if (!_callsheetExs.ContainsKey(asset.nAssetUID))
                _callsheetExs.Add(asset.nAssetUID, new CallSheetEx());

            return cs;
        }

        /// <summary>
        /// Gets the next group number as a string from Helper.GenerateCountNumber; TryParse leaves
        /// 0 when that string is not a valid long.
        /// </summary>
        public static long GenerateGroupGuid()
        {
            string maxNumber = Helper.GenerateCountNumber("1", "", "WORKORDERGROUPID", 10);
            long newGuid = 0;
            Int64.TryParse(maxNumber, out newGuid);
            return newGuid;
        }

        /// <summary>
        /// Overwrites asset UID, facility and type from the stored asset, but takes quantity and
        /// department from the asset only when the call sheet's value is null: a sheet with
        /// nQuantity 3 keeps 3, while null takes the asset's quantity. Nothing changes when the
        /// asset is not found.
        /// </summary>
        public static void RefreshCallsheetData(CallSheet callsheet, decimal nAssetUID)
        {
            using (NorbetraWebDataContext norbetra = new NorbetraWebDataContext())
            {
                var asset = Asset.Retrieve(nAssetUID, norbetra);
                // The type is looked up with the call sheet's type UID before it is replaced by
                // the asset's type, so type-based notes come from the type the sheet had on entry.
                var type = Type.Retrieve(callsheet.nTypeUID, norbetra);

                if (asset != null)
                {
                    callsheet.nAssetUID = (decimal)asset.nAssetUID;
                    callsheet.nFacilityUID = (decimal)asset.nFacilityUID;
                    callsheet.nQuantity = callsheet.nQuantity == null ? asset.nQuantity : (int)callsheet.nQuantity;
                    callsheet.nTypeUID = asset.nTypeUID;
                    callsheet.nDepartmentUID = callsheet.nDepartmentUID == null ? asset.nDepartmentUID : (decimal)callsheet.nDepartmentUID;
                }
                // The "Receiving - Set Notes" setting is compared in lower case; only "asset" or
                // "type" set the notes, and only for call sheet types that
                // ServicesHelper.IsCalibration accepts.
                string s = SystemDefault.GetValue("Receiving - Set Notes", "");


                if (!string.IsNullOrEmpty(s) && ServicesHelper.IsCalibration(callsheet.cCallSheetType, norbetra))
                {
                    switch (s.ToLower())
                    {
                        case "asset":
                            if (asset != null)
                            {
                                callsheet.mAccuracyNotes = asset.mAccuracy;
                                callsheet.mUncertaintyNotes = asset.mUncertaintyNotes;
                            }
                            break;
                        case "type":
                            if (type != null)
                            {
                                callsheet.mAccuracyNotes = type.mAccuracy;
                                callsheet.mUncertaintyNotes = type.mUncertaintyNotes;
                            }
                            break;
                    }

                    
                }
            }
        }

        

        /// <summary>
        /// Static lock shared by all requests in this process, so number generation, insert and
        /// logging in ProcessCallsheets run for one call sheet at a time.
        /// </summary>
        static readonly object locker = new object();

        /// <summary>
        /// Saves submitted call sheets for a receiving group and returns the saved ones, which are
        /// the same objects passed in, changed in place. Null entries and sheets whose asset is not
        /// in the session batch are skipped and left out of the result.
        /// </summary>
        public static List<CallSheet> ProcessCallsheets(List<CallSheet> csheetsToProcess, long nGroupUID)
        {
            List<CallSheet> callsheets = new List<CallSheet>();

            long nGroupGuid = nGroupUID; // this is really not global, the name is bad

            foreach (CallSheet loopcs in csheetsToProcess)
            {

                CallSheet callsheet = null;

                callsheet = loopcs;
                if (callsheet != null && _assets.ContainsKey(loopcs.nAssetUID))
                {
                    callsheet.nRevision = 0;
                    CallSheet newCallsheet = CreateCallSheet(_assets[loopcs.nAssetUID], false);
                    // Fills only null-valued properties from a fresh draft, skipping
                    // nJobNumberUID, so submitted values win: a given cLocation stays, while a
                    // null property takes the draft's value.
                    foreach (PropertyInfo prop in callsheet.GetType().GetProperties())
                    {
                        if (callsheet.GetPropertyValueByName(prop.Name) == null && prop.Name != "nJobNumberUID") // not nullable properties
                            callsheet.SetPropertyByName(prop.Name, newCallsheet.GetPropertyValueByName(prop.Name));
                    }
                    // Run after the copy so facility, type and asset fields are taken from the
                    // current asset record, not from the submitted values.
                    RefreshCallsheetData(callsheet, callsheet.nAssetUID);

                    callsheet.nGroupUID = nGroupGuid;

                    using (NorbetraWebDataContext context = new NorbetraWebDataContext())
                    {
                        // Cleared first, so when the setting is neither "asset" nor "type", or no
                        // row matches, the saved interval is an empty string.
                        callsheet.cIntervalUOM = "";
                        callsheet.cInterval = "";
                        switch (SystemDefault.GetValue("Receiving - Set Interval", "").ToLower())
                        {
                            case "asset":

                                // Takes the interval from the most recent active, non-deleted
                                // service on this asset whose name matches the call sheet type,
                                // newest tMaintDate first.
                                var assetCalSchedule = (from cas in context.vw_AssetsWithServices
                                                        where
                                                            ((cas.nAssetUID == callsheet.nAssetUID
                                                        && cas.cServiceName == callsheet.cCallSheetType)

                                                        && cas.lDeleted == 0
                                                        && cas.lActive != 0)
                                                        orderby cas.tMaintDate descending
                                                        select new { cInterval = cas.cInterval, cIntervalUOM = cas.cIntervalUOM }).FirstOrDefault();

                                if (assetCalSchedule != null)
                                {
                                    callsheet.cInterval = assetCalSchedule.cInterval;
                                    callsheet.cIntervalUOM = assetCalSchedule.cIntervalUOM;
                                }
                                else
                                {
                                    // Fallback: finds the service type of the call sheet's service
                                    // name, then the latest asset service of that type.
                                    var st = (from s in context.ServiceTypes
                                              where
                                                  s.cServiceName == callsheet.cCallSheetType
                                        && s.lDeleted == 0
                                        && s.lActive != 0
                                              select new { cServiceType = s.cServiceType }).FirstOrDefault();


                                    if (st != null)
                                    {
                                        var ass = (from cas in context.vw_AssetsWithServices
                                                   where
                                                       ((cas.nAssetUID == callsheet.nAssetUID
                                                   && cas.cServiceType == st.cServiceType)
                                                   && cas.lDeleted == 0
                                               && cas.lActive != 0)
                                                   orderby cas.tMaintDate descending
                                                   select new { cInterval = cas.cInterval, cIntervalUOM = cas.cIntervalUOM }).FirstOrDefault();
                                        if (ass != null)
                                        {
                                            callsheet.cInterval = ass.cInterval;
                                            callsheet.cIntervalUOM = ass.cIntervalUOM;
                                        }
                                    }
                                }

                                break;
                            case "type":
                                // Uses the first row the default-procedure query returns for the
                                // sheet's type UID and call sheet type.
                                var result =
                                   context.spl_GetDefaultProcedure(callsheet.nTypeUID, callsheet.cCallSheetType, "").FirstOrDefault();

                                if (result != null)
                                {
                                    callsheet.cInterval = result.cInterval;
                                    callsheet.cIntervalUOM = result.cIntervalUOM;
                                }

                                break;
                        }

                        // Both facilities are set to the current user's active facility, replacing
                        // any submitted values.
                        callsheet.nWorkingFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                        callsheet.nOwningLabUID = NorbetraUser.CurrentUser.ActiveFacility;

                        // A default procedure is looked up only when the sheet has none, so an
                        // explicit procedure is kept.
                        if (callsheet.nProcedureUID == null)
                        {
                            var result =
                                context.spl_GetDefaultProcedure(callsheet.nTypeUID, callsheet.cCallSheetType, "").FirstOrDefault();

                            if (result != null)
                            {
                                callsheet.nProcedureUID = result.nProcedureUID;
                                callsheet.nTypeProcedureDefaultUID = result.nTypeProcedureDefaultUID;
                            }
                        }

                        lock (locker)
                        {
                           

                            // The number is generated inside the lock, so no other thread in this
                            // process generates one between this step and the insert below.
                            callsheet.cCallSheetNumber = Models.CallSheet.GenerateCallSheetNumber();


                            var now = System.DateTime.Now.ToUniversalTime();
                            // Open and required dates default to the current UTC time only when
                            // they are null.
                            if (callsheet.tOpenDate == null)
                                callsheet.tOpenDate = DateTime.UtcNow;

                            if (callsheet.tRequiredDate == null)
                                callsheet.tRequiredDate = DateTime.UtcNow;

                            // The UID returned by Insert links the extended data below to the new
                            // call sheet.
                            decimal nCallsheetUID = callsheet.Insert();

                            

                            // Extended data is fetched by asset UID, created empty if none was
                            // entered, then inserted through this request's data context.
                            var exData = GetCallsheetExtendedData(loopcs.nAssetUID);
                            exData.nCallSheetUID = nCallsheetUID;
                            exData.Insert(context);

                            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets");

                            // Null status, notes, location and type are logged as empty strings;
                            // the open date is already set above, so it becomes the log date.
                            var logDate = callsheet.tOpenDate != null ? (DateTime)callsheet.tOpenDate : DateTime.Now;


                            var log = new CallSheetLog()
                            {
                                nCallSheetUID = callsheet.nCallSheetUID,
                                cStatus = callsheet.cCallSheetStatus != null ? callsheet.cCallSheetStatus : "",
                                mLogNote = callsheet.mCallSheetNotes != null ? callsheet.mCallSheetNotes : "",
                                cLocation = callsheet.cLocation != null ? callsheet.cLocation : "",
                                cType = callsheet.cCallSheetType != null ? callsheet.cCallSheetType : "",
                                nUserUID = NorbetraUser.CurrentUser.nUserUID,
                                tDate = logDate
                            };

                            log.Insert(context);
                        }
                    }

                    callsheets.Add(callsheet);
                    
                }
            }
            return callsheets;
        }

        /// <summary>
        /// Empties the three batch dictionaries in place and nulls the session's "GroupGuid" entry,
        /// ending the current receiving batch.
        /// </summary>
        public static void Release()
        {

            _assets.Clear();
            _callsheetExs.Clear();
            _callsheets.Clear();

            HttpContext.Current.Session["GroupGuid"] = null;
        }
    }

    /// <summary>
    /// Target of the MetadataType attribute above; it declares no members, so Receiving gets no
    /// added annotations.
    /// </summary>
    public class Receiving_Metadata
    {
    }
}
