/*
 * Maps one row of the dbo.Units table to a change-tracked LINQ to SQL entity built on
 * MetTrackModel, and gathers every database path for that row. Each public static factory opens
 * its own NorbetraWebDataContext, delegates to an internal overload taking the context, and
 * materialises results before the context is disposed. Insert, Update and Delete each call a
 * stored procedure, and Insert and Update stamp the control fields through UpdateControlFields
 * before the call. Validate runs against posted form state, checks for a duplicate unit, blanks an
 * empty prefix, and then hands over to the base validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The Table name binds the class to dbo.Units for LINQ to SQL, and DataServiceKey names
    /// nUnitUID as the entity key for WCF Data Services.
    /// </summary>
    [Table(Name = "dbo.Units")]
    [DataServiceKey("nUnitUID")]
    public class Unit : MetTrackModel
    {
        /// <summary>
        /// These backing fields are named in the Storage setting of each Column attribute, so LINQ
        /// to SQL fills them directly when it loads a row and bypasses the property setters.
        /// </summary>
        private decimal _nUnitUID;

        private decimal _nUnitType;

        private string _cUnitSymbol;

        private string _cBaseUnit;

        private string _cPrefix;

        private string _cAtTemperature;

        private string _cReferenceImpedence;

        private int _nCode;

        private decimal _nConversionFactor;

        private Nullable<decimal> _nScale;

        private int _lActive;

        private int _lDeleted;

        private int _lApproved;

        private int _lAdded;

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
        /// Registers a metadata-type description provider for Unit, so TypeDescriptor lookups also
        /// see attributes declared on any associated metadata class.
        /// </summary>
        static Unit()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Unit)), typeof(Unit));
        }
        public Unit()
            : base()
        {
            // A new, unsaved unit starts with -1 as its key, so it cannot match a stored row until
            // Insert writes back the key the database assigned.
            this.nUnitUID = -1;
        }

        /// <summary>
        /// These key and table descriptors are excluded from both JSON serializers, so they never
        /// appear in serialized payloads.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName { get { return "Units"; } }

        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName { get { return "nUnitUID"; } }

        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey { get { return this.nUnitUID; } }

        #region Factory Functions

        /// <summary>
        /// This overload manages its own context, which is disposed as soon as the key has been
        /// read.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            var sUid = "";
            // The procedure returns the next key for "Units" as text through the ref argument, and
            // decimal.Parse throws if that text is not a number.
            db.spl_NextUID("Units", "", false, ref sUid);
            return decimal.Parse(sUid);
        }

        public static Unit Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        internal static Unit Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault gives null when the procedure returns no row for the id.
            return db.spl_Units_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Unit> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<Unit> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure right away, so the rows survive disposal of the context in
            // the public overload. Any further LINQ on the returned IQueryable runs in memory, not
            // in SQL.
            return db.spl_Units_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<Unit> GetList(Expression<Func<Unit, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// The predicate is applied to db.Units in SQL, and ToList materialises the results before
        /// the caller's context can be disposed.
        /// </summary>
        internal static IEnumerable<Unit> GetList(Expression<Func<Unit, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var query = from ob in db.Units.Where(predicate) select ob;
                return query.ToList();
            }
            else
            {
                // When inactive rows are excluded, only rows with lDeleted 0 and a non-zero
                // lActive are kept, on top of the caller's predicate.
                var query = from ob in db.Units.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;   
                return query.ToList();
            }
        }

        #endregion

        #region Database Actions

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp must be set before the call, because the facility and user values
            // passed below come from it.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new key into newUID. Calling .Value throws
            // InvalidOperationException if the procedure leaves it null.
            decimal? newUID = 0;
            db.spl_Units_INSERT(this.nUnitType, this.cUnitSymbol, this.cBaseUnit, this.cPrefix, this.cAtTemperature, this.cReferenceImpedence, this.nCode, this.nConversionFactor, this.nScale, this.lActive, this.lDeleted
            , this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newUID);
            // Copying the key back replaces the -1 set by the constructor, so later Update or
            // Delete calls on this instance target the new row.
            this.nUnitUID = newUID.Value;
            return newUID.Value;
        }

        /// <summary>
        /// The update stamp is written first so the procedure receives the current
        /// nUpdateFacilityUID and nUpdateUserUID.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Units_UPDATE(this.nUnitUID, this.nUnitType, this.cUnitSymbol, this.cBaseUnit, this.cPrefix, this.cAtTemperature, this.cReferenceImpedence, this.nCode, this.nConversionFactor, this.nScale, this.lActive, this.lDeleted
            , this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call completes; any failure reaches the caller
            // as an exception from the call.
            return true;
        }
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? retVal = 0;
            // The procedure receives the updating user and facility with the key, and reports its
            // result code through retVal, which is returned unchanged.
            db.spl_Units_DELETE(nUnitUID, nUpdateUserUID, nUpdateFacilityUID, ref retVal);
            return retVal.Value;
        }

        #endregion

        #region Table Columns

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic-concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nUnitUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nUnitUID { get { return this._nUnitUID; } set { if (this._nUnitUID != value) { this.SendPropertyChanging(); this._nUnitUID = value; this.SendPropertyChanged("nUnitUID"); } } }

        [Required]
        [Column(Storage = "_nUnitType", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nUnitType { get { return this._nUnitType; } set { if (this._nUnitType != value) { this.SendPropertyChanging(); this._nUnitType = value; this.SendPropertyChanged("nUnitType"); } } }

        /// <summary>
        /// AllowEmptyStrings lets an empty symbol pass the Required check, while the NOT NULL
        /// column still rejects null.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cUnitSymbol", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cUnitSymbol { get { return this._cUnitSymbol; } set { if (this._cUnitSymbol != value) { this.SendPropertyChanging(); this._cUnitSymbol = value; this.SendPropertyChanged("cUnitSymbol"); } } }

        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cBaseUnit", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cBaseUnit { get { return this._cBaseUnit; } set { if (this._cBaseUnit != value) { this.SendPropertyChanging(); this._cBaseUnit = value; this.SendPropertyChanged("cBaseUnit"); } } }

        /// <summary>
        /// Holds at most one character, and Validate turns a blank value into null before saving.
        /// </summary>
        [StringLength(1)]
        [Column(Storage = "_cPrefix", DbType = "NChar(1)", CanBeNull = true)]
        public string cPrefix { get { return this._cPrefix; } set { if (this._cPrefix != value) { this.SendPropertyChanging(); this._cPrefix = value; this.SendPropertyChanged("cPrefix"); } } }

        [StringLength(50)]
        [Column(Storage = "_cAtTemperature", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cAtTemperature { get { return this._cAtTemperature; } set { if (this._cAtTemperature != value) { this.SendPropertyChanging(); this._cAtTemperature = value; this.SendPropertyChanged("cAtTemperature"); } } }

        [StringLength(50)]
        [Column(Storage = "_cReferenceImpedence", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReferenceImpedence { get { return this._cReferenceImpedence; } set { if (this._cReferenceImpedence != value) { this.SendPropertyChanging(); this._cReferenceImpedence = value; this.SendPropertyChanged("cReferenceImpedence"); } } }

        [Required]
        [Column(Storage = "_nCode", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nCode { get { return this._nCode; } set { if (this._nCode != value) { this.SendPropertyChanging(); this._nCode = value; this.SendPropertyChanged("nCode"); } } }

        /// <summary>
        /// Stored with six decimal places, matching Decimal(25,6), and also used by Validate when
        /// matching duplicates.
        /// </summary>
        [Required]
        [Column(Storage = "_nConversionFactor", DbType = "Decimal(25,6) NOT NULL", CanBeNull = false)]
        public decimal nConversionFactor { get { return this._nConversionFactor; } set { if (this._nConversionFactor != value) { this.SendPropertyChanging(); this._nConversionFactor = value; this.SendPropertyChanged("nConversionFactor"); } } }

        [Column(Storage = "_nScale", DbType = "Decimal(18,6)", CanBeNull = true)]
        public Nullable<decimal> nScale { get { return this._nScale; } set { if (this._nScale != value) { this.SendPropertyChanging(); this._nScale = value; this.SendPropertyChanged("nScale"); } } }

        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive { get { return this._lActive; } set { if (this._lActive != value) { this.SendPropertyChanging(); this._lActive = value; this.SendPropertyChanged("lActive"); } } }

        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted { get { return this._lDeleted; } set { if (this._lDeleted != value) { this.SendPropertyChanging(); this._lDeleted = value; this.SendPropertyChanged("lDeleted"); } } }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved { get { return this._lApproved; } set { if (this._lApproved != value) { this.SendPropertyChanging(); this._lApproved = value; this.SendPropertyChanged("lApproved"); } } }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded { get { return this._lAdded; } set { if (this._lAdded != value) { this.SendPropertyChanging(); this._lAdded = value; this.SendPropertyChanged("lAdded"); } } }

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID { get { return this._nAddFacilityUID; } set { if (this._nAddFacilityUID != value) { this.SendPropertyChanging(); this._nAddFacilityUID = value; this.SendPropertyChanged("nAddFacilityUID"); } } }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID { get { return this._nAddUserUID; } set { if (this._nAddUserUID != value) { this.SendPropertyChanging(); this._nAddUserUID = value; this.SendPropertyChanged("nAddUserUID"); } } }

        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime { get { return this._tAddTime; } set { if (this._tAddTime != value) { this.SendPropertyChanging(); this._tAddTime = value; this.SendPropertyChanged("tAddTime"); } } }

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID { get { return this._nUpdateFacilityUID; } set { if (this._nUpdateFacilityUID != value) { this.SendPropertyChanging(); this._nUpdateFacilityUID = value; this.SendPropertyChanged("nUpdateFacilityUID"); } } }

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID { get { return this._nUpdateUserUID; } set { if (this._nUpdateUserUID != value) { this.SendPropertyChanging(); this._nUpdateUserUID = value; this.SendPropertyChanged("nUpdateUserUID"); } } }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime { get { return this._tUpdateTime; } set { if (this._tUpdateTime != value) { this.SendPropertyChanging(); this._tUpdateTime = value; this.SendPropertyChanged("tUpdateTime"); } } }

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime { get { return this._tMobileTime; } set { if (this._tMobileTime != value) { this.SendPropertyChanging(); this._tMobileTime = value; this.SendPropertyChanged("tMobileTime"); } } }

        /// <summary>
        /// The nullable comparison is written out: the value counts as changed when only one side
        /// has a value, or when both have values that differ.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime { get { return this._tSystemUpdateTime; } set { if ((_tSystemUpdateTime.HasValue != value.HasValue) || (_tSystemUpdateTime.HasValue && _tSystemUpdateTime.GetValueOrDefault() != value.GetValueOrDefault())) { this.SendPropertyChanging(); this._tSystemUpdateTime = value; this.SendPropertyChanged("tSystemUpdateTime"); } } }

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID { get { return this._nImportUID; } set { if (this._nImportUID != value) { this.SendPropertyChanging(); this._nImportUID = value; this.SendPropertyChanged("nImportUID"); } } }
        
        #endregion

        #region Validation
        /// <summary>
        /// Validation reads the submitted values from ModelState rather than trusting only this
        /// instance, so it can tell a new unit from an edit.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, System.Web.Mvc.ModelStateDictionary state, System.Web.Mvc.IValueProvider formData = null)
        {
            decimal uid = 0;
            // If the key is missing or not numeric, TryParse leaves uid at 0 and the unit is
            // treated as new.
            if (state.ContainsKey("nUnitUID")) { decimal.TryParse(state["nUnitUID"].Value.AttemptedValue, out uid); }
            // For an edit, the stored row is loaded so its symbol can be compared with the posted
            // one. Otherwise an empty Unit stands in.
            var old = (uid > 0) ? Unit.Retrieve(uid, db) : new Unit();
            
            // The duplicate check runs for a new unit, or when the posted symbol differs from the
            // stored one. For example, editing unit 12 while keeping its stored symbol "V" skips
            // the query.
            bool checkName = uid == 0 || (state.ContainsKey("cUnitSymbol") && state["cUnitSymbol"].Value.AttemptedValue != old.cUnitSymbol);
            if (checkName)
            {
                // The code and the conversion factor come from the posted text and are parsed
                // inside the query, so values that are not numeric throw instead of adding a model
                // error.
                var code = state["nCode"].Value.AttemptedValue;
                var exponent = state["nConversionFactor"].Value.AttemptedValue;

                // Ensure unit symbol doesn't already exist or 
                // ensure multiplier doesn't already exist for unit symbol
                var q = from u in db.Units where u.nUnitUID != uid && u.cUnitSymbol == this.cUnitSymbol && u.nCode == int.Parse(code) && u.lDeleted == 0 && u.nConversionFactor == decimal.Parse(exponent)select u;
                // Any other undeleted row with the same symbol, code and conversion factor counts
                // as a duplicate, and the row being edited is excluded through its uid.
                if (q.Any())
                {
                    // The error is attached to the cUnitSymbol key so the form shows it beside the
                    // symbol field.
                    state.AddModelError("cUnitSymbol", L.__("UNIT_ALREADY_EXISTS_MSG"));
                }
            }

            // A whitespace-only prefix becomes null, so the NChar(1) column stores NULL rather
            // than a blank character.
            if (cPrefix != null && cPrefix.Trim().Length == 0)
                cPrefix = null;

            // The base validation runs last, after the prefix has been normalised.
            base.Validate(db, state, formData);
        }
        #endregion

        #region Expanded Properties and Methods

        /// <summary>
        /// The symbol is the display text of a unit, so a null symbol makes ToString return null.
        /// </summary>
        public override string ToString()
        {
            return cUnitSymbol;
        }

        /// <summary>
        /// Audit displays use the same symbol text as ToString.
        /// </summary>
        public string AuditDisplay { get { return cUnitSymbol; } }

        #endregion

    }
}
