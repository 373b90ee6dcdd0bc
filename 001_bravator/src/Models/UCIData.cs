/*
 * Maps one row of the dbo.UCIData table, a setting that attaches a property name and a text value
 * to a model and field pair, and wraps the stored procedures that create, read, update and delete
 * those rows. Instance persistence goes through Insert, Update and Delete, which pass the row's
 * values to the matching procedure, with Insert and Update stamping control fields first. Static
 * helpers keep two process-wide caches keyed by model and field: one holds active setting rows and
 * the other holds field security results. Both fill lazily on first lookup, or all at once through
 * InitializeCache. GetFieldProperty reads straight from the database and creates a row with a
 * default value when none exists, and a reflection helper picks a render type for a property from
 * its name, type and length attribute.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Data.Services.Common;
namespace bravator.Models
{
    [DataServiceKey("nUCIDataUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UCIData")]
    public partial class UCIData : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; each is exposed through the property named after
        /// it, and LINQ to SQL writes the Storage field directly when it materializes rows, so
        /// setter hooks do not fire while loading.
        /// </summary>
        private decimal _nUCIDataUID;
        private string _cModel;
        private string _cField;
        private string _cProperty;
        private string _cValue;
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
        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hooks called by each property setter before and after a change; under C# rules a
        /// partial method with no implementing body is dropped along with its calls, so they cost
        /// nothing unless another part of the class defines them.
        /// </summary>
        partial void OnnUCIDataUIDChanging(decimal value);
        partial void OnnUCIDataUIDChanged();
        partial void OncModelChanging(string value);
        partial void OncModelChanged();
        partial void OncFieldChanging(string value);
        partial void OncFieldChanged();
        partial void OncPropertyChanging(string value);
        partial void OncPropertyChanged();
        partial void OncValueChanging(string value);
        partial void OncValueChanged();
        partial void OnlActiveChanging(int value);
        partial void OnlActiveChanged();
        partial void OnlDeletedChanging(int value);
        partial void OnlDeletedChanged();
        partial void OnlApprovedChanging(int value);
        partial void OnlApprovedChanged();
        partial void OnlAddedChanging(int value);
        partial void OnlAddedChanged();
        partial void OnnAddFacilityUIDChanging(decimal value);
        partial void OnnAddFacilityUIDChanged();
        partial void OnnAddUserUIDChanging(decimal value);
        partial void OnnAddUserUIDChanged();
        partial void OntAddTimeChanging(System.DateTime value);
        partial void OntAddTimeChanged();
        partial void OnnUpdateFacilityUIDChanging(decimal value);
        partial void OnnUpdateFacilityUIDChanged();
        partial void OnnUpdateUserUIDChanging(decimal value);
        partial void OnnUpdateUserUIDChanged();
        partial void OntUpdateTimeChanging(System.DateTime value);
        partial void OntUpdateTimeChanged();
        partial void OntMobileTimeChanging(System.DateTime value);
        partial void OntMobileTimeChanged();
        partial void OntSystemUpdateTimeChanging(System.Nullable<System.DateTime> value);
        partial void OntSystemUpdateTimeChanged();
        partial void OnnImportUIDChanging(System.Nullable<decimal> value);
        partial void OnnImportUIDChanged();
        #endregion





        /// <summary>
        /// Process-wide cache of active, non-deleted rows per model and field; its keys are
        /// objConfig instances with Mode left null.
        /// </summary>
        private static Dictionary<UCIData.objConfig, List<UCIData>> configCache = new Dictionary<objConfig,List<UCIData>>();

        /// <summary>
        /// Cache of security procedure results per model, field and mode name;
        /// InvalidateSecurityCache empties it, while nothing in this class clears configCache.
        /// </summary>
        private static Dictionary<UCIData.objConfig, List<spl_GetFieldSecurityConfigResult>> fieldSecurityCache = new Dictionary<objConfig, List<spl_GetFieldSecurityConfigResult>>();

        static UCIData()
        {
            // Registers a description provider so TypeDescriptor-based consumers see attributes
            // declared on a metadata class associated with UCIData as if they were on UCIData
            // itself; the static constructor runs this once, before the type is first used.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(UCIData)), typeof(UCIData));
        }

        /// <summary>
        /// New instances start unsaved; Insert later replaces the -1 key with the value the insert
        /// procedure returns.
        /// </summary>
        public UCIData()
        {
            nUCIDataUID = -1; // flag as not specified, never use a default value that might conceivably be used in the database
        }

        /// <summary>
        /// These identity overrides are hidden from both JSON serializers so they do not appear as
        /// data in serialized payloads.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "UCIData"; } }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nUCIDataUID"; } }

        [Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override decimal PrimaryKey { get { return this.nUCIDataUID; } }

        #region public static methods

        /// <summary>
        /// Convenience overload that opens its own data context for one call and disposes it
        /// afterwards; the internal overload lets a caller share one context with other work.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Asks the numbering procedure for the next key of the UCIData table; the procedure hands
        /// it back through a string reference argument, so it is parsed to decimal here, and
        /// decimal.Parse throws if the text is not a number.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db){
            string uid = "";
            db.spl_NextUID("UCIData", "", false, ref uid);
            return decimal.Parse(uid);
        }

        public static UCIData Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return UCIData.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Runs the retrieve procedure and takes the first row, so an unknown id yields null rather
        /// than an exception.
        /// </summary>
        internal static UCIData Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_UCIData_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed when this returns, which still works because the internal
        /// overload materializes with ToList; the IQueryable handed back is an in-memory sequence,
        /// and further operators on it run as LINQ to Objects, not SQL.
        /// </summary>
        public static IQueryable<UCIData> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<UCIData> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive is sent to the list procedure as an int flag, 1 or 0.
            return db.spl_UCIData_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<UCIData>();
        }

        public static IEnumerable<UCIData> GetList(System.Linq.Expressions.Expression<Func<UCIData, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree so LINQ to SQL can translate it into the query's
        /// WHERE clause, which means it may use only members that translate; ToList runs the query
        /// before the caller's context is disposed.
        /// </summary>
        internal static IEnumerable<UCIData> GetList(System.Linq.Expressions.Expression<Func<UCIData, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var list = (from ob in db.UCIData.Where(predicate) select ob);
                return list.ToList();
            }
            else
            {
                // Active means lDeleted equal to 0 and lActive anything but 0, the same test the
                // cache loaders use; with includeInactive true both flags are ignored.
                var list = (from ob in db.UCIData.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob);
                return list.ToList();
            }

        }
        #endregion

        /// <summary>
        /// Stamps the add control fields first, so the add user and facility passed to the
        /// procedure are current. The key comes back through the nullable reference argument and is
        /// written to nUCIDataUID, replacing the -1 placeholder; if the procedure leaves it null,
        /// .Value throws InvalidOperationException.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);

            decimal? p_nUCIDataUID = 0;
            db.spl_UCIData_INSERT(this.cModel, this.cField, this.cProperty, this.cValue, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref p_nUCIDataUID);
            this.nUCIDataUID = p_nUCIDataUID.Value;
            return p_nUCIDataUID.Value;
        }

        /// <summary>
        /// Applies update stamps, then sends the key plus the editable columns with the update user
        /// and facility; it returns true on every path, so failures surface only as exceptions from
        /// the procedure call.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_UCIData_UPDATE(this.nUCIDataUID, this.cModel, this.cField, this.cProperty, this.cValue, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Passes the key and the current update user and facility, which are not stamped here, so
        /// they hold whatever the instance last had; the byte result code from the procedure is
        /// returned unchanged, and a null output would make .Value throw.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? results = 0;
            db.spl_UCIData_DELETE(this.nUCIDataUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref results);
            return results.Value;
        }

        #region Properties

        /// <summary>
        /// Primary key column; UpdateCheck.Never keeps it out of LINQ to SQL optimistic concurrency
        /// comparisons.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUCIDataUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull = false, UpdateCheck=UpdateCheck.Never)]
        [global::System.ComponentModel.DataAnnotations.Required()]
        public decimal nUCIDataUID
        {
            get
            {
                return this._nUCIDataUID;
            }
            set
            {
                // Setting the same value is a no-op; otherwise the order is partial Changing hook,
                // SendPropertyChanging, store, SendPropertyChanged with the property name, then
                // partial Changed hook, and every setter in this class repeats this sequence.
                if ((this._nUCIDataUID != value))
                {
                    this.OnnUCIDataUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUCIDataUID = value;
                    this.SendPropertyChanged("nUCIDataUID");
                    this.OnnUCIDataUIDChanged();
                }
            }
        }

        /// <summary>
        /// Model name half of the cache key; StringLength(150) mirrors the NVarChar(150) column,
        /// and getRenderType would classify this property as Textbox because 150 is not above 255.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cModel", DbType="NVarChar(150)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cModel
        {
            get
            {
                return this._cModel;
            }
            set
            {
                if ((this._cModel != value))
                {
                    this.OncModelChanging(value);
                    this.SendPropertyChanging();
                    this._cModel = value;
                    this.SendPropertyChanged("cModel");
                    this.OncModelChanged();
                }
            }
        }

        /// <summary>
        /// Field name half of the cache key, limited to 50 characters to match its column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField", DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cField
        {
            get
            {
                return this._cField;
            }
            set
            {
                if ((this._cField != value))
                {
                    this.OncFieldChanging(value);
                    this.SendPropertyChanging();
                    this._cField = value;
                    this.SendPropertyChanged("cField");
                    this.OncFieldChanged();
                }
            }
        }

        /// <summary>
        /// Setting name within a model and field; GetFieldProperty and UpdateFieldPropertyCache
        /// match on it exactly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProperty", DbType="NVarChar(50)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cProperty
        {
            get
            {
                return this._cProperty;
            }
            set
            {
                if ((this._cProperty != value))
                {
                    this.OncPropertyChanging(value);
                    this.SendPropertyChanging();
                    this._cProperty = value;
                    this.SendPropertyChanged("cProperty");
                    this.OncPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Setting value stored as text whatever the setting means; UpdateFieldPropertyCache
        /// changes it only on cached instances.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cValue", DbType="NVarChar(150)", CanBeNull=true)]
        [global::System.ComponentModel.DataAnnotations.StringLength(150)]
        public string cValue
        {
            get
            {
                return this._cValue;
            }
            set
            {
                if ((this._cValue != value))
                {
                    this.OncValueChanging(value);
                    this.SendPropertyChanging();
                    this._cValue = value;
                    this.SendPropertyChanged("cValue");
                    this.OncValueChanged();
                }
            }
        }


        #endregion

        #region Interface implementations

        /// <summary>
        /// Int flag overriding a base member; every filter in this class treats any nonzero lActive
        /// as active.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnlActiveChanging(value);
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                    this.OnlActiveChanged();
                }
            }
        }

        /// <summary>
        /// Only 0 counts as not deleted in every filter in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnlDeletedChanging(value);
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                    this.OnlDeletedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnlApprovedChanging(value);
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                    this.OnlApprovedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnlAddedChanging(value);
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                    this.OnlAddedChanged();
                }
            }
        }

        /// <summary>
        /// Insert sends this and nAddUserUID to the procedure right after UpdateControlFields runs
        /// with StampType.AddStamp.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnnAddFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                    this.OnnAddFacilityUIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnnAddUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                    this.OnnAddUserUIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OntAddTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                    this.OntAddTimeChanged();
                }
            }
        }

        /// <summary>
        /// Update and Delete both send the update facility and user, but only Update refreshes them
        /// first through UpdateControlFields.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnnUpdateFacilityUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                    this.OnnUpdateFacilityUIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OnnUpdateUserUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                    this.OnnUpdateUserUIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OntUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                    this.OntUpdateTimeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [global::System.ComponentModel.DataAnnotations.Required()]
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
                    this.OntMobileTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                    this.OntMobileTimeChanged();
                }
            }
        }

        /// <summary>
        /// Nullable column with no Required attribute, unlike the other time columns; none of the
        /// procedures called here receive it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
                    this.OntSystemUpdateTimeChanging(value);
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                    this.OntSystemUpdateTimeChanged();
                }
            }
        }

        /// <summary>
        /// Nullable value sent by both Insert and Update; unlike the control fields it is not an
        /// override. getRenderType would classify it as Lookup from its UID suffix.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
                    this.OnnImportUIDChanging(value);
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                    this.OnnImportUIDChanged();
                }
            }
        }
        #endregion

        #region static methods

        /// <summary>
        /// The whole check-then-load runs under one lock, including the database call, so two
        /// threads asking for the same key cannot both add an entry, and other lookups wait while
        /// the query runs. Results are cached even when empty, so a missing configuration is not
        /// queried again until InvalidateSecurityCache.
        /// </summary>
        private static List<spl_GetFieldSecurityConfigResult> getFieldSecurityCache(string model, string field, bravator.Helpers.ModuleType mode = bravator.Helpers.ModuleType.METTeam)
        {
            lock (fieldSecurityCache)
            {
            // Keys are matched by their string fields rather than by dictionary lookup; the mode
            // enum is turned into its name for this comparison, for the stored key and for the
            // procedure.
            bool found = (from w in fieldSecurityCache.Keys
                          where w.Model == model && w.Field == field && w.Mode == mode.ToString()
                          select w).Any();
            
            if (found)
            {
                // FirstOrDefault finds a real entry here because found was true inside the same
                // lock.
                return  fieldSecurityCache.Where(w => w.Key.Model == model && w.Key.Field == field && w.Key.Mode == mode.ToString()).FirstOrDefault().Value;
            }
            else
            {
                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    var results = db.spl_GetFieldSecurityConfig(model, field, mode.ToString()).ToList();
                    var cfg = new objConfig { Model = model, Field = field, Mode = mode.ToString() };
                    fieldSecurityCache.Add(cfg, results);
                    return results;
                }
            }
            }
        }

        /// <summary>
        /// Same lazy pattern without a mode: a miss queries active, non-deleted rows for the pair
        /// and stores the list. The returned list and its UCIData objects are the cached instances
        /// themselves, so changes a caller makes to them, as UpdateFieldPropertyCache does, are
        /// seen by later callers.
        /// </summary>
        private static List<UCIData> getFieldConfigCache(string model, string field)
        {
            lock (configCache)
            {
            
            bool found = (from w in configCache.Keys
                          where w.Model == model && w.Field == field
                          select w).Any();
            if (found)
            {
                return configCache
                    .Where(w => w.Key.Model == model && w.Key.Field == field)
                    .FirstOrDefault().Value;
            }
            else
            {
                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    // LINQ to SQL translates this filter, and ToList runs it before the context is
                    // disposed, so the cache holds materialized objects rather than a deferred
                    // query.
                    var results = db.UCIData.Where(record => record.cModel == model &&
                        record.cField == field &&
                        record.lActive != 0 &&
                        record.lDeleted == 0).ToList();
                    var cfg = new objConfig { Model = model, Field = field };
                    configCache.Add(cfg, results);
                    return results;
                }                
            }
            }
        }

        /// <summary>
        /// Only the four strings are set here; the value returned by the parameterless Insert is
        /// passed back as the new key, which GetFieldProperty then uses to retrieve the row.
        /// </summary>
        public static decimal CreateFieldProperty(string Model, string Field, string Property, string Value)
        {
            UCIData config = new UCIData
            {
                cModel = Model,
                cField = Field,
                cProperty = Property,
                cValue = Value
            };

            return config.Insert();
        }

        /// <summary>
        /// Always asks for the METTeam mode, so through this class's public methods no other mode
        /// is ever loaded into the security cache.
        /// </summary>
        public static List<spl_GetFieldSecurityConfigResult> GetFieldSecurity(string Model, string Field)
        {
            return getFieldSecurityCache(Model, Field, bravator.Helpers.ModuleType.METTeam);
        }

        public static List<UCIData> GetFieldConfig(string Model, string Field)
        {
            return getFieldConfigCache(Model, Field);
        }

        /// <summary>
        /// Warms both caches: one query reads the distinct model and field pairs of active rows,
        /// then each pair goes through the normal lazy loaders, costing one query per cache for
        /// each pair not already cached. Pairs already present are left as they are, so this does
        /// not refresh stale entries.
        /// </summary>
        public static void InitializeCache()
        {
            using (var db = new NorbetraWebDataContext())
            {
                var records = db.UCIData.Where(uci => uci.lDeleted == 0 && uci.lActive != 0).Select(uci => new { uci.cModel, uci.cField }).Distinct().ToList();
                foreach (var record in records)
                {
                    getFieldConfigCache(record.cModel, record.cField);
                    getFieldSecurityCache(record.cModel, record.cField, bravator.Helpers.ModuleType.METTeam);
                }
               
            }
        }

        /// <summary>
        /// Cache key holder; it does not override Equals or GetHashCode, so two instances with
        /// equal strings are different dictionary keys, which is why the loaders scan Keys by value
        /// instead of using the dictionary's hashing.
        /// </summary>
        private class objConfig
        {
            public string Model;
            public string Field;
            public string Mode;
        }

        /// <summary>
        /// Reads the database directly, bypassing configCache, and takes the most recently updated
        /// active row for the model, field and property. With no match it inserts a row holding
        /// DefaultValue and reads it back by its new key through a separate context; for example, a
        /// missing Width property with DefaultValue "10" comes back as a new row whose cValue is
        /// "10". Cached lists do not receive that new row.
        /// </summary>
        public static UCIData GetFieldProperty(string Model, string Field, string Property, string DefaultValue = "")
        {
            using (var db = new NorbetraWebDataContext())
            {
                var results = db.UCIData.Where(property => property.cProperty == Property && 
                    property.lDeleted == 0 && 
                    property.lActive != 0 &&
                    property.cField == Field &&
                    property.cModel == Model).OrderByDescending(property => property.tUpdateTime).FirstOrDefault();
                if (results == null)
                {
                    var id = CreateFieldProperty(Model, Field, Property, DefaultValue);
                    results = UCIData.Retrieve(id);
                }
                return results;
            }
        }

        /// <summary>
        /// Changes only the in-memory cached object, nothing in the database; if the pair is not
        /// cached yet, GetFieldConfig loads it first, and if no cached row has that property the
        /// call does nothing. Only the first matching row is changed.
        /// </summary>
        public static void UpdateFieldPropertyCache(string Model, string Field, string Property, string Value)
        {
            var config = GetFieldConfig(Model, Field).Where(property => property.cProperty == Property).FirstOrDefault();
            if (config != null) config.cValue = Value;
        }

        /// <summary>
        /// Clears only the security cache; the next GetFieldSecurity call for each pair reloads
        /// from the procedure.
        /// </summary>
        public static void InvalidateSecurityCache()
        {
            lock (fieldSecurityCache) fieldSecurityCache.Clear();
        }

        /// <summary>
        /// Classifies a property by checks in a fixed order where the first match wins: names
        /// ending in UID are Lookup before any type test, so nImportUID is Lookup though it is a
        /// nullable decimal, and names starting with lowercase l are Checkbox, so lActive is
        /// Checkbox though it is an int.
        /// </summary>
        private static string getRenderType(System.Reflection.PropertyInfo property)
        {
            // Nullable wrappers are unwrapped first so tSystemUpdateTime is tested as DateTime and
            // becomes DatePicker.
            var propertyType = GetNonNullableType(property.PropertyType);
            
            if (property.Name.EndsWith("UID"))
            {
                return "Lookup";
            }
            if (property.Name.StartsWith("l"))
            {
                return "Checkbox";
            }
            if (propertyType == typeof(string))
            {
                // Strings become Memo only with a StringLength above 255; a string limited to 150,
                // or one with no attribute, becomes Textbox.
                var maxLength = (System.ComponentModel.DataAnnotations.StringLengthAttribute)
                    property.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.StringLengthAttribute), true).FirstOrDefault();
                if (maxLength != null && maxLength.MaximumLength > 255)
                {
                    return "Memo";
                }
                else
                {
                    return "Textbox";
                }
            }
            if (propertyType == typeof(DateTime))
            {
                return "DatePicker";
            }
            if (propertyType == typeof(bool))
            {
                return "Checkbox";
            }
            // decimal is not a primitive in .NET, so a decimal property that the name checks miss
            // falls through to Textbox, while int or double become Number.
            if (propertyType.IsPrimitive)
            {
                return "Number";
            }

            return "Textbox";
        }

        private static bool IsNullableType(System.Type type)
        {
            // True for Nullable<T> types such as DateTime?; false for reference types and plain
            // value types.
            return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        private static System.Type GetNonNullableType(System.Type type)
        {
            // Returns T for Nullable<T> and the type itself otherwise; for example
            // Nullable<DateTime> gives DateTime and string stays string.
            if (!IsNullableType(type)) return type;
            return type.GetGenericArguments()[0];
        }

        #endregion

    }
}
