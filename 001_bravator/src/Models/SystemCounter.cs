/*
 * Maps one row of dbo.SystemCounters for LINQ to SQL and wraps the stored procedures that read and
 * write it. Each static helper comes in two forms. The public form opens its own data context and
 * disposes it when the call returns. The internal form takes the caller's context so several calls
 * can share one. Insert and Update first call UpdateControlFields with an add or update stamp and
 * then pass the fields to the matching procedure; Insert writes the returned key back onto the
 * instance. Every property setter raises change notifications only when the stored value actually
 * differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models
{
    [Table(Name = "dbo.SystemCounters")]
    [System.Data.Services.Common.DataServiceKey("nSystemCounterUID")]
    public class SystemCounter : MetTrackModel
    {
        private decimal _nSystemCounterUID;
        private string _cLocationID;
        private string _cTableName;
        private string _cCurrentCount;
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

        static SystemCounter()
        {
            // Registers a type description provider so that readers going through TypeDescriptor,
            // such as validation, see attributes from an associated metadata type; the static
            // constructor runs it once per type, before any instance is described.
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(SystemCounter)), typeof(SystemCounter));
        }

        public SystemCounter()
        {
            // An instance that has not been inserted holds -1 rather than 0, and keeps it until
            // Insert assigns the key returned by the database.
            this.nSystemCounterUID = -1;
        }

        /// <summary>
        /// The name matches the Table attribute without the dbo prefix; both ignore attributes keep
        /// it out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [ScriptIgnore()]
        [JsonIgnore()]
        public override string TableName
        {
            get
            {
                return "SystemCounters";
            }
        }

        [JsonIgnore()]
        [ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get
            {
                return "nSystemCounterUID";
            }
        }

        /// <summary>
        /// Returns the same value as nSystemCounterUID, so it reads -1 until Insert or a retrieve
        /// fills it.
        /// </summary>
        [ScriptIgnore()]
        [JsonIgnore()]
        public override decimal PrimaryKey
        {
            get
            {
                return nSystemCounterUID;
            }
        }

        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // Receives the next key as text through the procedure's output parameter.
            string nextUID = "";
            db.spl_NextUID("SystemCounters", "", false, ref nextUID);
            // Decimal.Parse uses the current culture and throws FormatException when the text is
            // not numeric, so a bad output surfaces as an exception rather than as a zero key; for
            // example "1042" yields 1042.
            return Decimal.Parse(nextUID);

        }

        public static SystemCounter Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        internal static SystemCounter Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault gives null when no row matches the id, so callers must check before
            // using the result.
            return db.spl_SystemCounters_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<SystemCounter> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<SystemCounter> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The bool becomes the procedure's int flag, true to 1 and false to 0. ToList runs the
            // procedure at once, so the rows are in memory before the public overload's using
            // block disposes the context. AsQueryable then wraps that in-memory list, so any later
            // LINQ on the result runs as LINQ to Objects, not as SQL.
            return db.spl_SystemCounters_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<SystemCounter> GetList(Expression<Func<SystemCounter, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<SystemCounter> GetList(Expression<Func<SystemCounter, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is translated to SQL along with the extra filter. Without
            // includeInactive a row is kept only when lDeleted is 0 and lActive is nonzero. For
            // example, lActive 1 and lDeleted 0 is kept, lActive 0 is dropped, and lDeleted 1 is
            // dropped. ToList executes the query before the context is disposed.
            if (includeInactive)
                return db.SystemCounters.Where(predicate).Select(ob => ob).ToList();
            else
                return db.SystemCounters.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping runs before the procedure call, so the add fields read below, such as
            // nAddUserUID and nAddFacilityUID, carry whatever UpdateControlFields assigned.
            UpdateControlFields(db, StampType.AddStamp);
            // The output parameter is nullable; .Value below throws InvalidOperationException if
            // the procedure leaves it null.
            decimal? nUpdatedKey = 0;

            db.spl_SystemCounters_INSERT(cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nUpdatedKey);

            // Storing the key on the instance lets a later Update or Delete target this row and
            // makes PrimaryKey return it.
            nSystemCounterUID = nUpdatedKey.Value;
            return nUpdatedKey.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamping first means the update user and facility passed below reflect the stamp,
            // not stale values.
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_SystemCounters_UPDATE(nSystemCounterUID, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the call returns; a failure shows up only as an
            // exception thrown by the procedure call.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? returnValue = 0;
            // Delete does not stamp, so the update user and facility sent are whatever the
            // instance already holds. The returned byte is the value the procedure writes into its
            // output parameter.
            db.spl_SystemCounters_DELETE(nSystemCounterUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
            return returnValue.Value;
        }

        /// <summary>
        /// IsPrimaryKey with IDENTITY marks a database-generated key; UpdateCheck.Never keeps this
        /// column out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Column(Storage = "_nSystemCounterUID", DbType = "Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required()]
        public decimal nSystemCounterUID
        {
            get
            {
                return this._nSystemCounterUID;
            }
            set
            {
                // The inequality guard means that assigning the same value raises no events, so
                // the entity is not reported as changed. Changing is raised before the store and
                // Changed after it, so listeners see the old value first and the new one second.
                if ((this._nSystemCounterUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSystemCounterUID = value;
                    this.SendPropertyChanged("nSystemCounterUID");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50), so annotation validation can reject a longer
        /// value before the database sees it.
        /// </summary>
        [Column(Storage = "_cLocationID", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cLocationID
        {
            get
            {
                return this._cLocationID;
            }
            set
            {
                if ((this._cLocationID != value))
                {
                    this.SendPropertyChanging();
                    this._cLocationID = value;
                    this.SendPropertyChanged("cLocationID");
                }
            }
        }

        /// <summary>
        /// Holds a table name as free text of up to 50 characters; nothing in this class checks it
        /// against real tables.
        /// </summary>
        [Column(Storage = "_cTableName", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTableName
        {
            get
            {
                return this._cTableName;
            }
            set
            {
                if ((this._cTableName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableName = value;
                    this.SendPropertyChanged("cTableName");
                }
            }
        }

        /// <summary>
        /// The count is stored as text, not as a number, so any arithmetic on it needs parsing by
        /// the caller.
        /// </summary>
        [Column(Storage = "_cCurrentCount", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCurrentCount
        {
            get
            {
                return this._cCurrentCount;
            }
            set
            {
                if ((this._cCurrentCount != value))
                {
                    this.SendPropertyChanging();
                    this._cCurrentCount = value;
                    this.SendPropertyChanged("cCurrentCount");
                }
            }
        }

        /// <summary>
        /// An int flag rather than a bool; the filtered GetList treats any nonzero value as active.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Only exactly 0 counts as not deleted in the filtered GetList, so any other value hides
        /// the row.
        /// </summary>
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required()]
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
        [Required()]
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
        /// The add facility and add user are passed to the insert procedure after
        /// UpdateControlFields runs with the add stamp.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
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
        [Required()]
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

        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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

        /// <summary>
        /// The update facility and user are sent by both Update and Delete; only Update restamps
        /// them first.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required()]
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
        [Required()]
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

        /// <summary>
        /// The time fields are not among the arguments to the insert or update procedures; their
        /// values come from reads and from whatever else assigns them.
        /// </summary>
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required()]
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
        /// Nullable with no Required attribute, so validation accepts a missing value.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // The lifted != on Nullable treats two nulls as equal. Setting null over null
                // raises nothing, while null over a date raises both events.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Optional import reference, passed unchanged to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
    }
}
