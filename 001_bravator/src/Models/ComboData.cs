/*
 * ComboData maps one row of the dbo.ComboData table as a LINQ to SQL entity built on
 * MetTrackModel. Static helpers read rows, either through stored procedures (next id, retrieve,
 * list) or through a LINQ predicate on the mapped table. The Insert, Update and Delete overrides
 * write rows through stored procedures. Each public helper opens and disposes its own
 * NorbetraWebDataContext, while the internal overloads take one from the caller so several calls
 * can share a context. The column setters raise change notifications only when the value actually
 * changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models {
	/// <summary>
	/// Maps the class to dbo.ComboData for LINQ to SQL, and DataServiceKey names nComboDataUID as
	/// the entity key for data services.
	/// </summary>
	[Table(Name = "dbo.ComboData")]
	[DataServiceKey("nComboDataUID")]
	public class ComboData : MetTrackModel {

		#region Private Members
		// Primary Keys
		private decimal _nComboDataUID;
		// Columns
		private decimal? _nAvailableComboDataUID;
		private decimal? _nFacilityUID;
		private string _cAuthority;
		private string _cModel;
		private string _cField;
		private int _nOrder;
		/// <summary>
		/// The l-prefixed ints are used as flags; the predicate GetList treats lDeleted == 0
		/// together with lActive != 0 as a live row.
		/// </summary>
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
		private System.DateTime? _tSystemUpdateTime;
		private decimal? _nImportUID;
		/// <summary>
		/// Backing store for the associated AvailableComboData entity, set only through the plain
		/// property at the end of the class.
		/// </summary>
		private AvailableComboData _AvailableComboData;
		#endregion

		
		/// <summary>
		/// Runs once before the type is first used and registers a provider with TypeDescriptor, so
		/// attributes from an associated metadata type are seen through TypeDescriptor, as
		/// validation does.
		/// </summary>
		static ComboData()	{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ComboData)), typeof(ComboData));
		}
		/// <summary>
		/// A new object starts with key -1 until Insert writes back the key returned by the
		/// procedure; because -1 differs from the default 0, this assignment already raises the
		/// changing and changed notifications.
		/// </summary>
		public ComboData() {
			this.nComboDataUID = -1;
		}

		/// <summary>
		/// JsonIgnore and ScriptIgnore keep this table metadata out of JSON and
		/// JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName {
			get { return "ComboData"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName {
			get { return "nComboDataUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey {
			get { return this.nComboDataUID; }
		}
		/// <summary>
		/// Opens a short-lived context only to ask for the next id, then disposes it.
		/// </summary>
		public static decimal GetNewUID() {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return ComboData.GetNewUID(db);
			}
		}

		/// <summary>
		/// spl_NextUID returns the id as a string through the ref argument; if it leaves the string
		/// empty or non-numeric, decimal.Parse throws a FormatException.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db) {

			string nNewUID="";
			db.spl_NextUID("ComboData", "", false, ref nNewUID);
			
			return decimal.Parse(nNewUID);
		}

		/// <summary>
		/// Convenience overload that owns its context; the returned entity outlives the disposed
		/// context.
		/// </summary>
		public static ComboData Retrieve(decimal id) {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return ComboData.Retrieve(id, db);
			}
		}

		internal static ComboData Retrieve(decimal id, NorbetraWebDataContext db) {
			// FirstOrDefault yields null when the procedure returns no row for the id.
			return db.spl_ComboData_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<ComboData> GetList(bool includeInactive = false) {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(includeInactive, db);
			}
		}
		internal static IQueryable<ComboData> GetList(bool includeInactive, NorbetraWebDataContext db) {
			// ToList runs the procedure and buffers the rows before AsQueryable, so the public
			// overload can dispose its context and still return usable results; further LINQ runs
			// in memory.
			return db.spl_ComboData_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the other GetList, this predicate is applied to the mapped table and is
		/// translated to SQL, so it must use only members and operations LINQ to SQL can translate.
		/// </summary>
		public static IEnumerable<ComboData> GetList(System.Linq.Expressions.Expression<Func<ComboData, bool>> predicate, bool includeInactive = false) {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<ComboData> GetList(System.Linq.Expressions.Expression<Func<ComboData, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
			// With includeInactive true no flag filter is added, so deleted and inactive rows are
			// returned as well.
			if(includeInactive) { return db.ComboData.Where(predicate).Select(ob => ob).ToList(); }
			else {
				// Example: a row with lActive = 1 and lDeleted = 0 is kept; lActive = 1 with
				// lDeleted = 1, or lActive = 0 with lDeleted = 0, is dropped. ToList materializes
				// before the calling overload disposes the context.
				return db.ComboData.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
			}
		}
		internal override decimal Insert(NorbetraWebDataContext db) {

			// UpdateControlFields runs before the procedure call, so whatever it stamps is
			// included in the arguments sent.
			UpdateControlFields(db, StampType.AddStamp);
			decimal? nComboDataUID = 0;
			db.spl_ComboData_INSERT(nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nComboDataUID);
			// The procedure returns the new key through the ref argument; if it leaves it null,
			// .Value throws an InvalidOperationException and the object keeps its old key.
			this.nComboDataUID = nComboDataUID.Value;			
			
			return nComboDataUID.Value;
		}
		/// <summary>
		/// Stamps with UpdateStamp, then sends the current key and column values; it returns true
		/// whenever the procedure call returns.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db) {
			
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_ComboData_UPDATE(nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			
			return true;
		}
		/// <summary>
		/// The procedure's byte result comes back through the ref argument and is returned as is; a
		/// null result makes .Value throw.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db) {
			
			byte? Result = 0;
			db.spl_ComboData_DELETE(nComboDataUID, nUpdateUserUID, nUpdateFacilityUID, ref Result);
			
			return Result.Value;
		}
	    #region Table Properties
		/// <summary>
		/// Primary key column; UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
		/// concurrency comparison.
		/// </summary>
		[Column(Storage = "_nComboDataUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public decimal nComboDataUID {
			get {
				return this._nComboDataUID;
			}
			set {
				// SendPropertyChanging fires before the field is overwritten so change tracking
				// can capture the old state; equal values are ignored and raise nothing. Every
				// column setter below follows this pattern.
				if ((this._nComboDataUID != value)) {
					this.SendPropertyChanging();
					this._nComboDataUID = value;
					this.SendPropertyChanged("nComboDataUID");
				}
			}
		}
		
		/// <summary>
		/// Foreign key to AvailableComboData; the Association on the AvailableComboData property
		/// joins on the same column.
		/// </summary>
		[ForeignKey("AvailableComboData", "AvailableComboData", "nAvailableComboDataUID")]
		[Column(Storage = "_nAvailableComboDataUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nAvailableComboDataUID {
			get {
				return this._nAvailableComboDataUID;
			}
			set {
				if ((this._nAvailableComboDataUID != value)) {
					this.SendPropertyChanging();
					this._nAvailableComboDataUID = value;
					this.SendPropertyChanged("nAvailableComboDataUID");
				}
			}
		}
		
		[Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nFacilityUID {
			get {
				return this._nFacilityUID;
			}
			set {
				if ((this._nFacilityUID != value)) {
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage = "_cAuthority", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cAuthority {
			get {
				return this._cAuthority;
			}
			set {
				if ((this._cAuthority != value)) {
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}
		
		/// <summary>
		/// The column is NOT NULL, but AllowEmptyStrings = true lets an empty string pass Required
		/// validation while null fails it.
		/// </summary>
		[StringLength(50)]
		[Column(Storage = "_cModel", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[Required(AllowEmptyStrings = true)]
		public string cModel {
			get {
				return this._cModel;
			}
			set {
				if ((this._cModel != value)) {
					this.SendPropertyChanging();
					this._cModel = value;
					this.SendPropertyChanged("cModel");
				}
			}
		}
		
		[Column(Storage = "_cField", DbType = "NVarChar(100)", CanBeNull = true)]
		[StringLength(100)]
		public string cField {
			get {
				return this._cField;
			}
			set {
				if ((this._cField != value)) {
					this.SendPropertyChanging();
					this._cField = value;
					this.SendPropertyChanged("cField");
				}
			}
		}
		
		[Column(Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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
		
		[Required]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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
		
		[Required]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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
		
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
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
		
		[Required]
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		
		[Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		
		[Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		
		[Required]
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		
		[Required]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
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
		
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override System.DateTime? tSystemUpdateTime {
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
		/// nImportUID is passed to both the insert and update procedures.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nImportUID {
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
	    #endregion
		
	    #region Associations
		/// <summary>
		/// Association to the parent AvailableComboData on nAvailableComboDataUID; it is hidden
		/// from IntelliSense and from JSON and JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="AvailableComboData_ComboData", Storage="_AvailableComboData", ThisKey="nAvailableComboDataUID", OtherKey="nAvailableComboDataUID", IsForeignKey=true)]
		[ScriptIgnore]
		public AvailableComboData AvailableComboData { 
			get {return this._AvailableComboData;}
			// Unlike the column setters, this setter raises no change notifications and does not
			// update nAvailableComboDataUID.
			set {this._AvailableComboData = value;}
		}
	    #endregion

	}
}
