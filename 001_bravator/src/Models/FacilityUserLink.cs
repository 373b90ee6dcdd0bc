/*
 * Maps the FacilityUserLink table, whose rows link a facility key to a user key with integer
 * flags, audit stamps and an optional import key, as a LINQ to SQL entity. Reads and writes go
 * through stored procedures on NorbetraWebDataContext, while the predicate overload of GetList
 * queries the mapped table directly. Each data method comes in two forms: a public one that opens
 * and disposes its own context, and an internal one that takes a caller's context so several steps
 * can share it. Insert and Update call UpdateControlFields before the procedure call, so any stamp
 * values it sets are the ones passed to the database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
    /// DataServiceKey names the same column that the Column attribute on nFacilityUserLinkUID marks
    /// as the primary key.
    /// </summary>
    [Table(Name = "dbo.FacilityUserLink"), DataServiceKey("nFacilityUserLinkUID")]
    public class FacilityUserLink : MetTrackModel
    {
        private decimal _nFacilityUserLinkUID;
        private decimal _nFacilityUID;
        private decimal _nUserUID;
        private int _lDefault;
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
        private Nullable<DateTime> _tSystemUpdateTime;
        private Nullable<decimal> _nImportUID;
        private Facility _Facility;
        private User _User;

        /// <summary>
        /// Every column setter follows one pattern: if the new value equals the stored one, it does
        /// nothing and raises no notifications. Otherwise it calls SendPropertyChanging before
        /// writing the backing field and SendPropertyChanged with the property name afterwards.
        /// UpdateCheck.Never leaves the key out of optimistic concurrency checks.
        /// </summary>
        [Column(IsPrimaryKey = true,
           Storage = "_nFacilityUserLinkUID", DbType = "Decimal(18,0) NOT NULL",
           CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nFacilityUserLinkUID { get { return this._nFacilityUserLinkUID; } set { if ((this._nFacilityUserLinkUID != value)) { this.SendPropertyChanging(); this._nFacilityUserLinkUID = value; this.SendPropertyChanged("nFacilityUserLinkUID"); } } }

        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nFacilityUID { get { return this._nFacilityUID; } set { if ((this._nFacilityUID != value)) { this.SendPropertyChanging(); this._nFacilityUID = value; this.SendPropertyChanged("nFacilityUID"); } } }

        [ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage = "_nUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nUserUID { get { return this._nUserUID; } set { if ((this._nUserUID != value)) { this.SendPropertyChanging(); this._nUserUID = value; this.SendPropertyChanged("nUserUID"); } } }

        [Column(Storage = "_lDefault", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lDefault { get { return this._lDefault; } set { if ((this._lDefault != value)) { this.SendPropertyChanging(); this._lDefault = value; this.SendPropertyChanged("lDefault"); } } }

        /// <summary>
        /// The flags are plain ints. The filtered GetList treats any nonzero lActive as active and
        /// only an lDeleted of exactly 0 as not deleted.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive { get { return this._lActive; } set { if ((this._lActive != value)) { this.SendPropertyChanging(); this._lActive = value; this.SendPropertyChanged("lActive"); } } }

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lDeleted { get { return this._lDeleted; } set { if ((this._lDeleted != value)) { this.SendPropertyChanging(); this._lDeleted = value; this.SendPropertyChanged("lDeleted"); } } }

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved { get { return this._lApproved; } set { if ((this._lApproved != value)) { this.SendPropertyChanging(); this._lApproved = value; this.SendPropertyChanged("lApproved"); } } }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded { get { return this._lAdded; } set { if ((this._lAdded != value)) { this.SendPropertyChanging(); this._lAdded = value; this.SendPropertyChanged("lAdded"); } } }

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID { get { return this._nAddFacilityUID; } set { if ((this._nAddFacilityUID != value)) { this.SendPropertyChanging(); this._nAddFacilityUID = value; this.SendPropertyChanged("nAddFacilityUID"); } } }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID { get { return this._nAddUserUID; } set { if ((this._nAddUserUID != value)) { this.SendPropertyChanging(); this._nAddUserUID = value; this.SendPropertyChanged("nAddUserUID"); } } }

        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tAddTime { get { return this._tAddTime; } set { if ((this._tAddTime != value)) { this.SendPropertyChanging(); this._tAddTime = value; this.SendPropertyChanged("tAddTime"); } } }

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateFacilityUID { get { return this._nUpdateFacilityUID; } set { if ((this._nUpdateFacilityUID != value)) { this.SendPropertyChanging(); this._nUpdateFacilityUID = value; this.SendPropertyChanged("nUpdateFacilityUID"); } } }

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateUserUID { get { return this._nUpdateUserUID; } set { if ((this._nUpdateUserUID != value)) { this.SendPropertyChanging(); this._nUpdateUserUID = value; this.SendPropertyChanged("nUpdateUserUID"); } } }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tUpdateTime { get { return this._tUpdateTime; } set { if ((this._tUpdateTime != value)) { this.SendPropertyChanging(); this._tUpdateTime = value; this.SendPropertyChanged("tUpdateTime"); } } }

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime { get { return this._tMobileTime; } set { if ((this._tMobileTime != value)) { this.SendPropertyChanging(); this._tMobileTime = value; this.SendPropertyChanged("tMobileTime"); } } }

        /// <summary>
        /// Unlike the other stamps this one is nullable, and none of Insert, Update or Delete
        /// passes it to the database.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<DateTime> tSystemUpdateTime { get { return this._tSystemUpdateTime; } set { if ((this._tSystemUpdateTime != value)) { this.SendPropertyChanging(); this._tSystemUpdateTime = value; this.SendPropertyChanged("tSystemUpdateTime"); } } }

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID { get { return this._nImportUID; } set { if ((this._nImportUID != value)) { this.SendPropertyChanging(); this._nImportUID = value; this.SendPropertyChanged("nImportUID"); } } }

        /// <summary>
        /// These attributes keep the related Facility out of JSON and JavaScriptSerializer output.
        /// The association joins this row's nFacilityUID to the facility's nFacilityUID. The setter
        /// only stores the reference and raises no change notifications.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityUserLink", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public Facility Facility { get { return this._Facility; } set { this._Facility = value; } }

        [JsonIgnore, ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "User_FacilityUserLink", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        public User User { get { return this._User; } set { this._User = value; } }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey return this table's fixed table name, key
        /// column name and current key value. They are excluded from serialization so they do not
        /// appear as data fields.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "FacilityUserLink"; } }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nFacilityUserLinkUID"; } }

        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return this.nFacilityUserLinkUID; } }

        /// <summary>
        /// Runs once, before the type is first used. It registers a description provider so that
        /// TypeDescriptor-based consumers, such as DataAnnotations validation, read property
        /// metadata from any MetadataType class associated with FacilityUserLink.
        /// </summary>
        static FacilityUserLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(bravator.Models.FacilityUserLink)), typeof(bravator.Models.FacilityUserLink));	
        }

        /// <summary>
        /// A new instance holds -1 as its key until Insert replaces it with the key returned by the
        /// insert procedure.
        /// </summary>
        public FacilityUserLink()
        {
            nFacilityUserLinkUID = -1;
        }

        /// <summary>
        /// Obtains the next key for this table from spl_NextUID using its own short-lived context.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure returns the key as a string through the ref parameter. That string
            // must parse as a decimal, or decimal.Parse throws.
            string uid = "";
            db.spl_NextUID("FacilityUserLink", "", false, ref uid);
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Returns the first row the retrieve procedure yields for the id, or null if it yields
        /// none.
        /// </summary>
        public static FacilityUserLink Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }
        
        internal static FacilityUserLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_FacilityUserLink_RETRIEVE(id).FirstOrDefault();
        }
        
        /// <summary>
        /// The result is fully loaded before the context is disposed, so it stays usable after the
        /// using block ends.
        /// </summary>
        public static System.Linq.IQueryable<FacilityUserLink> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }
        internal static System.Linq.IQueryable<FacilityUserLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The bool is passed to the procedure as 1 or 0. ToList runs the procedure
            // immediately, and AsQueryable wraps the in-memory list, so further query operators
            // run in memory rather than on the database.
            return db.spl_FacilityUserLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        
        public static IEnumerable<FacilityUserLink> GetList(Expression<Func<FacilityUserLink, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }
        /// <summary>
        /// Unlike the other list method, this one queries the mapped table, so the predicate is
        /// translated to SQL. With includeInactive false, it also keeps only rows with lDeleted 0
        /// and lActive nonzero: a row with lActive 2 and lDeleted 0 is kept, while one with lActive
        /// 1 and lDeleted 1 is dropped. ToList runs the query before a caller-owned or
        /// public-wrapper context is disposed.
        /// </summary>
        internal static IEnumerable<FacilityUserLink> GetList(Expression<Func<FacilityUserLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.FacilityUserLink.Where(predicate).Select(ob => ob).ToList();
            else
                return db.FacilityUserLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Called first so the add-stamp values passed below reflect whatever this call sets.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new key into this ref variable.
            decimal? _nFacilityUserLinkUID = 0;
            db.spl_FacilityUserLink_INSERT( nFacilityUID
                     ,  nUserUID
                     ,  lDefault
                     ,  lActive
                     ,  lDeleted
                     ,  lApproved
                     ,  lAdded
                     ,  nAddFacilityUID
                     ,  nAddUserUID
                     ,  nImportUID
                     , ref _nFacilityUserLinkUID);
            
            // .Value throws InvalidOperationException if the procedure leaves the key null.
            // Otherwise the new key is stored on the instance, so later Update or Delete calls
            // target the inserted row.
            nFacilityUserLinkUID = _nFacilityUserLinkUID.Value;
            return _nFacilityUserLinkUID.Value;
        }

        /// <summary>
        /// Sends the current key with every column value and the update stamps. It returns true
        /// whenever the procedure call completes without throwing and does not report how many rows
        /// changed.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Runs before the procedure call so the update stamp fields passed below carry the
            // values it sets.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_FacilityUserLink_UPDATE( this.nFacilityUserLinkUID
                        ,  nFacilityUID
                        ,  nUserUID
                        ,  lDefault
                        ,  lActive
                        ,  lDeleted
                        ,  lApproved
                        ,  lAdded
                        ,  nUpdateFacilityUID
                        ,  nUpdateUserUID
                        ,  nImportUID);

            return true;
        }

        /// <summary>
        /// Deletes by the current key, passing the update stamp fields with it. The byte the
        /// procedure writes into iResult is returned to the caller.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? iResult = 0;
            db.spl_FacilityUserLink_DELETE(this.nFacilityUserLinkUID,
                        nUpdateUserUID,
                        nUpdateFacilityUID,
                        ref iResult);
            // .Value throws InvalidOperationException if the procedure sets the result to null.
            return iResult.Value;
        }

    }
}
