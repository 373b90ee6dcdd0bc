/*
 * Maps the dbo.ExDef table as a LINQ to SQL entity that also reads and writes its rows through
 * stored procedures on NorbetraWebDataContext. Each public static helper opens its own context,
 * delegates to an internal overload that takes a context, and disposes the context on return, so
 * callers already holding a context can pass it in and share one unit of work. Insert and Update
 * first call UpdateControlFields with a stamp type and then pass the current field values to their
 * procedure, and Insert writes the returned key back onto the instance. Every property setter
 * raises change calls only when the value actually differs. A static constructor registers a type
 * description provider so metadata attributes are visible through TypeDescriptor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models {
	/// <summary>
	/// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
	/// dbo.ExDef for LINQ to SQL.
	/// </summary>
	[System.Data.Services.Common.DataServiceKey("nExDefUID")]
	[Table(Name="dbo.ExDef")]
	public class ExDef : MetTrackModel {
		/// <summary>
		/// Each backing field is named as a Column Storage, so LINQ to SQL writes these fields
		/// directly when it materializes rows, without going through the setters.
		/// </summary>
		private decimal _nExDefUID;
		
		private string _cExType;
		
		private string _cExName;
		
		private string _cDisplayName;
		
		private string _cMode;
		
		private string _cDataType;
		
		private System.Nullable<int> _nDataType;
		
		private int _nOrder;
		
		private int _lVisible;
		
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
		/// Runs once before the type is first used; AssociatedMetadataTypeTypeDescriptionProvider
		/// makes attributes declared on a MetadataType companion class appear in TypeDescriptor
		/// lookups for ExDef.
		/// </summary>
		static ExDef()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ExDef)), typeof(ExDef));
		}
		public ExDef() {
            // The key starts at -1 and stays there until Insert overwrites it with the key the
            // procedure returns.
            nExDefUID = -1;
		}
		#region Database Methods
        public static decimal GetNewUID() {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db) {
            // The procedure fills uidOut through the ref argument, and decimal.Parse reads it with
            // the current culture, throwing FormatException if the text is not a number.
            string uidOut = "";
            db.spl_NextUID("ExDef", "", false, ref uidOut);
            return decimal.Parse(uidOut);
        }

        /// <summary>
        /// The context is disposed on return, which does no harm here because the internal overload
        /// has already materialized the single row.
        /// </summary>
        public static ExDef Retrieve(decimal id) {
			using (NorbetraWebDataContext ctx = new NorbetraWebDataContext()) {
				return Retrieve(id, ctx);
			}
		}
        internal static ExDef Retrieve(decimal id, NorbetraWebDataContext db) {
            // FirstOrDefault yields null when the procedure returns no row for the id.
            return db.spl_ExDef_RETRIEVE(id).FirstOrDefault();
		}

        /// <summary>
        /// The context is disposed before the caller enumerates the result, which works only
        /// because the internal overload copies the rows into a list first.
        /// </summary>
        public static IQueryable<ExDef> GetList(bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(includeInactive, db);
			}
		}
        internal static IQueryable<ExDef> GetList(bool includeInactive, NorbetraWebDataContext db) {
            // ToList runs the procedure at once, so the returned IQueryable wraps an in-memory
            // list: any further Where or OrderBy runs in memory, not in SQL.
            return db.spl_ExDef_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

        public static IEnumerable<ExDef> GetList(Expression<Func<ExDef, bool>> predicate, bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return GetList(predicate, includeInactive, db);
			}
		}
        /// <summary>
        /// The predicate is translated to SQL by LINQ to SQL, so it may use only members and calls
        /// the provider can translate; otherwise enumeration throws NotSupportedException.
        /// </summary>
        internal static IEnumerable<ExDef> GetList(Expression<Func<ExDef, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
			if (includeInactive) {
                IQueryable<ExDef> iq = db.ExDef.Where(predicate).Select(ob => ob);
				// ToList executes the query while the context is still open, so the caller gets
				// plain objects.
				return iq.ToList();
			} else { //Exclude inactives
                // A row counts as active when lDeleted is exactly 0 and lActive is any nonzero
                // value: lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is
                // dropped.
                IQueryable<ExDef> iq = db.ExDef.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob); 
				return iq.ToList();
			}
		}

        /// <summary>
        /// UpdateControlFields runs before the procedure so whatever control fields it sets are
        /// included in the arguments; only the add facility and add user are passed, not the update
        /// ones.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db) {
			UpdateControlFields(db, StampType.AddStamp);
            decimal? nUIDOut = 0;
            db.spl_ExDef_INSERT(cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nUIDOut);
            // nUIDOut.Value throws InvalidOperationException if the procedure leaves the output
            // null.
            nExDefUID = nUIDOut.Value;
            return nUIDOut.Value;
		}
        /// <summary>
        /// Always returns true; a failure in the procedure surfaces as an exception from the call
        /// rather than as false.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db) {
			UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ExDef_UPDATE(nExDefUID, cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
		}
        /// <summary>
        /// The row is identified by nExDefUID, and the current update user and facility are sent
        /// with it; the byte returned is whatever the procedure puts in its output, and .Value
        /// throws if that output is null.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db) {
            byte? nOut = 0;
            db.spl_ExDef_DELETE(nExDefUID, nUpdateUserUID, nUpdateFacilityUID, ref nOut);
            return nOut.Value;
		}
		#endregion
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency checks.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nExDefUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nExDefUID {
			get {
				return this._nExDefUID;
			}
			set {
				// The changing call runs before the field is written and the changed call after
				// it; assigning the value already held skips both, so repeated assignments raise
				// nothing.
				if ((this._nExDefUID != value)) {
					this.SendPropertyChanging();
					this._nExDefUID = value;
					this.SendPropertyChanged("nExDefUID");
				}
			}
		}
		
		/// <summary>
		/// Required with AllowEmptyStrings accepts an empty string but rejects null, and
		/// StringLength(50) matches the NVarChar(50) column.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[Column(Storage="_cExType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cExType {
			get {
				return this._cExType;
			}
			set {
				if ((this._cExType != value)) {
					this.SendPropertyChanging();
					this._cExType = value;
					this.SendPropertyChanged("cExType");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[Column(Storage="_cExName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cExName {
			get {
				return this._cExName;
			}
			set {
				if ((this._cExName != value)) {
					this.SendPropertyChanging();
					this._cExName = value;
					this.SendPropertyChanged("cExName");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[Column(Storage="_cDisplayName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cDisplayName {
			get {
				return this._cDisplayName;
			}
			set {
				if ((this._cDisplayName != value)) {
					this.SendPropertyChanging();
					this._cDisplayName = value;
					this.SendPropertyChanged("cDisplayName");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[Column(Storage="_cMode", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cMode {
			get {
				return this._cMode;
			}
			set {
				if ((this._cMode != value)) {
					this.SendPropertyChanging();
					this._cMode = value;
					this.SendPropertyChanged("cMode");
				}
			}
		}
		
		/// <summary>
		/// Unlike the string columns above, this one allows NULL in the database and carries no
		/// Required attribute.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[Column(Storage="_cDataType", DbType="NVarChar(50)")]
		public string cDataType {
			get {
				return this._cDataType;
			}
			set {
				if ((this._cDataType != value)) {
					this.SendPropertyChanging();
					this._cDataType = value;
					this.SendPropertyChanged("cDataType");
				}
			}
		}
		
		/// <summary>
		/// Comparing two nullables with != treats null and null as equal, so setting null over null
		/// raises no change calls.
		/// </summary>
		[Column(Storage="_nDataType", DbType="Int")]
		public System.Nullable<int> nDataType {
			get {
                return this._nDataType;
			}
			set {
				if ((this._nDataType != value)) {
					this.SendPropertyChanging();
                    this._nDataType = value;
					this.SendPropertyChanged("nDataType");
				}
			}
		}
		
		/// <summary>
		/// nOrder is passed to both the insert and update procedures.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nOrder", DbType="Int NOT NULL", CanBeNull=false)]
		public int nOrder {
			get {
				return this._nOrder;
			}
			set {
				if ((this._nOrder != value)) {
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged("nOrder");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_lVisible", DbType="Int NOT NULL", CanBeNull=false)]
		public int lVisible {
			get {
				return this._lVisible;
			}
			set {
				if ((this._lVisible != value)) {
					this.SendPropertyChanging();
					this._lVisible = value;
					this.SendPropertyChanged("lVisible");
				}
			}
		}
		
		/// <summary>
		/// Used as a flag by the predicate overload of GetList: any nonzero value passes the active
		/// filter.
		/// </summary>
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
		public override int lActive {
			get {
				return this._lActive;
			}
			set {
				if ((this._lActive != value)) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		
		/// <summary>
		/// Only a value of exactly 0 passes the active filter in the predicate overload of GetList.
		/// </summary>
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
		public override int lDeleted {
			get {
				return this._lDeleted;
			}
			set {
				if ((this._lDeleted != value)) {
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved {
			get {
				return this._lApproved;
			}
			set {
				if ((this._lApproved != value)) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded {
			get {
				return this._lAdded;
			}
			set {
				if ((this._lAdded != value)) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		
		/// <summary>
		/// Passed to the insert procedure but not to the update procedure.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public override decimal nAddFacilityUID {
			get {
				return this._nAddFacilityUID;
			}
			set {
				if ((this._nAddFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public override decimal nAddUserUID {
			get {
				return this._nAddUserUID;
			}
			set {
				if ((this._nAddUserUID != value)) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime {
			get {
				return this._tAddTime;
			}
			set {
				if ((this._tAddTime != value)) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		
		/// <summary>
		/// Sent to the update and delete procedures; Insert does not pass it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public override decimal nUpdateFacilityUID {
			get {
				return this._nUpdateFacilityUID;
			}
			set {
				if ((this._nUpdateFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public override decimal nUpdateUserUID {
			get {
				return this._nUpdateUserUID;
			}
			set {
				if ((this._nUpdateUserUID != value)) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required()]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime {
			get {
				return this._tUpdateTime;
			}
			set {
				if ((this._tUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[System.ComponentModel.DataAnnotations.Required()]
		public override System.DateTime tMobileTime {
			get {
				return this._tMobileTime;
			}
			set {
				if ((this._tMobileTime != value)) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime")]
		public override System.Nullable<System.DateTime> tSystemUpdateTime {
			get {
				return this._tSystemUpdateTime;
			}
			set {
				if ((this._tSystemUpdateTime != value)) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so rows without an import reference keep NULL; passed to both insert and
		/// update.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nImportUID {
			get {
				return this._nImportUID;
			}
			set {
				if ((this._nImportUID != value)) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		#region " T-4 Models Method/Props "

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these computed members out of JavaScriptSerializer and
        /// Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
		public override string TableName { 
			// Matches the table name passed to spl_NextUID and the name in the Table attribute.
			get { return "ExDef"; } 
		}
        [ScriptIgnore]
        [JsonIgnore]
		public override string PrimaryKeyName {
			get { return "nExDefUID"; }
		}
        [ScriptIgnore]
        [JsonIgnore]
		public override decimal PrimaryKey {
			// Returns the same value as nExDefUID, so it reads -1 on an instance built by the
			// constructor until Insert has run.
			get { return this.nExDefUID; }
		}
		#endregion
	}
}
