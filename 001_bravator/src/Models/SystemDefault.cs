/*
 * Maps one row of the dbo.SystemDefaults table, where each row is a named property (cProperty)
 * holding a value (cValue), plus flags, ordering and audit stamps. Reads and writes go through
 * stored procedures on NorbetraWebDataContext, except for the predicate-based list and
 * GetOrderedList, which query the mapped table directly. Most data methods come in pairs: the
 * public overload opens and disposes its own context, and the internal overload runs on a context
 * the caller supplies so that several calls can share one connection. Insert, Update and Delete
 * are overrides that stamp audit fields before calling the matching procedure. GetValue and
 * IsActive only forward to SystemDefaultHelper.
 */
using System;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using bravator.Helpers;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.Services.Common;

namespace bravator.Models
{
    [Table(Name = "dbo.SystemDefaults")]
    [DataServiceKey("nSystemDefaultUID")]
    public class SystemDefault : MetTrackModel
    {
        private decimal _nSystemDefaultUID;
        private string _cAuthority;
        private string _cProperty;
        private string _cValue;
        private int _nOrder;
        private string _cAction;
        private string _cGraphic;
        private string _mNotes;
        private int _lLocal;
        private int _lSystemic;
        private int _lWarehouse;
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
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;

        /// <summary>
        /// Registers the metadata-type description provider for this class, so that
        /// TypeDescriptor-based consumers such as data-annotation validation also see attributes
        /// declared on any associated metadata class.
        /// </summary>
        static SystemDefault()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(SystemDefault)), typeof(SystemDefault));
        }

        /// <summary>
        /// New instances start with a key of -1 rather than 0; Insert replaces it with the key the
        /// insert procedure returns.
        /// </summary>
        public SystemDefault()
        {
            nSystemDefaultUID = -1;
        }

        [JsonIgnore, ScriptIgnore]
        public override string TableName
        {
            get { return "SystemDefaults"; }
        }
        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nSystemDefaultUID"; }
        }
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey
        {
            get { return this.nSystemDefaultUID; }
        }

        /// <summary>
        /// Returns the next key for the SystemDefaults table from spl_NextUID, using a context of
        /// its own that is disposed before returning.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var conn = new NorbetraWebDataContext())
            {
                return SystemDefault.GetNewUID(conn);
            }
        }
        /// <summary>
        /// The procedure writes the key into the ref string as text, which decimal.Parse turns into
        /// a decimal; if the string stays empty or is not numeric, decimal.Parse throws
        /// FormatException.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext conn)
        {
            string uid = "";
            conn.spl_NextUID("SystemDefaults", "", false, ref uid);
            return decimal.Parse(uid);
        }
        public static SystemDefault Retrieve(decimal id)
        {
            using (var conn = new NorbetraWebDataContext())
            {
                return SystemDefault.Retrieve(id, conn);
            }
        }
        /// <summary>
        /// FirstOrDefault yields null when the procedure returns no row for the id, so callers must
        /// check for null.
        /// </summary>
        internal static SystemDefault Retrieve(decimal id, NorbetraWebDataContext conn)
        {
            return conn.spl_SystemDefaults_RETRIEVE(id).FirstOrDefault();
        }
        public static IQueryable<SystemDefault> GetList(bool includeInactive = false)
        {
            using (var conn = new NorbetraWebDataContext())
            {
                return SystemDefault.GetList(includeInactive, conn);
            }
        }
        /// <summary>
        /// ToList runs the procedure and buffers every row before the public overload disposes its
        /// context, so the returned IQueryable is over an in-memory list; further LINQ on it runs
        /// in memory and does not go back to the database. The flag is passed to the procedure as 1
        /// or 0.
        /// </summary>
        internal static IQueryable<SystemDefault> GetList(bool includeInactive, NorbetraWebDataContext conn)
        {
            return conn.spl_SystemDefaults_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        public static IEnumerable<SystemDefault> GetList(System.Linq.Expressions.Expression<Func<SystemDefault, bool>> predicate, bool includeInactive = false)
        {
            using (var conn = new NorbetraWebDataContext())
            {
                return SystemDefault.GetList(predicate, includeInactive, conn);
            }
        }
        /// <summary>
        /// The predicate is an expression, so it is translated to SQL together with the filter.
        /// Without includeInactive, only rows with lDeleted == 0 and lActive != 0 are kept; for
        /// example, a row with lActive 1 and lDeleted 1 is dropped. ToList materializes the results
        /// while the context is still open.
        /// </summary>
        internal static IEnumerable<SystemDefault> GetList(System.Linq.Expressions.Expression<Func<SystemDefault, bool>> predicate, bool includeInactive, NorbetraWebDataContext conn)
        {
            return includeInactive ? conn.SystemDefaults.Where(predicate).Select(ob => ob).ToList() : (from w in conn.SystemDefaults.Where(predicate) where w.lDeleted == 0 && w.lActive != 0 select w).Select(ob => ob).ToList();
        }
        /// <summary>
        /// Sets the add-stamp control fields first, so the stamped facility and user values are
        /// among those passed to the insert procedure. The new key comes back through the nullable
        /// ref value; if the procedure leaves it null, the decimal cast throws
        /// InvalidOperationException.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext conn)
        {
            UpdateControlFields(conn, StampType.AddStamp);
            decimal? newUID = 0;
            conn.spl_SystemDefaults_INSERT(cAuthority, cProperty, cValue, nOrder, cAction, cGraphic, mNotes, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID);
            this.nSystemDefaultUID = (decimal)newUID;
            return (decimal)newUID;
        }
        /// <summary>
        /// Stamps the update fields before calling the procedure so that the update facility and
        /// user it receives are current. It always returns true, so failures show up only as
        /// exceptions thrown from the procedure call.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext conn)
        {
            UpdateControlFields(conn, StampType.UpdateStamp);
            conn.spl_SystemDefaults_UPDATE(this.nSystemDefaultUID, cAuthority, cProperty, cValue, nOrder, cAction, cGraphic, mNotes, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }
        /// <summary>
        /// Passes the update user and facility along with the key, and returns the byte status that
        /// the procedure writes back. A null status makes the byte cast throw
        /// InvalidOperationException.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext conn)
        {
            byte? rv = 0;
            conn.spl_SystemDefaults_DELETE(nSystemDefaultUID, nUpdateUserUID, nUpdateFacilityUID, ref rv);
            return (byte)rv;
        }

        #region "Table Mapping"
        /// <summary>
        /// The primary key is marked UpdateCheck.Never, so it takes no part in LINQ to SQL's
        /// optimistic concurrency comparison.
        /// </summary>
        [Column(Storage = "_nSystemDefaultUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nSystemDefaultUID
        {
            get
            {
                return this._nSystemDefaultUID;
            }
            set
            {
                // Every mapped setter follows this pattern. SendPropertyChanging is raised before
                // the field changes and SendPropertyChanged after it, and both are skipped when
                // the new value equals the old one.
                if ((this._nSystemDefaultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSystemDefaultUID = value;
                    this.SendPropertyChanged("nSystemDefaultUID");
                }
            }
        }

        [Column(Storage = "_cAuthority", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cAuthority
        {
            get
            {
                return this._cAuthority;
            }
            set
            {
                if ((this._cAuthority != value))
                {
                    this.SendPropertyChanging();
                    this._cAuthority = value;
                    this.SendPropertyChanged("cAuthority");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty string pass validation while null still fails, which
        /// matches the NOT NULL column. The StringLength limits mirror the NVarChar sizes in
        /// DbType.
        /// </summary>
        [Column(Storage = "_cProperty", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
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
                    this.SendPropertyChanging();
                    this._cProperty = value;
                    this.SendPropertyChanged("cProperty");
                }
            }
        }

        /// <summary>
        /// cValue is the text that GetOrderedList returns. Its 150-character limit is enforced both
        /// by StringLength and by the column size.
        /// </summary>
        [Column(Storage = "_cValue", DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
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
                    this.SendPropertyChanging();
                    this._cValue = value;
                    this.SendPropertyChanged("cValue");
                }
            }
        }

        /// <summary>
        /// nOrder sets the sort order that GetOrderedList applies to rows sharing the same
        /// cProperty.
        /// </summary>
        [Column(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int nOrder
        {
            get
            {
                return this._nOrder;
            }
            set
            {
                if ((this._nOrder != value))
                {
                    this.SendPropertyChanging();
                    this._nOrder = value;
                    this.SendPropertyChanged("nOrder");
                }
            }
        }

        [Column(Storage = "_cAction", DbType = "NVarChar(200)")]
        [StringLength(200)]
        public string cAction
        {
            get
            {
                return this._cAction;
            }
            set
            {
                if ((this._cAction != value))
                {
                    this.SendPropertyChanging();
                    this._cAction = value;
                    this.SendPropertyChanged("cAction");
                }
            }
        }

        [Column(Storage = "_cGraphic", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cGraphic
        {
            get
            {
                return this._cGraphic;
            }
            set
            {
                if ((this._cGraphic != value))
                {
                    this.SendPropertyChanging();
                    this._cGraphic = value;
                    this.SendPropertyChanged("cGraphic");
                }
            }
        }

        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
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
        /// The l-prefixed fields are int columns used as flags. The list filters in this class
        /// treat any nonzero lActive as active and only lDeleted == 0 as not deleted.
        /// </summary>
        [Column(Storage = "_lLocal", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lLocal
        {
            get
            {
                return this._lLocal;
            }
            set
            {
                if ((this._lLocal != value))
                {
                    this.SendPropertyChanging();
                    this._lLocal = value;
                    this.SendPropertyChanged("lLocal");
                }
            }
        }

        [Column(Storage = "_lSystemic", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lSystemic
        {
            get
            {
                return this._lSystemic;
            }
            set
            {
                if ((this._lSystemic != value))
                {
                    this.SendPropertyChanging();
                    this._lSystemic = value;
                    this.SendPropertyChanged("lSystemic");
                }
            }
        }

        [Column(Storage = "_lWarehouse", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lWarehouse
        {
            get
            {
                return this._lWarehouse;
            }
            set
            {
                if ((this._lWarehouse != value))
                {
                    this.SendPropertyChanging();
                    this._lWarehouse = value;
                    this.SendPropertyChanged("lWarehouse");
                }
            }
        }

        /// <summary>
        /// lActive and the audit fields below it override members of MetTrackModel, so the base
        /// class can read and stamp them through the same change-notifying setters.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive { get { return _lActive; } set { if ((_lActive != value)) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } } }

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted { get { return _lDeleted; } set { if ((_lDeleted != value)) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } } }
        
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved { get { return _lApproved; } set { if ((_lApproved != value)) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } } }
        
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded { get { return _lAdded; } set { if ((_lAdded != value)) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } } }

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID { get { return _nAddFacilityUID; } set { if ((_nAddFacilityUID != value)) { SendPropertyChanging(); _nAddFacilityUID = value; SendPropertyChanged("nAddFacilityUID"); } } }
        
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID { get { return _nAddUserUID; } set { if ((_nAddUserUID != value)) { SendPropertyChanging(); _nAddUserUID = value; SendPropertyChanged("nAddUserUID"); } } }
        
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime { get { return _tAddTime; } set { if ((_tAddTime != value)) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } } }
        
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID { get { return _nUpdateFacilityUID; } set { if ((_nUpdateFacilityUID != value)) { SendPropertyChanging(); _nUpdateFacilityUID = value; SendPropertyChanged("nUpdateFacilityUID"); } } }
        
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateUserUID { get { return _nUpdateUserUID; } set { if ((_nUpdateUserUID != value)) { SendPropertyChanging(); _nUpdateUserUID = value; SendPropertyChanged("nUpdateUserUID"); } } }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime { get { return _tUpdateTime; } set { if ((_tUpdateTime != value)) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } } }

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime { get { return _tMobileTime; } set { if ((_tMobileTime != value)) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } } }

        /// <summary>
        /// tSystemUpdateTime is the only nullable time column; the add, update and mobile times are
        /// declared NOT NULL.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime { get { return _tSystemUpdateTime; } set { if ((_tSystemUpdateTime != value)) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } } }

        /// <summary>
        /// nImportUID is nullable and is passed as-is to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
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
        #endregion

        /// <summary>
        /// Forwards the lookup to SystemDefaultHelper, giving it the fallback to use when the name
        /// is not set.
        /// </summary>
        public static string GetValue(string Name, string DefaultIfNotSet = "")
        { return SystemDefaultHelper.GetValue(Name, DefaultIfNotSet); }
        /// <summary>
        /// Returns the cValue of every active, non-deleted row whose cProperty equals name, sorted
        /// by nOrder ascending. For example, rows (nOrder 2, "B") and (nOrder 1, "A") give ["A",
        /// "B"]. If no row matches, the result is an empty list, not null. Rows with the same
        /// nOrder come back in whatever order the database returns them.
        /// </summary>
        public static List<string> GetOrderedList(string name)
        {
            List<string> retVal = new List<string>();
            NorbetraWebDataContext conn = new NorbetraWebDataContext();
            try
            {
                // The query is translated to SQL and run in full by ToList, before the finally
                // block disposes the context.
                var qrySD = (from sd in conn.SystemDefaults where sd.cProperty == name && sd.lDeleted == 0 && sd.lActive != 0 orderby sd.nOrder select sd).ToList();
                foreach (bravator.Models.SystemDefault sd in qrySD)
                { retVal.Add(sd.cValue); }
                return retVal;
            }
            finally { conn.Dispose(); }
        }

        /// <summary>
        /// Forwards to SystemDefaultHelper.GetActive for the named setting.
        /// </summary>
        public static bool IsActive(string Name)
        { return SystemDefaultHelper.GetActive(Name); }

    }

}
