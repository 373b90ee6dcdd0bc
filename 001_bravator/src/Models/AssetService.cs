/*
 * Represents one row of dbo.AssetServices, which links an asset to a recall service type along
 * with its maintenance dates and interval. Retrieval, the plain list, insert, update and delete go
 * through stored procedures on NorbetraWebDataContext, while the predicate list queries the mapped
 * table with LINQ. Validate is meant to run before Insert or Update. It checks in order: base
 * validation, that the asset exists, that the service type exists and is a recall type, and that
 * the asset has no other undeleted service whose type has the same name. Public static helpers
 * open and dispose their own context, and internal overloads reuse a caller's context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using bravator.Helpers;
using System.Data.Services.Common;
using Newtonsoft.Json;

namespace bravator.Models {

    /// <summary>
    /// The data-service key and the LINQ to SQL table mapping both name nAssetServiceUID, the same
    /// column that PrimaryKeyName and PrimaryKey report.
    /// </summary>
    [DataServiceKey("nAssetServiceUID")]
    [Table(Name = "dbo.AssetServices")]

    public class AssetService : MetTrackModel {

        /// <summary>
        /// Backing fields for the mapped columns; the Column attributes below point LINQ to SQL at
        /// these fields through Storage.
        /// </summary>
        private decimal _nAssetServiceUID;
        private decimal _nAssetUID;
        private decimal _nServiceTypeUID;
        private System.Nullable<DateTime> _tMaintDate;
        private System.Nullable<DateTime> _tNextMaintDate;
        private string _cInterval;
        private string _cIntervalUOM;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        private DateTime _tAddTime;
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private System.Nullable<DateTime> _tSystemUpdateTime;
        private System.Nullable<decimal> _nImportUID;

        /// <summary>
        /// Related rows reachable through the Asset and ServiceType associations; they are held in
        /// plain fields, not EntityRef.
        /// </summary>
        private Asset _Asset;
        private ServiceType _ServiceType;

        /// <summary>
        /// Stops at the first failing check, so at most one error from this method reaches the
        /// state after base validation passes.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null) {

            // Runs the two-argument overload first; if it has already recorded errors, the
            // database lookups below are skipped.
            Validate(state, formData);
            if (!state.IsValid) {
                return;
            }

            // A missing asset is reported against the nAssetUID key and ends validation, so the
            // service-type checks never run for it.
            Asset myAsset = Asset.Retrieve(this.nAssetUID, db);
            if (myAsset == null) {

                state.AddModelError("nAssetUID", L.__("RECORD_DOES_NOT_EXIST_MSG"));
                return;
            }

            // These errors use the nServiceTypeUID_display key, which is likely the visible picker
            // field, not the hidden UID.
            ServiceType mySvc = ServiceType.Retrieve(this.nServiceTypeUID, db);
            if (mySvc == null) {
                state.AddModelError("nServiceTypeUID_display", L.__("YOU_MUST_SELECT_SERVICE_TYPE_MSG"));
                return;
            }
            // Only service types with a nonzero lRecalled may be attached; a zero flag rejects the
            // record even though the type exists.
            if (mySvc.lRecalled == 0) {
                state.AddModelError("nServiceTypeUID_display", L.__("NOT_RECALL_SERVICE_MSG"));
                return;
            }

            // checks if the asset already have the service that the user is about to add

            var myServiceType = (from svcs in db.ServiceTypes
                                 where svcs.nServiceTypeUID == this.nServiceTypeUID && svcs.lDeleted == 0
                                 select svcs.cServiceType).FirstOrDefault();

            // Duplicates are matched by the service type's cServiceType name, not by UID, so two
            // distinct types that share a name also count as a clash. The UID exclusion keeps an
            // edited record from matching itself, while a new record still carries -1 from the
            // constructor. Only rows with lDeleted == 0 count, so a soft-deleted service with that
            // type does not block the add.
            var foundSimilarService = (from asvc in db.AssetServices
                                       join svc in db.ServiceTypes on asvc.nServiceTypeUID equals svc.nServiceTypeUID
                                       where svc.cServiceType == myServiceType
                                         && asvc.nAssetServiceUID != this.nAssetServiceUID
                                         && asvc.nAssetUID == this.nAssetUID
                                         && asvc.lDeleted == 0
                                       select svc.cServiceType).Count();
            // Count > 0 means another live service of this type name is on the asset; the name is
            // passed through the message lookup before it is formatted into the error.
            if (foundSimilarService > 0)
            {
                state.AddModelError("nServiceTypeUID_display", String.Format(L.__("THIS_ASSET_ALREADY_HAS_SERVICE_TYPE_OF_MSG"), L.__(myServiceType)));
                return;
            }
        }

        /// <summary>
        /// Registers AssociatedMetadataTypeTypeDescriptionProvider for this type, so that
        /// TypeDescriptor-based validation also sees attributes declared on an associated metadata
        /// class.
        /// </summary>
        static AssetService() {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetService)), typeof(AssetService));
        }

        /// <summary>
        /// Starts with a UID of -1, which marks the object as unsaved until Insert stores the key
        /// returned by the database.
        /// </summary>
        public AssetService()
            : base() {
            this.nAssetServiceUID = -1;
        }

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these table metadata members out of
        /// JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName {
            get { return "AssetServices"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName {
            get { return "nAssetServiceUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey {
            get {
                return this.nAssetServiceUID;
            }
        }

        /// <summary>
        /// Opens a short-lived context only to ask for the next key; the internal overload lets a
        /// caller reuse its open context.
        /// </summary>
        public static decimal GetNewUID() {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db) {
            String myUID = "";
            // The procedure writes the next key for the AssetServices table back into myUID
            // through the ref parameter.
            db.spl_NextUID("AssetServices", "", false, ref myUID);
            // decimal.Parse uses the current culture and throws FormatException when the returned
            // text is not a number.
            return decimal.Parse(myUID);
        }

        /// <summary>
        /// The context is disposed on return, so the returned entity is detached and cannot lazily
        /// load related data afterwards.
        /// </summary>
        public static AssetService Retrieve(decimal id) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault gives null when the procedure returns no row, which Validate-style
        /// callers must check.
        /// </summary>
        internal static AssetService Retrieve(decimal id, NorbetraWebDataContext db) {
            return db.spl_AssetServices_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload materializes the list, so the result stays usable after this using
        /// block disposes the context.
        /// </summary>
        public static IQueryable<AssetService> GetList(bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<AssetService> GetList(bool includeInactive, NorbetraWebDataContext db) {
            // The bool is passed to the procedure as 1 or 0. ToList runs the procedure at once,
            // and AsQueryable then wraps the in-memory list, so further LINQ filters run in
            // memory, not in SQL.
            return db.spl_AssetServices_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, so in the internal overload it is translated to
        /// SQL; it may only use members that LINQ to SQL can map.
        /// </summary>
        public static IEnumerable<AssetService> GetList(System.Linq.Expressions.Expression<Func<AssetService, bool>> predicate, bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<AssetService> GetList(System.Linq.Expressions.Expression<Func<AssetService, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
            // With includeInactive true, every row matching the predicate is returned,
            // soft-deleted ones included.
            if (includeInactive) {
                return (from ob in db.AssetServices.Where(predicate) select ob).ToList();
            } else {
                // Otherwise, only rows with lDeleted == 0 and a nonzero lActive are kept. For
                // example, a row with lActive = 1 and lDeleted = 1 is dropped. ToList forces
                // execution before a caller's using block disposes the context.
                return (from ob in db.AssetServices.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
            }
        }

        /// <summary>
        /// Returns the new key and also stores it on the object, so later Update or Delete calls on
        /// the same instance target the inserted row.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db) {

            // The add stamp is applied before the procedure call, so the nAddFacilityUID and
            // nAddUserUID sent below reflect it.
            UpdateControlFields(db, StampType.AddStamp);

            decimal? myUID = 0;

            // No UID is passed in; the procedure assigns the key and writes it to myUID through
            // the ref parameter, independently of GetNewUID.
            db.spl_AssetServices_INSERT(this.nAssetUID, this.nServiceTypeUID, this.tMaintDate, this.tNextMaintDate, this.cInterval, this.cIntervalUOM, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref myUID);

            // Reading Value assumes the procedure always sets the output; a null output would
            // throw InvalidOperationException here.
            this.nAssetServiceUID = myUID.Value;

            return myUID.Value;

        }

        /// <summary>
        /// Sends the update facility and user, not the add ones, so the add-time fields stay as
        /// they were stored at insert.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db) {

            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_AssetServices_UPDATE(this.nAssetServiceUID, this.nAssetUID, this.nServiceTypeUID, this.tMaintDate, this.tNextMaintDate, this.cInterval, this.cIntervalUOM, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call returns; database errors surface as
            // exceptions, not as false.
            return true;
        }

        /// <summary>
        /// Passes the updating user and facility with the key and returns the message id byte that
        /// the procedure writes back; how callers interpret it lies outside this class.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db) {
            Byte? myMessageID = 0;
            db.spl_AssetServices_DELETE(this.nAssetServiceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref myMessageID);
            return myMessageID.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks, and
        /// Required makes model validation demand a value.
        /// </summary>
        [Column(Storage = "_nAssetServiceUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nAssetServiceUID {
            get {
                return this._nAssetServiceUID;
            }

            set {
                // Each setter raises changing and changed notifications only when the value
                // differs. For example, the constructor's assignment of -1 fires them because the
                // field starts at 0.
                if ((this._nAssetServiceUID != value)) {
                    this.SendPropertyChanging();
                    this._nAssetServiceUID = value;
                    this.SendPropertyChanged("nAssetServiceUID");
                }
            }
        }

        /// <summary>
        /// A service must point at an asset; Validate confirms that the UID resolves through
        /// Asset.Retrieve.
        /// </summary>
        [Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        public decimal nAssetUID {
            get {
                return this._nAssetUID;
            }

            set {
                if ((this._nAssetUID != value)) {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        [Column(Storage = "_nServiceTypeUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("ServiceType", "ServiceTypes", "nServiceTypeUID")]
        public decimal nServiceTypeUID {
            get {
                return this._nServiceTypeUID;
            }

            set {
                if ((this._nServiceTypeUID != value)) {
                    this.SendPropertyChanging();
                    this._nServiceTypeUID = value;
                    this.SendPropertyChanged("nServiceTypeUID");
                }
            }
        }

        /// <summary>
        /// Both maintenance dates are nullable and unchecked here, so either may be empty or
        /// earlier than the other.
        /// </summary>
        [Column(Storage = "_tMaintDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<DateTime> tMaintDate {
            get {
                return this._tMaintDate;
            }

            set {
                if ((this._tMaintDate != value)) {
                    this.SendPropertyChanging();
                    this._tMaintDate = value;
                    this.SendPropertyChanged("tMaintDate");
                }
            }
        }

        [Column(Storage = "_tNextMaintDate", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<DateTime> tNextMaintDate {
            get {
                return this._tNextMaintDate;
            }

            set {
                if ((this._tNextMaintDate != value)) {
                    this.SendPropertyChanging();
                    this._tNextMaintDate = value;
                    this.SendPropertyChanged("tNextMaintDate");
                }
            }
        }

        [Column(Storage = "_cInterval", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cInterval {
            get {
                return this._cInterval;
            }

            set {
                if ((this._cInterval != value)) {
                    this.SendPropertyChanging();
                    this._cInterval = value;
                    this.SendPropertyChanged("cInterval");
                }
            }
        }

        [Column(Storage = "_cIntervalUOM", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cIntervalUOM {
            get {
                return this._cIntervalUOM;
            }

            set {
                if ((this._cIntervalUOM != value)) {
                    this.SendPropertyChanging();
                    this._cIntervalUOM = value;
                    this.SendPropertyChanged("cIntervalUOM");
                }
            }
        }

        /// <summary>
        /// Integer flags, where nonzero lActive means active and zero lDeleted means not deleted,
        /// as the GetList filter and the duplicate query use them.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive {
            get {
                return this._lActive;
            }

            set {
                if ((this._lActive != value)) {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted{
            get {
                return this._lDeleted;
            }

            set {
                if ((this._lDeleted != value)) {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved {
            get {
                return this._lApproved;
            }

            set {
                if ((this._lApproved != value)) {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded {
            get {
                return this._lAdded;
            }

            set {
                if ((this._lAdded != value)) {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID {
            get {
                return this._nAddFacilityUID;
            }

            set {
                if ((this._nAddFacilityUID != value)) {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID {
            get {
                return this._nAddUserUID;
            }

            set {
                if ((this._nAddUserUID != value)) {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// The add and update audit columns are overrides of base members and are set through
        /// UpdateControlFields rather than by the procedures' parameters here.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime {
            get {
                return this._tAddTime;
            }

            set {
                if ((this._tAddTime != value)) {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID {
            get {
                return this._nUpdateFacilityUID;
            }

            set {
                if ((this._nUpdateFacilityUID != value)) {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateUserUID {
            get {
                return this._nUpdateUserUID;
            }

            set {
                if ((this._nUpdateUserUID != value)) {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime {
            get {
                return this._tUpdateTime;
            }

            set {
                if ((this._tUpdateTime != value)) {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// tMobileTime is mapped and required, but neither the insert nor the update procedure call
        /// passes it.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime {
            get {
                return this._tMobileTime;
            }

            set {
                if ((this._tMobileTime != value)) {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// tSystemUpdateTime and nImportUID are nullable; nImportUID is passed to both the insert
        /// and update procedures.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<DateTime> tSystemUpdateTime {
            get {
                return this._tSystemUpdateTime;
            }

            set {
                if ((this._tSystemUpdateTime != value)) {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nImportUID {
            get {
                return this._nImportUID;
            }

            set {
                if ((this._nImportUID != value)) {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// The association joins nAssetUID on both sides. It is hidden from editor IntelliSense and
        /// excluded from JSON, so serializing a service does not pull in the asset's object graph.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Asset_AssetService", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        public Asset Asset {
            get {
                return this._Asset;
            }
            // Assigning Asset raises no notifications and does not change nAssetUID; the key
            // property alone decides what is saved.
            set {
                this._Asset = value;
            }
        }

        /// <summary>
        /// This association works like Asset, joined on nServiceTypeUID; setting ServiceType
        /// likewise leaves nServiceTypeUID untouched.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "ServiceType_AssetService", Storage = "_ServiceType", ThisKey = "nServiceTypeUID", OtherKey = "nServiceTypeUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        public ServiceType ServiceType {
            get {
                return this._ServiceType;
            }
            set {
                this._ServiceType = value;
            }
        }

    }
}
