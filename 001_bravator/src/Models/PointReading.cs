/*
 * PointReading maps one row of dbo.PointReadings for LINQ to SQL and wraps the stored procedures
 * that read and write that table. Each public static helper opens its own NorbetraWebDataContext,
 * runs the internal overload of the same name inside a using block, and disposes the context
 * afterwards. Insert, Update and Delete override MetTrackModel, run against a context the caller
 * supplies, and (for Insert and Update) stamp control fields through UpdateControlFields before
 * calling the procedure. Every column property keeps its value in a private field and raises
 * change notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;

namespace bravator.Models
{
	/// <summary>
	/// Maps the class to the dbo.PointReadings table, and names nPointReadingUID as the entity key
	/// for WCF Data Services.
	/// </summary>
	[Table (Name="dbo.PointReadings")]
	[System.Data.Services.Common.DataServiceKey("nPointReadingUID")]
	public class PointReading : MetTrackModel
	{
		/// <summary>
		/// Runs once before the type is first used. The registration goes through TypeDescriptor,
		/// so only code that reads attributes through TypeDescriptor sees the associated metadata,
		/// not plain reflection.
		/// </summary>
		static PointReading()
		{
			//Set the metadata type as the provider of the associated metadata from the AttachedTo class
			System.ComponentModel.TypeDescriptor.AddProvider(
			new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
			typeof(PointReading)), typeof(PointReading));
		}

		public PointReading()
		{
			// A new instance starts at -1 instead of the default 0; Insert replaces it with the
			// key the procedure returns.
			nPointReadingUID = -1;
		}

		/// <summary>
		/// These overrides carry no row data, so both Json.NET and JavaScriptSerializer leave them
		/// out of serialized output.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName { get { return "PointReadings"; } }
		[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName {
			get { return "nPointReadingUID"; }
		}
		[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
		public override decimal PrimaryKey {
			get {
				return nPointReadingUID;
			}
		}
		/// <summary>
		/// Uses a short-lived context that is disposed as soon as the key is read.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetNewUID(db);
		}
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string uid = "";
			// The procedure returns the next key as text through the ref parameter.
			db.spl_NextUID("PointReadings", "", false, ref uid);
			// Parsing uses the current culture and throws if the returned text is not a number.
			return decimal.Parse(uid);
		}
		public static PointReading Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return Retrieve(id, db);
		}
		internal static PointReading Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row for the id.
			return db.spl_PointReadings_RETRIEVE(id).FirstOrDefault();
		}
		public static IQueryable<PointReading> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(includeInactive, db);
		}
		internal static IQueryable<PointReading> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// ToList runs the procedure while the context is still open, so the public overload
			// can dispose it safely. AsQueryable then wraps the in-memory list, so any later Where
			// clauses run as LINQ to Objects rather than SQL.
			return db.spl_PointReadings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}
		public static IEnumerable<PointReading> GetList(System.Linq.Expressions.Expression<Func<PointReading, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(predicate, includeInactive, db);
		}
		/// <summary>
		/// Unlike the procedure-based overload, this one builds a LINQ query over the mapped table,
		/// and ToList materializes it before the context is disposed.
		/// </summary>
		internal static IEnumerable<PointReading> GetList(System.Linq.Expressions.Expression<Func<PointReading, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive true, only the caller's predicate filters the rows.
			if (includeInactive)
				return db.PointReadings.Where(predicate).Select(ob => ob).ToList();
			// Otherwise the query also keeps only rows with lDeleted == 0 and a nonzero lActive,
			// all translated into one SQL query. For example, lActive = 2 with lDeleted = 0 is
			// kept, but lActive = 1 with lDeleted = 1 is dropped.
			return db.PointReadings.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Stamping comes first, so whatever fields UpdateControlFields sets are already in
			// place when the parameters below are read. The time columns are not among the insert
			// parameters.
			UpdateControlFields(db, StampType.AddStamp);
			// Filled by the procedure through ref. The .Value reads below throw
			// InvalidOperationException if the procedure leaves it null.
			decimal? NewKey = 0;
			db.spl_PointReadings_INSERT(
				nPointUID
				, nAssetUID
				, nReadingUnitUID
				, nReadingFormatUID
				, tReadingDateTime
				, nReadingOrdinal
				, nReading
				, cReadingUnit
				, cReadingLabel
				, cReadingType 
				, lActive
				, lDeleted
				, lApproved
				, lAdded
				, nAddFacilityUID 
				, nAddUserUID 
				, nImportUID 
				,ref NewKey);
			// Writing the new key back makes PrimaryKey, Update and Delete target the row that was
			// just created.
			nPointReadingUID = NewKey.Value;
			return NewKey.Value;
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
			// Unlike Insert, this passes the key first and sends the update facility and user
			// fields instead of the add ones.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_PointReadings_UPDATE(
				nPointReadingUID
				, nPointUID
				, nAssetUID
				, nReadingUnitUID
				, nReadingFormatUID
				, tReadingDateTime
				, nReadingOrdinal
				, nReading
				, cReadingUnit
				, cReadingLabel
				, cReadingType
				, lActive
				, lDeleted
				, lApproved
				, lAdded
				, nUpdateFacilityUID
				, nUpdateUserUID
				, nImportUID);
			// Returns true whenever the call completes, whatever the number of rows affected; a
			// failing procedure shows up only as an exception.
			return true;

		}

		/// <summary>
		/// No stamping happens here. The update user and facility values currently held on the
		/// object are passed as they are, and the procedure's status byte comes back through
		/// output.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? output = 0;
			db.spl_PointReadings_DELETE(
				nPointReadingUID
				, nUpdateUserUID 
				, nUpdateFacilityUID
				, ref output);

			return output.Value;
		}
		/// <summary>
		/// The key column is excluded from optimistic-concurrency checks because UpdateCheck is
		/// Never.
		/// </summary>
		[Column (Storage = "_nPointReadingUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never), Required]
		public decimal nPointReadingUID {
			get { return this._nPointReadingUID; }
			set {
				// Each column setter below follows the same pattern. It compares first, then calls
				// SendPropertyChanging before the assignment and SendPropertyChanged after it, so
				// assigning an equal value raises no events.
				if (this._nPointReadingUID != value) {
					this.SendPropertyChanging ();
					this._nPointReadingUID = value;
					this.SendPropertyChanged ("nPointReadingUID");
				}
			}
		}
		
		/// <summary>
		/// Required, non-null link that the Point association at the end of the class joins on.
		/// </summary>
		[Column (Storage = "_nPointUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		[ForeignKey("Point", "Points", "nPointUID")]
		public decimal nPointUID {
			get {
				return this._nPointUID;
			}
			set {
				if (this._nPointUID != value) {
					this.SendPropertyChanging ();
					this._nPointUID = value;
					this.SendPropertyChanged ("nPointUID");
				}
			}
		}

		/// <summary>
		/// Required link that the Asset association joins on.
		/// </summary>
		[Column (Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		[ForeignKey("Asset", "Assets", "nAssetUID")]

		public decimal nAssetUID {
			get {
				return this._nAssetUID;
			}
			set {
				if (this._nAssetUID != value) {
					this.SendPropertyChanging ();
					this._nAssetUID = value;
					this.SendPropertyChanged ("nAssetUID");
				}
			}
		}

		/// <summary>
		/// Nullable link. Through lifted comparison, null compared with null counts as equal, so
		/// clearing an already-null value raises no events.
		/// </summary>
		[Column (Storage = "_nReadingUnitUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public decimal? nReadingUnitUID {
			get {
				return this._nReadingUnitUID;
			}
			set {
				if (this._nReadingUnitUID != value) {
					this.SendPropertyChanging ();
					this._nReadingUnitUID = value;
					this.SendPropertyChanged ("nReadingUnitUID");
				}
			}
		}
		/// <summary>
		/// Nullable link that the ReadingFormat association joins on against Format.nFormatUID.
		/// </summary>
		[Column (Storage = "_nReadingFormatUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		[ForeignKey("Format", "Formats", "nFormatUID")]

		public decimal? nReadingFormatUID {
			get {
				return this._nReadingFormatUID;
			}
			set {
				if (this._nReadingFormatUID != value) {
					this.SendPropertyChanging ();
					this._nReadingFormatUID = value;
					this.SendPropertyChanged ("nReadingFormatUID");
				}
			}
		}
		[Column (Storage = "_tReadingDateTime", DbType = "DateTime", CanBeNull = true)]
		public DateTime? tReadingDateTime {
			get {
				return this._tReadingDateTime;
			}
			set {
				// Lifted DateTime? comparison: a null value and a set value differ, and two nulls
				// count as equal.
				if (this._tReadingDateTime != value) {
					this.SendPropertyChanging ();
					this._tReadingDateTime = value;
					this.SendPropertyChanged ("tReadingDateTime");
				}
			}
		}
		/// <summary>
		/// Nullable int column, passed to both the insert and update procedures.
		/// </summary>
		[Column (Storage = "_nReadingOrdinal", DbType = "Int", CanBeNull = true)]
		public int? nReadingOrdinal {
			get {
				return this._nReadingOrdinal;
			}
			set {
				if (this._nReadingOrdinal != value) {
					this.SendPropertyChanging ();
					this._nReadingOrdinal = value;
					this.SendPropertyChanged ("nReadingOrdinal");
				}
			}
		}
		[Column (Storage = "_nReading", DbType = "Float", CanBeNull = true)]
		public double? nReading {
			get {
				return this._nReading;
			}
			set {
				// For double?, NaN != NaN evaluates to true, so assigning NaN again raises change
				// events every time.
				if (this._nReading != value) {
					this.SendPropertyChanging ();
					this._nReading = value;
					this.SendPropertyChanged ("nReading");
				}
			}
		}

		/// <summary>
		/// StringLength(50) matches NVarChar(50) for validation only; the setter itself does not
		/// truncate longer text.
		/// </summary>
		[Column (Storage = "_cReadingUnit", DbType = "NVarChar(50)", CanBeNull = true), StringLength (50)]
		public string cReadingUnit {
			get {
				return this._cReadingUnit;
			}
			set {
				// String != compares by value, not by reference, so an equal string held in a
				// different instance raises no events.
				if (this._cReadingUnit != value) {
					this.SendPropertyChanging ();
					this._cReadingUnit = value;
					this.SendPropertyChanged ("cReadingUnit");
				}
			}
		}
		[Column (Storage = "_cReadingLabel", DbType = "NVarChar(50)", CanBeNull = true), StringLength (50)]
		public string cReadingLabel {
			get {
				return this._cReadingLabel;
			}
			set {
				if (this._cReadingLabel != value) {
					this.SendPropertyChanging ();
					this._cReadingLabel = value;
					this.SendPropertyChanged ("cReadingLabel");
				}
			}
		}
		[Column (Storage = "_cReadingType", DbType = "NVarChar(50)", CanBeNull = true), StringLength (50)]
		public string cReadingType {
			get {
				return this._cReadingType;
			}
			set {
				if (this._cReadingType != value) {
					this.SendPropertyChanging ();
					this._cReadingType = value;
					this.SendPropertyChanged ("cReadingType");
				}
			}
		}

		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lActive {
			get { return this._lActive; }
			set {
				if (this._lActive != value) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		/// <summary>
		/// The predicate overload of GetList treats a row as deleted whenever this is nonzero.
		/// </summary>
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lDeleted {
			get { return this._lDeleted; }
			set {
				if (this._lDeleted != value) {
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lApproved {
			get { return this._lApproved; }
			set {
				if (this._lApproved != value) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false), Required]
		public override int lAdded {
			get { return this._lAdded; }
			set {
				if (this._lAdded != value) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		/// <summary>
		/// The add facility and user columns are sent by Insert only; Update sends the update ones
		/// instead.
		/// </summary>
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		public override decimal nAddFacilityUID {
			get {
				return this._nAddFacilityUID;
			}
			set {
				if (this._nAddFacilityUID != value) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		public override decimal nAddUserUID {
			get {
				return this._nAddUserUID;
			}
			set {
				if (this._nAddUserUID != value) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		/// <summary>
		/// This column is non-nullable, so it holds DateTime.MinValue until something assigns it;
		/// the procedures here never pass it.
		/// </summary>
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override System.DateTime tAddTime {
			get {
				return this._tAddTime;
			}
			set {
				if (this._tAddTime != value) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		public override decimal nUpdateFacilityUID {
			get {
				return this._nUpdateFacilityUID;
			}
			set {
				if (this._nUpdateFacilityUID != value) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
		public override decimal nUpdateUserUID {
			get {
				return this._nUpdateUserUID;
			}
			set {
				if (this._nUpdateUserUID != value) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override DateTime tUpdateTime {
			get {
				return this._tUpdateTime;
			}
			set {
				if (this._tUpdateTime != value) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		/// <summary>
		/// Non-nullable like tAddTime and likewise absent from the procedure parameters.
		/// </summary>
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
		public override DateTime tMobileTime {
			get {
				return this._tMobileTime;
			}
			set {
				if (this._tMobileTime != value) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		/// <summary>
		/// The only nullable stamp column on the class.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime {
			get {
				return this._tSystemUpdateTime;
			}
			set {
				if (this._tSystemUpdateTime != value) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		/// <summary>
		/// Optional column, sent by both Insert and Update.
		/// </summary>
		[Column (Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nImportUID {
			get {
				return this._nImportUID;
			}
			set {
				if (this._nImportUID != value) {
					this.SendPropertyChanging ();
					this._nImportUID = value;
					this.SendPropertyChanged ("nImportUID");
				}
			}
		}


		/// <summary>
		/// These fields are the Storage targets named in the Column attributes. LINQ to SQL writes
		/// them directly when it materializes rows, bypassing the setters and their change events.
		/// </summary>
		private decimal _nPointReadingUID;
		
		private decimal _nPointUID;
		
		private decimal _nAssetUID;
		
		private System.Nullable<decimal> _nReadingUnitUID;
		
		private System.Nullable<decimal> _nReadingFormatUID;
		
		private System.Nullable<DateTime> _tReadingDateTime;
		
		private System.Nullable<int> _nReadingOrdinal;
		
		private System.Nullable<double> _nReading;
		
		private string _cReadingUnit;
		
		private string _cReadingLabel;
		
		private string _cReadingType;
		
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
		
		private System.Nullable<DateTime> _tSystemUpdateTime;
		
		private System.Nullable<decimal> _nImportUID;

		/// <summary>
		/// Plain references rather than EntityRef&lt;T&gt;; the association getters simply return
		/// whatever has been stored.
		/// </summary>
		private Asset _Asset;
		
		private Unit _ReadingUnit;
		
		private Format _ReadingFormat;

		private Point _Point;

		/// <summary>
		/// Joins nAssetUID to Asset.nAssetUID and is hidden from both serializers and from
		/// IntelliSense. Assigning it does not change nAssetUID and raises no change events.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Asset_PointReading", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Asset Asset
		{
			get
			{
				return this._Asset;
			}
			set
			{
				this._Asset = value;
			}
		}
		/// <summary>
		/// Joins the nullable nReadingUnitUID to Unit.nUnitUID, so a null key leaves no unit to
		/// join.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointReading", Storage="_ReadingUnit", ThisKey="nReadingUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Unit ReadingUnit
		{
			get
			{
				return this._ReadingUnit;
			}
			set
			{
				this._ReadingUnit = value;
			}
		}
		
		/// <summary>
		/// Joins the nullable nReadingFormatUID to Format.nFormatUID. Like the other associations,
		/// its setter only stores the reference.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Format_PointReading", Storage="_ReadingFormat", ThisKey="nReadingFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Format ReadingFormat
		{
			get
			{
				return this._ReadingFormat;
			}
			set
			{
				this._ReadingFormat = value;
			}
		}

		/// <summary>
		/// Joins nPointUID to Point.nPointUID. Assigning a Point here leaves nPointUID unchanged,
		/// so Insert and Update still send the old key.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "Point_PointReading", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public Point Point {
			get {
				return this._Point;
			}
			set {
				this._Point = value;
			}
		}
	}
}
