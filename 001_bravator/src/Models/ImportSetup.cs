/*
 * Maps one row of the ImportSetups table to a LINQ to SQL entity that holds a separator, up to
 * four date formats and option flags for imports. Reads go through stored procedures or the
 * ImportSetups table. Inserts, updates and deletes go through stored procedures that the base type
 * reaches via the overridden Insert, Update and Delete. Each public static helper opens its own
 * NorbetraWebDataContext and passes it to an internal overload, so callers that already hold a
 * context can share it. The default user, facility and type are not columns here; they are read
 * from and written to ImportDefaults rows keyed by this setup's UID. Validate checks the date
 * formats before running the base validation.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using bravator.Helpers;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Mvc;
using System.Collections.Generic;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// LINQ to SQL maps this type to dbo.ImportSetups, DataServiceKey names the key for data
    /// services, and MetadataType links it to ImportSetup_MetaData for its extra annotation
    /// attributes.
    /// </summary>
    [Table(Name = "dbo.ImportSetups")]
    [MetadataType(typeof(ImportSetup_MetaData))]
    [DataServiceKey("nImportSetupUID")]
    public class ImportSetup : MetTrackModel
    {
        private decimal _nImportSetupUID;
        private decimal _nImportDefinitionUID;
        private string _cSeparator;
        private string _cDateFormat1;
        private string _cDateFormat2;
        private string _cDateFormat3;
        private string _cDateFormat4;
        private string _cDescription;
        private int _lConvertToCaps;
        private int _lUseTab;
        private int _lUseInCalStandardsOnly;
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
        /// <summary>
        /// Stays null until the database sets it; the insert and update procedure calls never pass
        /// it.
        /// </summary>
        private Nullable<System.DateTime> _tSystemUpdateTime;
        /// <summary>
        /// Optional link to an import; stays null unless assigned, and it is passed through on both
        /// insert and update.
        /// </summary>
        private Nullable<decimal> _nImportUID;
        private ImportDefinition _ImportDefinition;

        /// <summary>
        /// MetadataType alone is not read by TypeDescriptor, so this provider is registered once
        /// per AppDomain so that TypeDescriptor-based consumers see the attributes declared on
        /// ImportSetup_MetaData.
        /// </summary>
        static ImportSetup() {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportSetup)), typeof(ImportSetup));
        }
        public ImportSetup() {
            nImportSetupUID = -1; // by convention, negative keys indicate an unsaved record.
        }

        #region Primitive Properties

        /// <summary>
        /// Overrides the base member with the bare table name, without the dbo schema prefix used
        /// in the Table attribute.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName {
            get {
                return "ImportSetups";
            }
        }

        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName {
            get {
                return "nImportSetupUID";
            }
        }

        /// <summary>
        /// Mirrors nImportSetupUID, so a fresh instance reports -1 until Insert stores the
        /// generated key.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey {
            get {
                return nImportSetupUID;
            }
        }

        /// <summary>
        /// Convenience overload that opens a context, asks for the next key and disposes the
        /// context before returning.
        /// </summary>
        public static decimal GetNewUID() {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetNewUID(db);
            }
        }
        /// <summary>
        /// The spl_NextUID procedure writes the next key for ImportSetups into newUID through the
        /// ref parameter, and the string is then parsed to a decimal.
        /// </summary>
        internal static decimal GetNewUID (NorbetraWebDataContext db) {
            string newUID = "";
            
            db.spl_NextUID("ImportSetups", "",
            false, ref newUID);
            
            // decimal.Parse throws FormatException if the procedure leaves newUID empty or
            // non-numeric, so a failed key request ends here as an exception rather than as a zero
            // key.
            return decimal.Parse(newUID);
            
        }
        
        /// <summary>
        /// Opens and disposes its own context. The entity returned is detached from any live
        /// context afterwards, so its association properties are not loaded lazily.
        /// </summary>
        public static ImportSetup Retrieve(decimal id) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Returns the first row from the RETRIEVE procedure, or null when no row matches the id.
        /// </summary>
        internal static ImportSetup Retrieve(decimal id, NorbetraWebDataContext db) {
            return db.spl_ImportSetups_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to false, so a plain call asks the procedure for active rows
        /// only. Which rows count as active is decided inside the procedure.
        /// </summary>
        public static IQueryable<ImportSetup> GetList(bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(includeInactive, db);
            }
        }
        /// <summary>
        /// The procedure takes an int flag, so the bool becomes 1 or 0. The rows are copied into a
        /// list before the caller's context can be disposed, and AsQueryable then only wraps that
        /// in-memory list.
        /// </summary>
        internal static IQueryable<ImportSetup> GetList(bool includeInactive, NorbetraWebDataContext db) {
					return db.spl_ImportSetups_LIST(
                  includeInactive ? 1 : 0).ToList<ImportSetup>().AsQueryable();
        }
        
        /// <summary>
        /// Caller-supplied filter overload. The predicate is an expression tree and is translated
        /// to SQL, so it may only use members that LINQ to SQL can map to columns.
        /// </summary>
        public static IEnumerable<ImportSetup> GetList (System.Linq.Expressions.Expression<Func<ImportSetup, bool>> predicate, bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
            	return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// ToList runs the query at once, so the results stay usable after the wrapper disposes the
        /// context.
        /// </summary>
        internal static IEnumerable<ImportSetup> GetList (System.Linq.Expressions.Expression<Func<ImportSetup, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
        	// Without includeInactive, the caller's predicate is combined with lDeleted == 0 and
        	// lActive != 0. For example, a row with lActive = 1 and lDeleted = 1 is dropped here
        	// but returned by the else branch.
        	if (!includeInactive) {
            return db.ImportSetups
                    .Where(predicate)
									.Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob).ToList();
          }
          else
          {
            // With includeInactive, only the caller's predicate applies, so both deleted and
            // inactive rows are returned.
            return db.ImportSetups
                    .Where(predicate)
                    .Select(ob => ob).ToList();
          }
        }

        /// <summary>
        /// Creates the row through the INSERT procedure and returns the key that the database
        /// generated.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db) {
            // Sets the add stamp before the procedure call, because the call reads nAddFacilityUID
            // and nAddUserUID from this instance; running the stamp afterwards would send the old
            // values.
            UpdateControlFields(db, StampType.AddStamp);
          	// Receives the new key through the ref argument; its starting value of zero is
          	// overwritten by the procedure.
          	decimal? newKey = 0;
    		db.spl_ImportSetups_INSERT(
    			nImportDefinitionUID
			, cSeparator
			, cDateFormat1
			, cDateFormat2
			, cDateFormat3
			, cDateFormat4
			, cDescription
			, lConvertToCaps
			, lUseTab
			, lUseInCalStandardsOnly
			, lActive
			, lDeleted
			, lApproved
			, lAdded
			, nAddFacilityUID
			, nAddUserUID
			, nImportUID
    		, ref newKey);
    		// Replaces the -1 placeholder with the real key, so PrimaryKey and later Update or
    		// Delete calls address the stored row.
    		nImportSetupUID = (decimal)newKey;
    		return (decimal)newKey;
    	}

    	/// <summary>
    	/// Sends every editable column, the update stamp and nImportUID to the UPDATE procedure,
    	/// keyed by nImportSetupUID.
    	/// </summary>
    	internal override bool Update(NorbetraWebDataContext db) {
            // Sets the update stamp first, because nUpdateFacilityUID and nUpdateUserUID are read
            // from this instance in the call that follows.
            UpdateControlFields(db, StampType.UpdateStamp);
    		db.spl_ImportSetups_UPDATE(
    			nImportSetupUID
			, nImportDefinitionUID
			, cSeparator
			, cDateFormat1
			, cDateFormat2
			, cDateFormat3
			, cDateFormat4
			, cDescription
			, lConvertToCaps
			, lUseTab
			, lUseInCalStandardsOnly
			, lActive
			, lDeleted
			, lApproved
			, lAdded
			, nUpdateFacilityUID
			, nUpdateUserUID
			, nImportUID
			);
    		// Returns true whenever the procedure call does not throw; no row count is checked.
    		return true;
    	}
    	
    	/// <summary>
    	/// The DELETE procedure receives the key plus the current update user and facility, and it
    	/// reports its outcome through returnVal.
    	/// </summary>
    	internal override byte Delete(NorbetraWebDataContext db) {
    		byte? returnVal = 0;
    		db.spl_ImportSetups_DELETE(nImportSetupUID, nUpdateUserUID, nUpdateFacilityUID, ref returnVal);
    		// Passes on the procedure's byte status as is; what each value means is defined by the
    		// procedure.
    		return (byte)returnVal;
    	}
        #endregion

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks.
        /// </summary>
        [Required]
        [Column(Storage="_nImportSetupUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck = UpdateCheck.Never)]
        public decimal nImportSetupUID
        {
            get
            {
                return this._nImportSetupUID;
            }
            set
            {
                // Each mapped setter follows this pattern: it returns early when the value is
                // equal, and otherwise raises the changing notice before the write and the changed
                // notice after it. Reassigning the same value therefore sends no notifications.
                if ((this._nImportSetupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportSetupUID = value;
                    this.SendPropertyChanged("nImportSetupUID");
                }
            }
        }
        
				[ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]
        [Required]
        [Column(Storage="_nImportDefinitionUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public decimal nImportDefinitionUID
        {
            get
            {
                return this._nImportDefinitionUID;
            }
            set
            {
                if ((this._nImportDefinitionUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionUID = value;
                    this.SendPropertyChanged("nImportDefinitionUID");
                }
            }
        }
        
        /// <summary>
        /// AllowEmptyStrings lets an empty separator pass the Required check, while null still
        /// fails it; the column is NOT NULL.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(5)]
        [Column(Storage="_cSeparator", DbType="NChar(5) NOT NULL", CanBeNull=false)]
        public string cSeparator
        {
            get
            {
                return this._cSeparator;
            }
            set
            {
                if ((this._cSeparator != value))
                {
                    this.SendPropertyChanging();
                    this._cSeparator = value;
                    this.SendPropertyChanged("cSeparator");
                }
            }
        }
        
        /// <summary>
        /// Only the first date format is required. Formats 2 to 4 are nullable NChar(10) columns
        /// without Required.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(10)]
        [Column(Storage="_cDateFormat1", DbType="NChar(10) NOT NULL", CanBeNull=false)]
        public string cDateFormat1
        {
            get
            {
                return this._cDateFormat1;
            }
            set
            {
                if ((this._cDateFormat1 != value))
                {
                    this.SendPropertyChanging();
                    this._cDateFormat1 = value;
                    this.SendPropertyChanged("cDateFormat1");
                }
            }
        }
        
        /// <summary>
        /// May be null. Validate treats null as an empty string before checking the format.
        /// </summary>
        [StringLength(10)]
        [Column(Storage="_cDateFormat2", DbType="NChar(10)")]
        public string cDateFormat2
        {
            get
            {
                return this._cDateFormat2;
            }
            set
            {
                if ((this._cDateFormat2 != value))
                {
                    this.SendPropertyChanging();
                    this._cDateFormat2 = value;
                    this.SendPropertyChanged("cDateFormat2");
                }
            }
        }
        
        [StringLength(10)]
        [Column(Storage="_cDateFormat3", DbType="NChar(10)")]
        public string cDateFormat3
        {
            get
            {
                return this._cDateFormat3;
            }
            set
            {
                if ((this._cDateFormat3 != value))
                {
                    this.SendPropertyChanging();
                    this._cDateFormat3 = value;
                    this.SendPropertyChanged("cDateFormat3");
                }
            }
        }
        
        [StringLength(10)]
        [Column(Storage="_cDateFormat4", DbType="NChar(10)")]
        public string cDateFormat4
        {
            get
            {
                return this._cDateFormat4;
            }
            set
            {
                if ((this._cDateFormat4 != value))
                {
                    this.SendPropertyChanging();
                    this._cDateFormat4 = value;
                    this.SendPropertyChanged("cDateFormat4");
                }
            }
        }
        
        /// <summary>
        /// Nullable free text, limited to 200 characters; AuditDisplay also returns it.
        /// </summary>
        [StringLength(200)]
        [Column(Storage="_cDescription", DbType="NVarChar(200)")]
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
        
        /// <summary>
        /// The l-prefixed fields are int flags. The list filters test lActive != 0 and lDeleted ==
        /// 0, so any nonzero value counts as set.
        /// </summary>
        [Required]
        [Column(Storage="_lConvertToCaps", DbType="Int NOT NULL", CanBeNull=false)]
        public int lConvertToCaps
        {
            get
            {
                return this._lConvertToCaps;
            }
            set
            {
                if ((this._lConvertToCaps != value))
                {
                    this.SendPropertyChanging();
                    this._lConvertToCaps = value;
                    this.SendPropertyChanged("lConvertToCaps");
                }
            }
        }
        
        [Required]
        [Column(Storage="_lUseTab", DbType="Int NOT NULL", CanBeNull=false)]
        public int lUseTab
        {
            get
            {
                return this._lUseTab;
            }
            set
            {
                if ((this._lUseTab != value))
                {
                    this.SendPropertyChanging();
                    this._lUseTab = value;
                    this.SendPropertyChanged("lUseTab");
                }
            }
        }
        
        [Required]
        [Column(Storage="_lUseInCalStandardsOnly", DbType="Int NOT NULL", CanBeNull=false)]
        public int lUseInCalStandardsOnly
        {
            get
            {
                return this._lUseInCalStandardsOnly;
            }
            set
            {
                if ((this._lUseInCalStandardsOnly != value))
                {
                    this.SendPropertyChanging();
                    this._lUseInCalStandardsOnly = value;
                    this.SendPropertyChanged("lUseInCalStandardsOnly");
                }
            }
        }
        
        /// <summary>
        /// Overrides the base flag. Both GetList with a predicate and the ImportDefaults lookups
        /// treat a row as usable only when this is nonzero.
        /// </summary>
        [Required]
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// A value of zero means the row is not deleted; any other value hides it from the default
        /// filtered list.
        /// </summary>
        [Required]
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// The add and update stamp fields override base members and are filled by
        /// UpdateControlFields, which runs before each procedure call.
        /// </summary>
        [Required]
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// The only nullable timestamp here. Neither the insert call nor the update call passes it.
        /// </summary>
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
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
        /// Nullable, so a setup need not be tied to an import. Comparing it with != also handles
        /// null against a value.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public Nullable<decimal> nImportUID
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
        /// Joins nImportDefinitionUID to the same-named key in ImportDefinitions. It is hidden from
        /// IntelliSense and from JSON and script serialization.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="ImportDefinition_ImportSetup", Storage="_ImportDefinition", ThisKey="nImportDefinitionUID", OtherKey="nImportDefinitionUID", IsForeignKey=true)]
        public ImportDefinition ImportDefinition
        {
            get
            {
                return this._ImportDefinition;
            }
            set
            {
                // Only stores the reference: assigning a different definition does not change
                // nImportDefinitionUID, and it sends no change notification.
                this._ImportDefinition = value;
            }
        }

        /// <summary>
        /// Text used for audit display; it is null whenever cDescription is null.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cDescription;
            }
        }

        /// <summary>
        /// Reads one default record UID from ImportDefaults for this setup, matching table and
        /// column names and accepting only active, undeleted rows.
        /// </summary>
        private decimal lookupImportDefault (string table, string field) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                // FirstOrDefault on a decimal projection yields 0 when no row matches, so a setup
                // without a default reports 0, not null.
                decimal recordUID =  db.ImportDefaults.Where(
                    def => 
                        def.cTableName == table
                        && def.cColumnName == field
                        && def.lActive != 0 
                        && def.lDeleted == 0
                        && def.nImportSetupUID == this.nImportSetupUID
                    ).Select(def => def.nDefaultRecordUID).FirstOrDefault();
                // The context is disposed on return. Each getter call therefore opens a new
                // connection and runs a new query.
                return recordUID;
            }
        }

        /// <summary>
        /// Keeps at most one active ImportDefaults row per setup, table and column: it deletes,
        /// updates or inserts depending on what it finds and on the value.
        /// </summary>
        private void updateImportDefaults (string table, string field, decimal value) {
            // An unsaved setup still has the -1 key from the constructor, so assigning a default
            // before Insert writes nothing. For example, new ImportSetup { nDefaultUserUID = 5 }
            // leaves the database untouched.
            if (this.nImportSetupUID <= 0)
                return;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                // Uses the same filter as lookupImportDefault, so the row that gets changed here
                // is the one the getter reads.
                Models.ImportDefault ish = db.ImportDefaults.Where(
                    def => 
                        def.cTableName == table
                        && def.cColumnName == field
                        && def.lActive != 0 
                        && def.lDeleted == 0
                        && def.nImportSetupUID == this.nImportSetupUID
                    ).FirstOrDefault();
                // A value of zero or below clears the default by deleting the matching row; for
                // example, setting nDefaultTypeUID to 0 removes the type default.
                if (ish != null && value <= 0) {
                    ish.Delete();
                }
                else if (ish != null) {
                    // The row was found only because lDeleted is already 0; this line sets it
                    // again before the new record UID is saved.
                    ish.lDeleted = 0;
                    ish.nDefaultRecordUID = value;
                    ish.Update();
                }
                else {
                    // No active row exists, so a new one is built from the table name, column
                    // name, value and this setup's key. Its other fields keep whatever
                    // ImportDefault's constructor sets.
                    ish = new ImportDefault(){
                        cTableName = table,
                        cColumnName = field,
                        nDefaultRecordUID = value,
                        nImportSetupUID = this.nImportSetupUID 
                    };
                    ish.Insert();
                }
            }
        }

        /// <summary>
        /// Not a mapped column: reading and writing go through ImportDefaults rows with table
        /// "Users" and column "nUserUID".
        /// </summary>
        [ForeignKey("User", "Users", "nUserUID")]
        public decimal nDefaultUserUID {
            get {
                return this.lookupImportDefault("Users", "nUserUID");
            }
            set {
                this.updateImportDefaults("Users", "nUserUID", value);
            }
        }

        /// <summary>
        /// Stored as an ImportDefaults row with table "Facilities" and column "nFacilityUID".
        /// Reading it costs one database query.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal nDefaultFacilityUID {
            get {
                return this.lookupImportDefault("Facilities", "nFacilityUID");
            }
            set {
                this.updateImportDefaults("Facilities", "nFacilityUID", value);
            }
        }

        /// <summary>
        /// Stored as an ImportDefaults row with table "Types" and column "nTypeUID". Setting it to
        /// 0 or less on a saved setup removes the stored default.
        /// </summary>
        [ForeignKey("Type", "Types", "nTypeUID")]
        public decimal nDefaultTypeUID {
            get {
                return this.lookupImportDefault("Types", "nTypeUID");
            }
            set {
                this.updateImportDefaults("Types", "nTypeUID", value);
            }
        }

        /// <summary>
        /// Checks the four date format fields first and then runs the base rules. An error on one
        /// format does not stop the checks on the others or the base validation.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null) {
            // Turns null into an empty string and trims each value, since the NChar(10) columns
            // come back padded with trailing spaces. For example, "dd/MM/yyyy" padded to ten
            // characters is trimmed before the check.
            string[] formats = new string[]{
                (cDateFormat1 ?? string.Empty).Trim(),
                (cDateFormat2 ?? string.Empty).Trim(),
                (cDateFormat3 ?? string.Empty).Trim(),
                (cDateFormat4 ?? string.Empty).Trim()};
            // Keys match the property names by index, so each error is attached to its own form
            // field. Both arrays must stay in the same order.
            string[] keys = new string[] {"cDateFormat1", "cDateFormat2", "cDateFormat3", "cDateFormat4"};
            for (int i=0; i<formats.Length; i++) {
                if (!ImportHelper.ValidateFormat(formats[i])) {
                    // Adds a localized message under the matching key. Several formats may each
                    // add their own error.
                    state.AddModelError(keys[i], L.__("INVALID_DATE_FORMAT_MSG"));
                }
            }
            // Runs the two-argument Validate overload with the same model state and form data, so
            // its errors are added next to the format errors.
            this.Validate(state, formData);
        }
    }
}
