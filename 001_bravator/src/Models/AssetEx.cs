/*
 * Maps one row of the AssetEx table. Each row is tied to an asset through nAssetUID and holds
 * numbered text, date, decimal, integer and long-text columns, plus the control columns shared
 * with MetTrackModel. Reads use stored procedures (retrieve by key, list) or LINQ queries on
 * db.AssetEx, and writes use the insert, update and delete procedures. Each static read has two
 * overloads: one opens and disposes its own context, the other takes a caller's context so several
 * calls can share one. Property setters raise change notifications only on a real change, so LINQ
 * to SQL can track which columns were modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The extended (user-defined) fields of an asset, as ExDef names them.
    /// </summary>
    [DataServiceKey("nAssetExUID")]
    [Table(Name = "dbo.AssetEx")]
    public class AssetEx : MetTrackModel
    {
        /// <summary>
        /// Backing fields named by each Column's Storage, so LINQ to SQL fills these fields
        /// directly when it loads a row instead of going through the setters.
        /// </summary>
        private decimal _nAssetExUID;
        private decimal _nAssetUID;
        /// <summary>
        /// The column groups follow their DbType: cField holds text up to 50 characters, tField
        /// dates, nField decimals with two places, lField integers and mField unbounded text; every
        /// one of them may be null.
        /// </summary>
        private string _cField1;
        private string _cField2;
        private string _cField3;
        private string _cField4;
        private string _cField5;
        private string _cField6;
        private string _cField7;
        private string _cField8;
        private string _cField9;
        private string _cField10;
        private DateTime? _tField1;
        private DateTime? _tField2;
        private DateTime? _tField3;
        private DateTime? _tField4;
        private DateTime? _tField5;
        private decimal? _nField1;
        private decimal? _nField2;
        private decimal? _nField3;
        private decimal? _nField4;
        private decimal? _nField5;
        private decimal? _nField6;
        private decimal? _nField7;
        private decimal? _nField8;
        private decimal? _nField9;
        private decimal? _nField10;
        private int? _lField1;
        private int? _lField2;
        private int? _lField3;
        private int? _lField4;
        private int? _lField5;
        private int? _lField6;
        private int? _lField7;
        private int? _lField8;
        private int? _lField9;
        private int? _lField10;
        private string _mField1;
        private string _mField2;
        /// <summary>
        /// Control columns that override MetTrackModel members; UpdateControlFields fills the add
        /// or update stamps before a write.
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
        /// <summary>
        /// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not arguments of the insert
        /// or update procedures, so Insert and Update do not send values set on them here.
        /// </summary>
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;

        /// <summary>
        /// Runs once, before the first use of the type, and registers the associated-metadata
        /// description provider so component-model lookups of AssetEx's attributes go through it.
        /// </summary>
        static AssetEx()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetEx)), typeof(AssetEx));
        }

        public AssetEx()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nAssetExUID = -1;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this table metadata out of both Newtonsoft and
        /// JavaScriptSerializer output, so only column values reach the client.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "AssetEx"; } }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nAssetExUID"; } }

        /// <summary>
        /// The same value as nAssetExUID, so it reads -1 for a row that has not been inserted yet.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nAssetExUID; } }

        #region Statics
        /// <summary>
        /// Opens a context only for this one call and disposes it when the key has been read.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next number into uid as text through the ref argument, and
            // it is parsed as a decimal; text that isn't a number makes decimal.Parse throw.
            string uid = "";
            db.spl_NextUID("AssetEx", "", false, ref uid);
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Returns null when the procedure yields no row for the key, because the result is taken
        /// with FirstOrDefault.
        /// </summary>
        public static AssetEx Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static AssetEx Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_AssetEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The flag goes to the list procedure as 1 or 0; which rows that lets through is up to the
        /// procedure.
        /// </summary>
        public static IQueryable<AssetEx> GetList(bool includeInactive = false)
        {
            // The context is disposed on return, but the rows remain usable because the inner
            // overload has already loaded them all into a list.
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        internal static IQueryable<AssetEx> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_AssetEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless list, this one queries the table through LINQ, so the predicate
        /// must be translatable to SQL; ToList runs the query before the context is disposed.
        /// </summary>
        public static IEnumerable<AssetEx> GetList(Expression<Func<AssetEx, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        internal static IEnumerable<AssetEx> GetList(Expression<Func<AssetEx, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive the predicate alone decides, so deleted and inactive rows are
            // returned too.
            if (includeInactive)
                return db.AssetEx.Where(predicate).ToList();
            // Keeps only rows that are both undeleted and active: lDeleted 0 with lActive 1
            // passes, lActive 0 is dropped, and lDeleted 1 is dropped whatever lActive holds.
            return db.AssetEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // id is an output of the procedure; its starting 0 is overwritten through ref, and
            // reading id.Value throws if the procedure leaves it null.
            decimal? id = 0;
            db.spl_AssetEx_INSERT(nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Stores the new key on the instance as well as returning it, so a later Update or
            // Delete on the same object targets the inserted row rather than -1.
            nAssetExUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// Stamps the update user, facility and time first, because the update user and facility
        /// are among the procedure's arguments.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_AssetEx_UPDATE(nAssetExUID, nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call does not throw; the number of rows changed
            // is not checked.
            return true;
        }

        /// <summary>
        /// Passes the update user and facility that are already on the instance, as loaded or last
        /// stamped, since nothing is stamped here.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            db.spl_AssetEx_DELETE(nAssetExUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            // The procedure reports its outcome as a byte through ref, and that byte is returned
            // unchanged to the caller.
            return result.Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The key column is excluded from LINQ to SQL's optimistic concurrency check by
        /// UpdateCheck.Never.
        /// </summary>
        [Required]
        [Column(Storage = "_nAssetExUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nAssetExUID
        {
            get { return _nAssetExUID; }
            // Every setter follows this pattern: SendPropertyChanging before the write and
            // SendPropertyChanged after it, both skipped when the value is unchanged. The
            // constructor's -1 differs from the field's default of 0, so even that assignment
            // notifies.
            set { if (_nAssetExUID != value) { SendPropertyChanging(); _nAssetExUID = value; SendPropertyChanged("nAssetExUID"); } }
        }
        /// <summary>
        /// Required and NOT NULL: each AssetEx row must name its asset, and the ForeignKey
        /// attribute ties this value to the Assets key nAssetUID.
        /// </summary>
        [Required]
        [ForeignKey("Asset", "Assets", "nAssetUID")]
        [Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nAssetUID
        {
            get { return _nAssetUID; }
            set { if (_nAssetUID != value) { SendPropertyChanging(); _nAssetUID = value; SendPropertyChanged("nAssetUID"); } }
        }
        /// <summary>
        /// Text values are limited to 50 characters by the column's NVarChar(50) type; longer text
        /// belongs in mField1 or mField2.
        /// </summary>
        [Column(Storage = "_cField1", DbType = "NVarChar(50)")]
        public string cField1
        {
            get { return _cField1; }
            set { if (_cField1 != value) { SendPropertyChanging(); _cField1 = value; SendPropertyChanged("cField1"); } }
        }
        [Column(Storage = "_cField2", DbType = "NVarChar(50)")]
        public string cField2
        {
            get { return _cField2; }
            set { if (_cField2 != value) { SendPropertyChanging(); _cField2 = value; SendPropertyChanged("cField2"); } }
        }
        [Column(Storage = "_cField3", DbType = "NVarChar(50)")]
        public string cField3
        {
            get { return _cField3; }
            set { if (_cField3 != value) { SendPropertyChanging(); _cField3 = value; SendPropertyChanged("cField3"); } }
        }
        [Column(Storage = "_cField4", DbType = "NVarChar(50)")]
        public string cField4
        {
            get { return _cField4; }
            set { if (_cField4 != value) { SendPropertyChanging(); _cField4 = value; SendPropertyChanged("cField4"); } }
        }
        [Column(Storage = "_cField5", DbType = "NVarChar(50)")]
        public string cField5
        {
            get { return _cField5; }
            set { if (_cField5 != value) { SendPropertyChanging(); _cField5 = value; SendPropertyChanged("cField5"); } }
        }
        [Column(Storage = "_cField6", DbType = "NVarChar(50)")]
        public string cField6
        {
            get { return _cField6; }
            set { if (_cField6 != value) { SendPropertyChanging(); _cField6 = value; SendPropertyChanged("cField6"); } }
        }
        [Column(Storage = "_cField7", DbType = "NVarChar(50)")]
        public string cField7
        {
            get { return _cField7; }
            set { if (_cField7 != value) { SendPropertyChanging(); _cField7 = value; SendPropertyChanged("cField7"); } }
        }
        [Column(Storage = "_cField8", DbType = "NVarChar(50)")]
        public string cField8
        {
            get { return _cField8; }
            set { if (_cField8 != value) { SendPropertyChanging(); _cField8 = value; SendPropertyChanged("cField8"); } }
        }
        [Column(Storage = "_cField9", DbType = "NVarChar(50)")]
        public string cField9
        {
            get { return _cField9; }
            set { if (_cField9 != value) { SendPropertyChanging(); _cField9 = value; SendPropertyChanged("cField9"); } }
        }
        [Column(Storage = "_cField10", DbType = "NVarChar(50)")]
        public string cField10
        {
            get { return _cField10; }
            set { if (_cField10 != value) { SendPropertyChanging(); _cField10 = value; SendPropertyChanged("cField10"); } }
        }
        /// <summary>
        /// Nullable dates, so an unset date reaches the procedures as null rather than as
        /// DateTime's default value.
        /// </summary>
        [Column(Storage = "_tField1", DbType = "DateTime")]
        public DateTime? tField1
        {
            get { return _tField1; }
            set { if (_tField1 != value) { SendPropertyChanging(); _tField1 = value; SendPropertyChanged("tField1"); } }
        }
        [Column(Storage = "_tField2", DbType = "DateTime")]
        public DateTime? tField2
        {
            get { return _tField2; }
            set { if (_tField2 != value) { SendPropertyChanging(); _tField2 = value; SendPropertyChanged("tField2"); } }
        }
        [Column(Storage = "_tField3", DbType = "DateTime")]
        public DateTime? tField3
        {
            get { return _tField3; }
            set { if (_tField3 != value) { SendPropertyChanging(); _tField3 = value; SendPropertyChanged("tField3"); } }
        }
        [Column(Storage = "_tField4", DbType = "DateTime")]
        public DateTime? tField4
        {
            get { return _tField4; }
            set { if (_tField4 != value) { SendPropertyChanging(); _tField4 = value; SendPropertyChanged("tField4"); } }
        }
        [Column(Storage = "_tField5", DbType = "DateTime")]
        public DateTime? tField5
        {
            get { return _tField5; }
            set { if (_tField5 != value) { SendPropertyChanging(); _tField5 = value; SendPropertyChanged("tField5"); } }
        }
        /// <summary>
        /// The column is Decimal(18,2), so the database keeps two decimal places of whatever value
        /// is set here.
        /// </summary>
        [Column(Storage = "_nField1", DbType = "Decimal(18,2)")]
        public decimal? nField1
        {
            get { return _nField1; }
            set { if (_nField1 != value) { SendPropertyChanging(); _nField1 = value; SendPropertyChanged("nField1"); } }
        }
        [Column(Storage = "_nField2", DbType = "Decimal(18,2)")]
        public decimal? nField2
        {
            get { return _nField2; }
            set { if (_nField2 != value) { SendPropertyChanging(); _nField2 = value; SendPropertyChanged("nField2"); } }
        }
        [Column(Storage = "_nField3", DbType = "Decimal(18,2)")]
        public decimal? nField3
        {
            get { return _nField3; }
            set { if (_nField3 != value) { SendPropertyChanging(); _nField3 = value; SendPropertyChanged("nField3"); } }
        }
        [Column(Storage = "_nField4", DbType = "Decimal(18,2)")]
        public decimal? nField4
        {
            get { return _nField4; }
            set { if (_nField4 != value) { SendPropertyChanging(); _nField4 = value; SendPropertyChanged("nField4"); } }
        }
        [Column(Storage = "_nField5", DbType = "Decimal(18,2)")]
        public decimal? nField5
        {
            get { return _nField5; }
            set { if (_nField5 != value) { SendPropertyChanging(); _nField5 = value; SendPropertyChanged("nField5"); } }
        }
        [Column(Storage = "_nField6", DbType = "Decimal(18,2)")]
        public decimal? nField6
        {
            get { return _nField6; }
            set { if (_nField6 != value) { SendPropertyChanging(); _nField6 = value; SendPropertyChanged("nField6"); } }
        }
        [Column(Storage = "_nField7", DbType = "Decimal(18,2)")]
        public decimal? nField7
        {
            get { return _nField7; }
            set { if (_nField7 != value) { SendPropertyChanging(); _nField7 = value; SendPropertyChanged("nField7"); } }
        }
        [Column(Storage = "_nField8", DbType = "Decimal(18,2)")]
        public decimal? nField8
        {
            get { return _nField8; }
            set { if (_nField8 != value) { SendPropertyChanging(); _nField8 = value; SendPropertyChanged("nField8"); } }
        }
        [Column(Storage = "_nField9", DbType = "Decimal(18,2)")]
        public decimal? nField9
        {
            get { return _nField9; }
            set { if (_nField9 != value) { SendPropertyChanging(); _nField9 = value; SendPropertyChanged("nField9"); } }
        }
        [Column(Storage = "_nField10", DbType = "Decimal(18,2)")]
        public decimal? nField10
        {
            get { return _nField10; }
            set { if (_nField10 != value) { SendPropertyChanging(); _nField10 = value; SendPropertyChanged("nField10"); } }
        }
        /// <summary>
        /// Nullable integers, distinct from the non-null l control columns further down, which
        /// always hold a value.
        /// </summary>
        [Column(Storage = "_lField1", DbType = "Int")]
        public int? lField1
        {
            get { return _lField1; }
            set { if (_lField1 != value) { SendPropertyChanging(); _lField1 = value; SendPropertyChanged("lField1"); } }
        }
        [Column(Storage = "_lField2", DbType = "Int")]
        public int? lField2
        {
            get { return _lField2; }
            set { if (_lField2 != value) { SendPropertyChanging(); _lField2 = value; SendPropertyChanged("lField2"); } }
        }
        [Column(Storage = "_lField3", DbType = "Int")]
        public int? lField3
        {
            get { return _lField3; }
            set { if (_lField3 != value) { SendPropertyChanging(); _lField3 = value; SendPropertyChanged("lField3"); } }
        }
        [Column(Storage = "_lField4", DbType = "Int")]
        public int? lField4
        {
            get { return _lField4; }
            set { if (_lField4 != value) { SendPropertyChanging(); _lField4 = value; SendPropertyChanged("lField4"); } }
        }
        [Column(Storage = "_lField5", DbType = "Int")]
        public int? lField5
        {
            get { return _lField5; }
            set { if (_lField5 != value) { SendPropertyChanging(); _lField5 = value; SendPropertyChanged("lField5"); } }
        }
        [Column(Storage = "_lField6", DbType = "Int")]
        public int? lField6
        {
            get { return _lField6; }
            set { if (_lField6 != value) { SendPropertyChanging(); _lField6 = value; SendPropertyChanged("lField6"); } }
        }
        [Column(Storage = "_lField7", DbType = "Int")]
        public int? lField7
        {
            get { return _lField7; }
            set { if (_lField7 != value) { SendPropertyChanging(); _lField7 = value; SendPropertyChanged("lField7"); } }
        }
        [Column(Storage = "_lField8", DbType = "Int")]
        public int? lField8
        {
            get { return _lField8; }
            set { if (_lField8 != value) { SendPropertyChanging(); _lField8 = value; SendPropertyChanged("lField8"); } }
        }
        [Column(Storage = "_lField9", DbType = "Int")]
        public int? lField9
        {
            get { return _lField9; }
            set { if (_lField9 != value) { SendPropertyChanging(); _lField9 = value; SendPropertyChanged("lField9"); } }
        }
        [Column(Storage = "_lField10", DbType = "Int")]
        public int? lField10
        {
            get { return _lField10; }
            set { if (_lField10 != value) { SendPropertyChanging(); _lField10 = value; SendPropertyChanged("lField10"); } }
        }
        /// <summary>
        /// NVarChar(MAX) columns for text that does not fit the 50-character cField columns.
        /// </summary>
        [Column(Storage = "_mField1", DbType = "NVarChar(MAX)")]
        public string mField1
        {
            get { return _mField1; }
            set { if (_mField1 != value) { SendPropertyChanging(); _mField1 = value; SendPropertyChanged("mField1"); } }
        }
        [Column(Storage = "_mField2", DbType = "NVarChar(MAX)")]
        public string mField2
        {
            get { return _mField2; }
            set { if (_mField2 != value) { SendPropertyChanging(); _mField2 = value; SendPropertyChanged("mField2"); } }
        }
        /// <summary>
        /// The lActive and lDeleted values are what the predicate overload of GetList filters on
        /// when includeInactive is false.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// Delete goes through its own procedure and does not set this flag in code; its value here
        /// is only sent by Insert and Update.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        /// <summary>
        /// Sent to both the insert and update procedures, like lActive, lDeleted and lApproved.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// Filled by UpdateControlFields with AddStamp inside Insert, then passed to the insert
        /// procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set { if (_nAddFacilityUID != value) { SendPropertyChanging(); _nAddFacilityUID = value; SendPropertyChanged("nAddFacilityUID"); } }
        }
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set { if (_nAddUserUID != value) { SendPropertyChanging(); _nAddUserUID = value; SendPropertyChanged("nAddUserUID"); } }
        }
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } }
        }
        /// <summary>
        /// Filled by UpdateControlFields with UpdateStamp inside Update; Delete sends whatever
        /// these update columns hold at that moment.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set { if (_nUpdateFacilityUID != value) { SendPropertyChanging(); _nUpdateFacilityUID = value; SendPropertyChanged("nUpdateFacilityUID"); } }
        }
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set { if (_nUpdateUserUID != value) { SendPropertyChanging(); _nUpdateUserUID = value; SendPropertyChanged("nUpdateUserUID"); } }
        }
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set { if (_tUpdateTime != value) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } }
        }
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// The only nullable control column; the others are declared NOT NULL.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// Sent by both Insert and Update, so a value set here is stored with the row.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set { if (_nImportUID != value) { SendPropertyChanging(); _nImportUID = value; SendPropertyChanged("nImportUID"); } }
        }
        #endregion
    }
}
