/*
 * Maps one row of dbo.PackageHistory to a LINQ to SQL entity and sends its reads and writes
 * through stored procedures on NorbetraWebDataContext. Each public static method opens and
 * disposes its own context and forwards to an internal overload that takes a caller's context, so
 * internal callers can run several operations on one context. Insert and Update first stamp
 * control fields and then pass the property values to the matching procedure, while Delete passes
 * only the key and update stamps. Insert writes the UID the procedure returns back into
 * nPackageHistoryUID. Every column property raises change notifications only when its value
 * actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
	[Table(Name = "dbo.PackageHistory")]
    [DataServiceKey("nPackageHistoryUID")]
	public class PackageHistory : MetTrackModel
	{
        /// <summary>
        /// Registers the associated-metadata provider for this type, so attribute lookups through
        /// TypeDescriptor, such as data annotation validation, also see attributes declared on any
        /// metadata class tied to it. A static constructor runs once, before the first use of the
        /// type.
        /// </summary>
        static PackageHistory()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PackageHistory)), typeof(PackageHistory));
        }

        /// <summary>
        /// -1 marks an instance that has not been inserted yet; Insert replaces it with the UID the
        /// insert procedure returns.
        /// </summary>
        public PackageHistory()
        {
            nPackageHistoryUID = -1;
        }

        #region Properties
        /// <summary>
        /// The three key descriptors are excluded from both Json.NET and JavaScriptSerializer
        /// output, so serialized records carry only the column values.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "PackageHistory"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPackageHistoryUID"; } }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey { get { return this.nPackageHistoryUID; } }

        #endregion

        #region Table Columns
        /// <summary>
        /// Backing fields are named in each column's Storage setting, so LINQ to SQL fills them
        /// directly when it materializes rows and no change notifications fire during loading.
        /// </summary>
        private decimal _nPackageHistoryUID;
        private decimal _nServerUID;
        private System.Nullable<decimal> _nWorkstationUID;
        private System.Nullable<int> _nPackageNumber;
        private string _cSourceName;
        private byte _nPackageType;
        private System.Nullable<System.DateTime> _tExportDate;
        private System.Nullable<System.DateTime> _tImportDate;
        /// <summary>
        /// Holds the VarBinary(MAX) column, which can be large; its column is excluded from update
        /// checks below.
        /// </summary>
        private System.Data.Linq.Binary _iPackageImage;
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
        #endregion

        #region Static methods

        /// <summary>
        /// Opens a short-lived context only for the UID request and disposes it before returning.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        /// <summary> Gets a new UID by way of a stored procedure.</summary>
        /// <param name="db">An existing data of type NorbetraWebDataContext</param>
        /// <returns>The new UID as a decimal</returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next UID as text into cUID through the ref parameter; if it
            // leaves the string empty, decimal.Parse throws a FormatException instead of returning
            // a value.
            string cUID = "";
            db.spl_NextUID("PackageHistory", "", false, ref cUID);
            return decimal.Parse(cUID);
        }

        /// <summary>
        /// The context is disposed on return, so the returned entity is detached from it.
        /// </summary>
        public static PackageHistory Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        /// <summary> Retrieves an instance with the specified UID from the Database.</summary>
        internal static PackageHistory Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id.
            return db.spl_PackageHistory_RETRIEVE(id).FirstOrDefault();
        } 

        /// <summary>
        /// The list is fully materialized before the context is disposed, so the returned
        /// IQueryable runs any further operators in memory and not against the database.
        /// </summary>
        public static IQueryable<PackageHistory> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<PackageHistory> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList forces execution while the context is still open, and AsQueryable then wraps
            // the in-memory list. The flag goes to the procedure as 1 or 0.
            return db.spl_PackageHistory_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<PackageHistory>();
        }

        /// <summary>Gets a list of the current type that conforms to a certain predicate. Does not return inactive records unless otherwise stated.</summary>
        /// <param name="predicate">An expression the list of records must conform to</param>
        /// <param name="includeInactive">Whether or not to return records with an active flag of 0</param>
        /// <returns>The collection that conforms to the given predicate</returns>
        public static IEnumerable<PackageHistory> GetList(System.Linq.Expressions.Expression<Func<PackageHistory, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) return GetList(predicate, includeInactive, db);
        }

        /// <summary>Gets a list of the current type that conforms to a certain predicate. Does not return inactive records unless otherwise stated.</summary>
        /// <param name="predicate">An expression the list of records must conform to</param>
        /// <param name="includeInactive">Whether or not to return records with an active flag of 0</param>
        /// <returns>The collection that conforms to the given predicate</returns>
        internal static IEnumerable<PackageHistory> GetList(System.Linq.Expressions.Expression<Func<PackageHistory, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is translated to SQL by LINQ to SQL, so it may use only members and
            // methods that can be translated; anything else throws when ToList executes the query.
            if (includeInactive)
                return db.PackageHistory.Where(predicate).Select(ob => ob).ToList();
            else
                return db.PackageHistory.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }
        #endregion

		#region Database Interactivity
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping runs before the procedure call, so whatever it sets is already in place
            // when the property values below are read as parameters.
            UpdateControlFields(db, StampType.AddStamp);
            decimal? newUID = 0;
            // Only the add facility and user stamps go to the insert procedure; none of the time
            // columns and none of the update stamps are passed. newUID.Value throws
            // InvalidOperationException if the procedure leaves the output null. Assigning the key
            // goes through its setter and raises change notifications.
            db.spl_PackageHistory_INSERT(nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID); nPackageHistoryUID = newUID.Value;
            return newUID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // The update stamps are refreshed first so the facility and user passed below describe
            // this change.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PackageHistory_UPDATE(nPackageHistoryUID, nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // The result is true whenever the procedure returns without throwing; no row count is
            // checked.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure reports through lMarkInactive, which is returned unchanged; .Value
            // throws if the procedure sets it to null.
            byte? lMarkInactive = 0;
            db.spl_PackageHistory_DELETE(nPackageHistoryUID, nUpdateUserUID, nUpdateFacilityUID, ref lMarkInactive);
            return lMarkInactive.Value;
        }
		#endregion

		#region Table columns
										
        /// <summary>
        /// Primary key with update checking turned off, so LINQ to SQL change tracking never
        /// compares it when checking for concurrent edits.
        /// </summary>
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nPackageHistoryUID", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]        
        public decimal nPackageHistoryUID 
        {
            get { return this._nPackageHistoryUID; }
            // Each setter follows the same pattern: it compares with the stored value, announces
            // the change before assigning and reports it afterwards by name, so assigning an equal
            // value raises no events. The name string must match the property name for listeners
            // to match it.
            set { if(this._nPackageHistoryUID != value)
            {
                this.SendPropertyChanging();
                this._nPackageHistoryUID = value;
                this.SendPropertyChanged("nPackageHistoryUID");
            }}
        }

        /// <summary>
        /// Required column tying each record to a Server row; the same key is used by the Server
        /// association below.
        /// </summary>
        [ForeignKey("Server", "Servers", "nServerUID")]
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nServerUID", CanBeNull = false)]        
        public decimal nServerUID
        {
            get { return this._nServerUID; }
            set
            {
                if (this._nServerUID != value)
                {
                    this.SendPropertyChanging();
                    this._nServerUID = value;
                    this.SendPropertyChanged("nServerUID");
                }
            }
        }
									
        [Column(DbType = "Decimal(18,0)", Storage = "_nWorkstationUID", CanBeNull = true)]        
        public System.Nullable<decimal> nWorkstationUID 
        {
            get { return this._nWorkstationUID; }
            set { if(this._nWorkstationUID != value)
            {
                this.SendPropertyChanging();
                this._nWorkstationUID = value;
                this.SendPropertyChanged("nWorkstationUID");
            }}
        }
									
        [Column(DbType = "Int", Storage = "_nPackageNumber", CanBeNull = true)]        
        public System.Nullable<int> nPackageNumber 
        {
            get { return this._nPackageNumber; }
            set { if(this._nPackageNumber != value)
            {
                this.SendPropertyChanging();
                this._nPackageNumber = value;
                this.SendPropertyChanged("nPackageNumber");
            }}
        }
									
        /// <summary>
        /// StringLength(50) mirrors the NVarChar(50) column, so validation rejects values the
        /// column could not store.
        /// </summary>
        [StringLength(50)]
        [Column(DbType = "NVarChar(50)", Storage = "_cSourceName", CanBeNull = true)]        
        public string cSourceName 
        {
            get { return this._cSourceName; }
            set { if(this._cSourceName != value)
            {
                this.SendPropertyChanging();
                this._cSourceName = value;
                this.SendPropertyChanged("cSourceName");
            }}
        }
									
        /// <summary>
        /// TinyInt column held as a byte, so values range from 0 to 255.
        /// </summary>
        [Required]
        [Column(DbType = "TinyInt NOT NULL", Storage = "_nPackageType", CanBeNull = false)]        
        public byte nPackageType 
        {
            get { return this._nPackageType; }
            set { if(this._nPackageType != value)
            {
                this.SendPropertyChanging();
                this._nPackageType = value;
                this.SendPropertyChanged("nPackageType");
            }}
        }
									
        [Column(DbType = "DateTime", Storage = "_tExportDate", CanBeNull = true)]        
        public System.Nullable<System.DateTime> tExportDate 
        {
            get { return this._tExportDate; }
            set { if(this._tExportDate != value)
            {
                this.SendPropertyChanging();
                this._tExportDate = value;
                this.SendPropertyChanged("tExportDate");
            }}
        }
									
        [Column(DbType = "DateTime", Storage = "_tImportDate", CanBeNull = true)]        
        public System.Nullable<System.DateTime> tImportDate 
        {
            get { return this._tImportDate; }
            set { if(this._tImportDate != value)
            {
                this.SendPropertyChanging();
                this._tImportDate = value;
                this.SendPropertyChanged("tImportDate");
            }}
        }
									
        /// <summary>
        /// UpdateCheck.Never keeps this binary column out of the optimistic concurrency comparison
        /// when changes go through LINQ to SQL change tracking, so the image is never compared in
        /// the update's WHERE clause.
        /// </summary>
        [Column(DbType = "VarBinary(MAX)", Storage = "_iPackageImage", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]        
        public System.Data.Linq.Binary iPackageImage 
        {
            get { return this._iPackageImage; }
            set { if(this._iPackageImage != value)
            {
                this.SendPropertyChanging();
                this._iPackageImage = value;
                this.SendPropertyChanged("iPackageImage");
            }}
        }
									
        /// <summary>
        /// The status and audit columns from here on override members of the base model, so
        /// base-class code reads and writes these backing fields.
        /// </summary>
        [Required]
        [Column(DbType = "Int NOT NULL", Storage = "_lActive", CanBeNull = false)]        
        public override int lActive 
        {
            get { return this._lActive; }
            set { if(this._lActive != value)
            {
                this.SendPropertyChanging();
                this._lActive = value;
                this.SendPropertyChanged("lActive");
            }}
        }
									
        [Required]
        [Column(DbType = "Int NOT NULL", Storage = "_lDeleted", CanBeNull = false)]        
        public override int lDeleted 
        {
            get { return this._lDeleted; }
            set { if(this._lDeleted != value)
            {
                this.SendPropertyChanging();
                this._lDeleted = value;
                this.SendPropertyChanged("lDeleted");
            }}
        }
									
        [Required]
        [Column(DbType = "Int NOT NULL", Storage = "_lApproved", CanBeNull = false)]        
        public override int lApproved 
        {
            get { return this._lApproved; }
            set { if(this._lApproved != value)
            {
                this.SendPropertyChanging();
                this._lApproved = value;
                this.SendPropertyChanged("lApproved");
            }}
        }
									
        [Required]
        [Column(DbType = "Int NOT NULL", Storage = "_lAdded", CanBeNull = false)]        
        public override int lAdded 
        {
            get { return this._lAdded; }
            set { if(this._lAdded != value)
            {
                this.SendPropertyChanging();
                this._lAdded = value;
                this.SendPropertyChanged("lAdded");
            }}
        }
									
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nAddFacilityUID", CanBeNull = false)]        
        public override decimal nAddFacilityUID 
        {
            get { return this._nAddFacilityUID; }
            set { if(this._nAddFacilityUID != value)
            {
                this.SendPropertyChanging();
                this._nAddFacilityUID = value;
                this.SendPropertyChanged("nAddFacilityUID");
            }}
        }
									
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nAddUserUID", CanBeNull = false)]        
        public override decimal nAddUserUID 
        {
            get { return this._nAddUserUID; }
            set { if(this._nAddUserUID != value)
            {
                this.SendPropertyChanging();
                this._nAddUserUID = value;
                this.SendPropertyChanged("nAddUserUID");
            }}
        }
									
        [Required]
        [Column(DbType = "DateTime NOT NULL", Storage = "_tAddTime", CanBeNull = false)]        
        public override DateTime tAddTime 
        {
            get { return this._tAddTime; }
            set { if(this._tAddTime != value)
            {
                this.SendPropertyChanging();
                this._tAddTime = value;
                this.SendPropertyChanged("tAddTime");
            }}
        }
									
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nUpdateFacilityUID", CanBeNull = false)]        
        public override decimal nUpdateFacilityUID 
        {
            get { return this._nUpdateFacilityUID; }
            set { if(this._nUpdateFacilityUID != value)
            {
                this.SendPropertyChanging();
                this._nUpdateFacilityUID = value;
                this.SendPropertyChanged("nUpdateFacilityUID");
            }}
        }
									
        [Required]
        [Column(DbType = "Decimal(18,0) NOT NULL", Storage = "_nUpdateUserUID", CanBeNull = false)]        
        public override decimal nUpdateUserUID 
        {
            get { return this._nUpdateUserUID; }
            set { if(this._nUpdateUserUID != value)
            {
                this.SendPropertyChanging();
                this._nUpdateUserUID = value;
                this.SendPropertyChanged("nUpdateUserUID");
            }}
        }
									
        [Required]
        [Column(DbType = "DateTime NOT NULL", Storage = "_tUpdateTime", CanBeNull = false)]        
        public override DateTime tUpdateTime 
        {
            get { return this._tUpdateTime; }
            set { if(this._tUpdateTime != value)
            {
                this.SendPropertyChanging();
                this._tUpdateTime = value;
                this.SendPropertyChanged("tUpdateTime");
            }}
        }
									
        /// <summary>
        /// Required like the other audit times, yet neither Insert nor Update passes it to its
        /// procedure.
        /// </summary>
        [Required]
        [Column(DbType = "DateTime NOT NULL", Storage = "_tMobileTime", CanBeNull = false)]        
        public override DateTime tMobileTime 
        {
            get { return this._tMobileTime; }
            set { if(this._tMobileTime != value)
            {
                this.SendPropertyChanging();
                this._tMobileTime = value;
                this.SendPropertyChanged("tMobileTime");
            }}
        }
									
        [Column(DbType = "DateTime", Storage = "_tSystemUpdateTime", CanBeNull = true)]        
        public override System.Nullable<System.DateTime> tSystemUpdateTime 
        {
            get { return this._tSystemUpdateTime; }
            set { if(this._tSystemUpdateTime != value)
            {
                this.SendPropertyChanging();
                this._tSystemUpdateTime = value;
                this.SendPropertyChanged("tSystemUpdateTime");
            }}
        }
									
        [Column(DbType = "Decimal(18,0)", Storage = "_nImportUID", CanBeNull = true)]        
        public System.Nullable<decimal> nImportUID 
        {
            get { return this._nImportUID; }
            set { if(this._nImportUID != value)
            {
                this.SendPropertyChanging();
                this._nImportUID = value;
                this.SendPropertyChanged("nImportUID");
            }}
        }
										#endregion

		#region Foreign Key reference Classes
        /// <summary>
        /// Plain field storage, not an EntityRef, so the related Server is never loaded when the
        /// property is read; the getter returns only what has been assigned to it.
        /// </summary>
        private Server _Server;

		/// <summary>
		/// Joins nServerUID to the Server's nServerUID. The property is hidden from both
		/// serializers and from editor member lists, so serialized records and tooling show the key
		/// column and not the related object.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "Server_PackageHistory", Storage = "_Server", ThisKey = "nServerUID", OtherKey = "nServerUID", IsForeignKey = true)]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
		public Server Server
        {
		  get { return this._Server; }
		  set { this._Server = value; }
		}
#endregion
	}
}
