/*
 * Maps one row of dbo.ImportDefinitionFields to a LINQ to SQL entity and gives it static read
 * helpers and instance write helpers built on stored procedures. Each property setter compares the
 * new value with the old one and raises changing and changed notifications only when they differ.
 * Each public static method opens a NorbetraWebDataContext, delegates to an internal overload that
 * takes a caller's context so several calls can share one, and disposes it. Insert and Update
 * first stamp the audit fields through the inherited UpdateControlFields, then pass the properties
 * to the procedure in its positional order; Insert writes the returned key back onto the entity.
 */
using System;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Data.Services.Common;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using ForeignKey = bravator.Helpers.ForeignKeyAttribute;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key column for WCF Data Services, while the Table name is also
    /// parsed at runtime by TableName below.
    /// </summary>
    [DataServiceKey("nImportDefinitionFieldUID"), Table(Name = "dbo.ImportDefinitionFields")]
    public class ImportDefinitionField : MetTrackModel {
        /// <summary>
        /// Runs once before the type is first used and registers a type-description provider, so
        /// TypeDescriptor lookups (as used by DataAnnotations validation) also see attributes from
        /// any associated metadata class.
        /// </summary>
        static ImportDefinitionField()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportDefinitionField)), typeof(ImportDefinitionField));
        }

        #region Properties

        #region Model Property Definitions

        /// <summary>
        /// Holds -1 from the constructor until Insert stores the key returned by the insert
        /// procedure.
        /// </summary>
        private decimal _nImportDefinitionFieldUID;

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic-concurrency comparison.
        /// </summary>
        [Column(Storage = "_nImportDefinitionFieldUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never), Required]

        public decimal nImportDefinitionFieldUID
        {
            get { return this._nImportDefinitionFieldUID; }
            set
            {
                // SendPropertyChanging must run before the assignment so a change tracker can
                // record the original value; assigning an equal value raises no events, and every
                // setter below follows this same order.
                if (this._nImportDefinitionFieldUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportDefinitionFieldUID = value;
                    this.SendPropertyChanged("nImportDefinitionFieldUID");
                }
            }
        }

        private decimal _nImportDefinitionUID;

        /// <summary>
        /// Must name the same column as ThisKey on the ImportDefinition association, which joins
        /// through it.
        /// </summary>
        [Column(Storage = "_nImportDefinitionUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
        [ForeignKey("ImportDefinition", "ImportDefinitions", "nImportDefinitionUID")]

        public decimal nImportDefinitionUID
        {
            get { return this._nImportDefinitionUID; }
            set
            {
                if (this._nImportDefinitionUID != value)
                {
                        this.SendPropertyChanging();
                    this._nImportDefinitionUID = value;
                    this.SendPropertyChanged("nImportDefinitionUID");
                }
            }
        }

        private int _nOrder;

        [Column(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false), Required]

        public int nOrder
        {
            get { return this._nOrder; }
            set
            {
                if (this._nOrder != value)
                {
                    this.SendPropertyChanging();
                    this._nOrder = value;
                    this.SendPropertyChanged("nOrder");
                }
            }
        }

        private string _cTable;

        /// <summary>
        /// AllowEmptyStrings lets "" pass validation while null still fails, matching the NOT NULL
        /// column; StringLength mirrors NVarChar(128).
        /// </summary>
        [Column(Storage = "_cTable", DbType = "NVarChar(128) NOT NULL", CanBeNull = false), Required(AllowEmptyStrings = true), StringLength(128)]

        public string cTable
        {
            get { return this._cTable; }
            set
            {
                // String != compares by value, so null and "" count as different and assigning one
                // over the other raises change events.
                if (this._cTable != value)
                {
                    this.SendPropertyChanging();
                    this._cTable = value;
                    this.SendPropertyChanged("cTable");
                }
            }
        }

        private string _cField;

        [Column(Storage = "_cField", DbType = "NVarChar(128) NOT NULL", CanBeNull = false), Required(AllowEmptyStrings = true), StringLength(128)]

        public string cField
        {
            get { return this._cField; }
            set
            {
                if (this._cField != value)
                {
                    this.SendPropertyChanging();
                    this._cField = value;
                    this.SendPropertyChanged("cField");
                }
            }
        }

        private int _lActive;

        /// <summary>
        /// The predicate overload of GetList treats any nonzero lActive as active, so values such
        /// as 2 also count.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false), Required]

        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        private int _lDeleted;

        /// <summary>
        /// GetList without inactive rows keeps only rows where this is exactly 0.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false), Required]

        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                if (this._lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        private int _lApproved;

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false), Required]

        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                if (this._lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        private int _lAdded;

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false), Required]

        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        private decimal _nAddFacilityUID;

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]

        public override decimal nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        private decimal _nAddUserUID;

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]

        public override decimal nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Set by UpdateControlFields with the add stamp, but it is not among the arguments the
        /// insert procedure receives.
        /// </summary>
        private DateTime _tAddTime;

        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]

        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        private decimal _nUpdateFacilityUID;

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]

        public override decimal nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        private decimal _nUpdateUserUID;

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]

        public override decimal nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        private DateTime _tUpdateTime;

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]

        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        private DateTime _tMobileTime;
        /// <summary>
        /// Not among the values passed to the insert or update procedures.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Lifted != treats two nulls as equal and null versus a value as different, so clearing an
        /// already-null time raises no events.
        /// </summary>
        private Nullable<DateTime> _tSystemUpdateTime;

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]

        public override Nullable<DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable, and passed unchanged to both the insert and the update procedure.
        /// </summary>
        private Nullable<decimal> _nImportUID;

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]

        public Nullable<decimal> nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                if (this._nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        #endregion

        #region Child Properties

        /// <summary>
        /// Plain field rather than an entity reference, so assigning it neither raises change
        /// events nor changes nImportDefinitionUID.
        /// </summary>
        private ImportDefinition _ImportDefinition;

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep the parent out of both Json.NET and
        /// JavaScriptSerializer output, and EditorBrowsable hides it from IntelliSense.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "ImportDefinition_ImportDefinitionField", Storage = "_ImportDefinition", ThisKey = "nImportDefinitionUID", OtherKey = "nImportDefinitionUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore, JsonIgnore]
        public ImportDefinition ImportDefinition {
            get { return this._ImportDefinition; }
            set { this._ImportDefinition = value; }
        }

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Goes through the property setter, so even construction raises a change notification for
        /// the key.
        /// </summary>
        public ImportDefinitionField()
        {
            this.nImportDefinitionFieldUID = -1;
        }

                [ScriptIgnore, JsonIgnore]
public override string TableName { get { return this.GetType().GetCustomAttributes(false).OfType<TableAttribute>().FirstOrDefault().Name.Replace("dbo.", ""); } }
        [JsonIgnore, ScriptIgnore]
public override string PrimaryKeyName { get { return "nImportDefinitionFieldUID"; } }
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return this.nImportDefinitionFieldUID; } }

        /// <summary>
        /// Uses a short-lived context that is disposed before the key is returned.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The next key comes back as text through the ref argument, and decimal.Parse throws
            // FormatException if that text is not a number; the table name passed matches what
            // TableName returns.
            string uid = "";
            db.spl_NextUID("ImportDefinitionFields", "", false, ref uid);
            return decimal.Parse(uid);
        }
        /// <summary>
        /// Returns null when no row has the given key, because the internal overload ends in
        /// FirstOrDefault.
        /// </summary>
        public static ImportDefinitionField Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static ImportDefinitionField Retrieve(decimal id, NorbetraWebDataContext db){
            return db.spl_ImportDefinitionFields_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The result stays usable after the context is disposed because the internal overload has
        /// already copied the rows into a list.
        /// </summary>
        public static IQueryable<ImportDefinitionField> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ImportDefinitionField> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag is sent to the procedure as 1 or 0; ToList runs the procedure at once, and
            // AsQueryable only wraps that list, so any later Where or OrderBy runs in memory, not
            // in SQL.
            return db.spl_ImportDefinitionFields_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
        }
        public static IEnumerable<ImportDefinitionField> GetList(Expression<Func<ImportDefinitionField, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// The predicate is applied to the mapped table and translated to SQL, so it may only use
        /// members and calls LINQ to SQL can translate; ToList runs the query before the context
        /// can be disposed.
        /// </summary>
        internal static IEnumerable<ImportDefinitionField> GetList(Expression<Func<ImportDefinitionField, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                return db.ImportDefinitionFields.Where(predicate).Select(ob => ob).ToList();
            }
            // Without inactive rows a row must have lDeleted 0 and a nonzero lActive: lActive 1
            // with lDeleted 0 is kept, while lActive 1 with lDeleted 1 or lActive 0 is dropped.
            return db.ImportDefinitionFields.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping has to come first so the add facility and user the procedure receives are
            // the freshly stamped values.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure sets this through the ref argument; the later (decimal) cast throws
            // InvalidOperationException if it comes back null.
            var _nReturnUID = (decimal?)0;
            db.spl_ImportDefinitionFields_INSERT(nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref _nReturnUID);
            // Writing the new key back lets the same instance be updated or deleted afterwards.
            this.nImportDefinitionFieldUID = (decimal)_nReturnUID;
            return (decimal)_nReturnUID;
        }
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Uses the update stamp, and only the update facility and user are sent here; add-side
            // audit values pass through untouched.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ImportDefinitionFields_UPDATE(nImportDefinitionFieldUID, nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call does not throw; no result from the
            // procedure is read.
            return true;
        }
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // UpdateControlFields is not called here, so the update user and facility sent with
            // the key are whatever the entity already holds; the byte the procedure returns
            // through the ref argument is passed back, and the cast throws if it is null.
            var _nReturnValue = (byte?)0;
            db.spl_ImportDefinitionFields_DELETE(nImportDefinitionFieldUID, nUpdateUserUID, nUpdateFacilityUID, ref _nReturnValue);
            return (byte)_nReturnValue;
        }
        #endregion
    }
}
