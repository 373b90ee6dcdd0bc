/*
 * Maps one row of dbo.PackageTables through LINQ to SQL attributes and gives it static read
 * methods and overridden write methods from MetTrackModel. Each public static method opens its own
 * NorbetraWebDataContext, hands it to an internal overload, and disposes it on return; code that
 * already holds a context calls the internal overloads directly so several operations share one
 * context. Retrieval by key, the plain list, inserts, updates and deletes go through stored
 * procedures, while the predicate list queries the mapped table. Insert and Update stamp control
 * fields through the base class before calling their procedure, and every property setter raises
 * change notifications only when the value actually differs.
 */
using System;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    /// <summary>
    /// Table maps the class to the schema-qualified table for LINQ to SQL, and
    /// DataServiceKeyAttribute names the same key property that PrimaryKeyName returns, for WCF
    /// Data Services.
    /// </summary>
    [Table(Name = "dbo.PackageTables")]
    [DataServiceKeyAttribute("nPackageTableUID")]
    public class PackageTable : MetTrackModel
    {
        #region Declarations
        /// <summary>
        /// Backing fields named by each Column Storage value; when LINQ to SQL builds an instance
        /// from a query it writes these fields directly and skips the setters and their
        /// notifications.
        /// </summary>
        private decimal _nPackageTableUID;
        private byte _nTransferType;
        private string _cTableName;
        private string _cCustomWhere;
        private string _cAuthority;
        private int _nOrder;
        private byte _nAddAction;
        private byte _nUpdateAction;
        private byte _nDeleteAction;
        private string _mNotes;
        /// <summary>
        /// Integer flags rather than bools; the predicate GetList counts a row as live when
        /// lDeleted is 0 and lActive is any nonzero value.
        /// </summary>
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
        /// <summary>
        /// Nullable, unlike the other time fields, matching the nullable DateTime column.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;
        #endregion

        #region Constructors
        /// <summary>
        /// A new instance starts with key -1, which nPackageTableUID and PrimaryKey report until
        /// Insert replaces it with the key the insert procedure returns.
        /// </summary>
        public PackageTable()
        {
            nPackageTableUID = -1;
        }

        /// <summary>
        /// Runs once per AppDomain, before first use of the type, so TypeDescriptor-based consumers
        /// also see data annotations from any metadata class that a MetadataType attribute links to
        /// PackageTable.
        /// </summary>
        static PackageTable()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(PackageTable)), typeof(PackageTable));
        }
        #endregion

		#region Meta Data
		#region TableName
		/// <summary>
		/// The ignore attributes keep this metadata out of both JavaScriptSerializer and Json.NET
		/// output, so serialized rows carry only column data.
		/// </summary>
		[System.Web.Script.Serialization.ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore()]
		public override string TableName
		{
			// Unqualified name without the dbo schema; it is the same literal GetNewUID passes to
			// spl_NextUID.
			get { return "PackageTables"; }
		}
		#endregion

		#region PrimaryKeyName
		[System.Web.Script.Serialization.ScriptIgnore()]
		[Newtonsoft.Json.JsonIgnore()]
		public override string PrimaryKeyName
		{
			// Must match the key property's name, the same string given to
			// DataServiceKeyAttribute.
			get { return "nPackageTableUID"; }
		}
		#endregion

		#region PrimaryKey
		[System.Web.Script.Serialization.ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore()]
		public override decimal PrimaryKey
		{
			// Forwards to nPackageTableUID, so it returns -1 until the row has been inserted.
			get { return nPackageTableUID; }
		}
		#endregion
		#endregion

		#region Functions - CRUD
		#region GetNewUID
		/// <summary>
		/// Convenience overload; the context lives only for this one call.
		/// </summary>
		public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string strUID = "";
            // The procedure returns the next UID as a string through the ref argument; if it
            // leaves the argument unset, decimal.Parse gets the empty initial value and throws
            // FormatException. Parsing uses the current culture.
            db.spl_NextUID("PackageTables", "", false, ref strUID);
            return decimal.Parse(strUID);
        }
        #endregion

        #region Retrieve
        /// <summary>
        /// Returns null when the procedure yields no row, because FirstOrDefault is applied to its
        /// result.
        /// </summary>
        public static PackageTable Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static PackageTable Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_PackageTables_RETRIEVE(id).FirstOrDefault();
        }
        #endregion

        #region List
        /// <summary>
        /// The context is disposed as soon as this returns, so the result must already be
        /// materialized; the internal overload guarantees that.
        /// </summary>
        public static System.Linq.IQueryable<PackageTable> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static System.Linq.IQueryable<PackageTable> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure immediately, and AsQueryable only wraps the in-memory
            // list, so any further LINQ on the result runs as LINQ to Objects, not SQL. The bool
            // becomes 1 or 0 because the procedure takes an integer, and the procedure alone
            // decides what inactive means here.
            return db.spl_PackageTables_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static System.Collections.Generic.IEnumerable<PackageTable> GetList(
            System.Linq.Expressions.Expression<Func<PackageTable, bool>> predicate,
            bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Queries the mapped table rather than a procedure, so LINQ to SQL translates the
        /// predicate into SQL; the predicate may use only expressions it can translate, otherwise
        /// the failure surfaces when ToList executes.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<PackageTable> GetList(
            System.Linq.Expressions.Expression<Func<PackageTable, bool>> predicate,
            bool includeInactive,
            NorbetraWebDataContext db)
        {
            // With includeInactive true no flag filter is added. Otherwise a row with lActive 1
            // and lDeleted 0 is kept, while rows with lActive 1 and lDeleted 1, or lActive 0 and
            // lDeleted 0, are dropped.
            if (includeInactive)
            {
                // ToList forces execution while the context is still open; the public overload
                // disposes it straight after, so deferred enumeration would fail.
                return db.PackageTables.Where(predicate).Select(ob => ob).ToList();
            }
            return db.PackageTables.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }
        #endregion

        #region Insert
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping comes first so any control fields it sets are already in the values passed
            // to the procedure. The time properties are not among the insert arguments.
            UpdateControlFields(db, StampType.AddStamp);
            decimal? nNewUID = 0;
            // The procedure returns the new key through the nullable ref argument; its starting
            // value of 0 is only an initial value.
            db.spl_PackageTables_INSERT(nTransferType, cTableName, cCustomWhere, cAuthority, nOrder, nAddAction, nUpdateAction, nDeleteAction, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewUID);
            // The key is stored on the object so later Update and Delete calls address the
            // inserted row; if the procedure returns null, Value throws InvalidOperationException
            // before any assignment.
            nPackageTableUID = nNewUID.Value;
            return nNewUID.Value;
        }
        #endregion

        #region Update
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Uses the update stamp and passes the update facility and user, not the add values,
            // along with the key to locate the row.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PackageTables_UPDATE(nPackageTableUID, nTransferType, cTableName, cCustomWhere, cAuthority, nOrder, nAddAction, nUpdateAction, nDeleteAction, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true unconditionally; failures surface only as exceptions thrown by the
            // procedure call.
            return true;
        }
        #endregion

        #region Delete
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Unlike Insert and Update, no control fields are stamped, so the update user and
            // facility are passed exactly as the object currently holds them.
            byte? nDeleted = 0;
            db.spl_PackageTables_DELETE(nPackageTableUID, nUpdateUserUID, nUpdateFacilityUID, ref nDeleted);
            // Returns the byte the procedure writes back; Value throws InvalidOperationException
            // if it is left null.
            return nDeleted.Value;
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Every property below follows one pattern: compare, then SendPropertyChanging, assign,
        /// and SendPropertyChanged with the property name, so assigning an equal value raises
        /// nothing. UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency
        /// checks.
        /// </summary>
        [Column(Storage = "_nPackageTableUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nPackageTableUID
        {
            get { return _nPackageTableUID; }
            set
            {
                if (_nPackageTableUID != value)
                {
                    SendPropertyChanging();
                    _nPackageTableUID = value;
                    SendPropertyChanged("nPackageTableUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nTransferType", DbType = "TinyInt NOT NULL", CanBeNull = false)]
        public byte nTransferType
        {
            get { return _nTransferType; }
            set
            {
                if (_nTransferType != value)
                {
                    SendPropertyChanging();
                    _nTransferType = value;
                    SendPropertyChanged("nTransferType");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings permits an empty string but still rejects null, matching the NOT NULL
        /// column; StringLength(50) mirrors NVarChar(50). String comparison with != is by value, so
        /// reassigning equal text raises no notification.
        /// </summary>
        [Column(Storage = "_cTableName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string cTableName
        {
            get { return _cTableName; }
            set
            {
                if (_cTableName != value)
                {
                    SendPropertyChanging();
                    _cTableName = value;
                    SendPropertyChanged("cTableName");
                }
            }
        }

        /// <summary>
        /// Nullable NVarChar(MAX) with no length attribute, so null and text of any length both
        /// pass validation.
        /// </summary>
        [Column(Storage = "_cCustomWhere", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string cCustomWhere
        {
            get { return _cCustomWhere; }
            set
            {
                if (_cCustomWhere != value)
                {
                    SendPropertyChanging();
                    _cCustomWhere = value;
                    SendPropertyChanged("cCustomWhere");
                }
            }
        }

        /// <summary>
        /// Same rules as cTableName: empty allowed, null rejected, at most 50 characters.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cAuthority", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cAuthority
        {
            get { return _cAuthority; }
            set
            {
                if (_cAuthority != value)
                {
                    SendPropertyChanging();
                    _cAuthority = value;
                    SendPropertyChanged("cAuthority");
                }
            }
        }

        /// <summary>
        /// Passed to both insert and update procedures; no range check is done here.
        /// </summary>
        [Column(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int nOrder
        {
            get { return _nOrder; }
            set
            {
                if (_nOrder != value)
                {
                    SendPropertyChanging();
                    _nOrder = value;
                    SendPropertyChanged("nOrder");
                }
            }
        }

        /// <summary>
        /// The three action bytes are passed unchanged to the insert and update procedures; nothing
        /// in this class reads their values.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddAction", DbType = "TinyInt NOT NULL", CanBeNull = false)]
        public byte nAddAction
        {
            get { return _nAddAction; }
            set
            {
                if (_nAddAction != value)
                {
                    SendPropertyChanging();
                    _nAddAction = value;
                    SendPropertyChanged("nAddAction");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateAction", DbType = "TinyInt NOT NULL", CanBeNull = false)]
        public byte nUpdateAction
        {
            get { return _nUpdateAction; }
            set
            {
                if (_nUpdateAction != value)
                {
                    SendPropertyChanging();
                    _nUpdateAction = value;
                    SendPropertyChanged("nUpdateAction");
                }
            }
        }

        [Required]
        [Column(Storage = "_nDeleteAction", DbType = "TinyInt NOT NULL", CanBeNull = false)]
        public byte nDeleteAction
        {
            get { return _nDeleteAction; }
            set
            {
                if (_nDeleteAction != value)
                {
                    SendPropertyChanging();
                    _nDeleteAction = value;
                    SendPropertyChanged("nDeleteAction");
                }
            }
        }

        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return _mNotes; }
            set
            {
                if (_mNotes != value)
                {
                    SendPropertyChanging();
                    _mNotes = value;
                    SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag; the predicate GetList requires it to be nonzero when inactive
        /// rows are excluded.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// The predicate GetList requires exactly 0 here when inactive rows are excluded.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Passed to the insert procedure only; Update sends nUpdateFacilityUID instead.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Stored and notified like the other columns but not passed to the insert or update
        /// procedures.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    SendPropertyChanging();
                    _tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Sent by both Update and Delete; Delete uses whatever value is held, since it stamps
        /// nothing first.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        /// <summary>
        /// Sent by both Update and Delete, as with nUpdateFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    SendPropertyChanging();
                    _tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Lifted nullable comparison: null and a value are unequal, so setting null over a value,
        /// or a value over null, raises notifications, while null over null does not.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable key passed to both the insert and update procedures, so null is a valid value
        /// to save.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion
    }
}
