/*
 * Maps one row of the dbo.CallSheetReadings table for LINQ to SQL and wraps the stored procedures
 * that read and write it. Each static Retrieve, GetList and GetNewUID method has two forms. One
 * opens and disposes its own NorbetraWebDataContext. The other takes the caller's context, so
 * several calls can share one. Insert and Update first call UpdateControlFields with a stamp type,
 * then pass the column properties in order to the matching procedure. Insert writes the key it
 * gets back into nCallSheetReadingUID, so a later Update or Delete on the same object targets the
 * new row.
 */
namespace bravator.Models {
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.ComponentModel;
	using System;
	using bravator.Helpers;

	/// <summary>
	/// The table name here, the TableName override and the string passed to spl_NextUID are three
	/// separate literals. Keep them in step, and keep the DataServiceKey column equal to
	/// PrimaryKeyName.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CallSheetReadings")]
    [global::System.Data.Services.Common.DataServiceKeyAttribute("nCallSheetReadingUID")]
	public class CallSheetReading : MetTrackModel {

		/// <summary>
		/// Each ColumnAttribute below names one of these fields in its Storage string, and LINQ to
		/// SQL reads and writes the field directly by that name. Renaming a field means renaming
		/// its Storage value too.
		/// </summary>
		private decimal _nCallSheetReadingUID;
		private decimal _nCallSheetUID;
		private decimal? _nTemplateItemUID;
		private string _cReadingName;
		private string _cStepNumber;
		private string _cMinimum;
		private string _cMaximum;
		private string _cNominal;
		private string _cAsFound;
		private string _cAsLeft;
		private string _cItemNote;
		private string _cMeasurementType;
		private string _cMinimumAdj;
		private string _cMaximumAdj;
		private int? _nOrder;
		private string _cFoundInTolerance;
		private string _cLeftInTolerance;
		private int? _lFoundSOT;
		private int? _lLeftSOT;
		private int _lHeader;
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
		private decimal? _nImportUID;
		/// <summary>
		/// Backing field for the CallSheet association. Only the CallSheet property writes it, and
		/// that setter raises no change notification.
		/// </summary>
		private CallSheet _CallSheet;
		
		/// <summary>
		/// Registers a provider so that TypeDescriptor lookups for this type also pick up
		/// attributes from any MetadataTypeAttribute class tied to it. As a static constructor, it
		/// runs once, before the type is first used.
		/// </summary>
		static CallSheetReading()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetReading)), typeof(CallSheetReading));
		}

		public CallSheetReading()
		{
			// New objects start with key -1 instead of 0, and Insert later replaces it. Setting it
			// through the property means the constructor itself raises SendPropertyChanging and
			// SendPropertyChanged.
			this.nCallSheetReadingUID = -1;

		}

		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		public override string TableName {
			get {
				return "CallSheetReadings";
			}
		}

		[global::Newtonsoft.Json.JsonIgnore()]
		[global::System.Web.Script.Serialization.ScriptIgnore()]
		public override string PrimaryKeyName {
			get {
				return "nCallSheetReadingUID";
			}
		}

		[global::System.Web.Script.Serialization.ScriptIgnore()]
		[global::Newtonsoft.Json.JsonIgnore()]
		public override decimal PrimaryKey {
			get {
				return this.nCallSheetReadingUID;
			}
		}

		/// <summary>
		/// Opens a short-lived context just for the key request and disposes it once the value has
		/// been parsed.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetNewUID(db);
			}
		}

		/// <summary>
		/// spl_NextUID returns the key as text through the ref string, which starts empty. If the
		/// procedure hands back text that decimal.Parse cannot read in the current culture, this
		/// method throws FormatException.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string newUID = "";
			db.spl_NextUID("CallSheetReadings", "", false, ref newUID);
			return decimal.Parse(newUID);
		}

		public static CallSheetReading Retrieve(decimal id)
		{
			// The context is disposed when this returns. Any lazy association on the returned
			// object can no longer load through it.
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return Retrieve(id, db);
			}
		}

		internal static CallSheetReading Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault gives null when the procedure returns no row for the id. When the
			// procedure returns several rows, only the first is kept.
			return (from ob in db.spl_CallSheetReadings_RETRIEVE(id)
					select ob).FirstOrDefault();
		}

		/// <summary>
		/// Returns an IQueryable over a list that is already filled. The context can be disposed
		/// before the caller enumerates, and any further LINQ operators run in memory rather than
		/// in SQL.
		/// </summary>
		public static IQueryable<CallSheetReading> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<CallSheetReading> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag reaches the procedure as 1 or 0. ToList runs the procedure at once and
			// reads every row before the result is wrapped by AsQueryable.
			return ((from ob in db.spl_CallSheetReadings_LIST(includeInactive ? 1 : 0)
					select ob)).ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the parameterless overload, this one queries the mapped table directly rather
		/// than through a stored procedure. The predicate is translated to SQL, so it may only use
		/// members that LINQ to SQL can translate.
		/// </summary>
		public static IEnumerable<CallSheetReading> GetList(System.Linq.Expressions.Expression<Func<CallSheetReading, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<CallSheetReading> GetList(System.Linq.Expressions.Expression<Func<CallSheetReading, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive set, every row matching the predicate is returned, deleted ones
			// included. Otherwise a row stays only when lDeleted is exactly 0 and lActive is
			// anything but 0. For example, lActive 2 with lDeleted 0 is kept, and lActive 1 with
			// lDeleted 1 is dropped. ToList runs inside the caller's context, so the public
			// overload has its rows before disposing.
			if (includeInactive)
				return db.CallSheetReadings.Where(predicate).Select(ob => ob).ToList();
			else
				return db.CallSheetReadings
					.Where(predicate)
					.Where(w => w.lDeleted == 0 && w.lActive != 0)
					.Select(ob => ob).ToList();
		}

		/// <summary>
		/// UpdateControlFields must run before the argument list is built, because the argument
		/// list reads the add-stamp values it sets. The procedure receives nAddFacilityUID and
		/// nAddUserUID but none of the time properties and none of the update-stamp properties.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			this.UpdateControlFields(db, StampType.AddStamp);

			// Passed by ref for the procedure to fill in. If it comes back null, _newUID.Value
			// throws InvalidOperationException before the object's key is changed.
			decimal? _newUID = 0;
			db.spl_CallSheetReadings_INSERT(this.nCallSheetUID, this.nTemplateItemUID, this.cReadingName, this.cStepNumber, this.cMinimum, this.cMaximum, this.cNominal, this.cAsFound, this.cAsLeft, this.cItemNote, this.cMeasurementType, this.cMinimumAdj, this.cMaximumAdj, this.nOrder, this.cFoundInTolerance, this.cLeftInTolerance, this.lFoundSOT, this.lLeftSOT, this.lHeader, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref _newUID);
			// Writes the new key back so that Update and Delete on this same instance use it
			// instead of the constructor's -1.
			this.nCallSheetReadingUID = _newUID.Value;
			return _newUID.Value;
		}

		/// <summary>
		/// Stamps with UpdateStamp before the call, then passes nUpdateFacilityUID and
		/// nUpdateUserUID instead of the add-stamp pair. The result is true whenever the procedure
		/// call returns without throwing. No row count is checked.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			this.UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_CallSheetReadings_UPDATE(this.nCallSheetReadingUID, this.nCallSheetUID, this.nTemplateItemUID, this.cReadingName, this.cStepNumber, this.cMinimum, this.cMaximum, this.cNominal, this.cAsFound, this.cAsLeft, this.cItemNote, this.cMeasurementType, this.cMinimumAdj, this.cMaximumAdj, this.nOrder, this.cFoundInTolerance, this.cLeftInTolerance, this.lFoundSOT, this.lLeftSOT, this.lHeader, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			return true;
		}

		/// <summary>
		/// Calls no UpdateControlFields first, so the procedure gets whatever update user and
		/// facility the object already holds. Note the argument order here is user then facility,
		/// the reverse of Update. The result is the byte the procedure writes back. A null result
		/// makes .Value throw.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? _success = 0;
			db.spl_CallSheetReadings_DELETE(this.nCallSheetReadingUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref _success);
			return _success.Value;
		}

		
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// Like every mapped setter here, this one does nothing when the new value equals the old
		/// one, so change tracking only sees real edits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetReadingUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		public decimal nCallSheetReadingUID
		{
			get
			{
				return this._nCallSheetReadingUID;
			}
			set
			{
				if ((this._nCallSheetReadingUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetReadingUID = value;
					this.SendPropertyChanged("nCallSheetReadingUID");
				}
			}
		}
		
		/// <summary>
		/// This column is NOT NULL and holds a plain decimal, so a reading never given a parent
		/// stays at 0. The CallSheet association at the end of the class joins on this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		public decimal nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetUID = value;
					this.SendPropertyChanged("nCallSheetUID");
				}
			}
		}
		
		/// <summary>
		/// For nullable values the != comparison is lifted. Null against null counts as equal, so
		/// no notification is raised, while null against any number counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTemplateItemUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nTemplateItemUID
		{
			get
			{
				return this._nTemplateItemUID;
			}
			set
			{
				if ((this._nTemplateItemUID != value))
				{
					this.SendPropertyChanging();
					this._nTemplateItemUID = value;
					this.SendPropertyChanged("nTemplateItemUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, but the setter neither trims nor
		/// rejects longer text. Only DataAnnotations validation or the database enforces the limit.
		/// The other 50-character string columns below follow the same pattern.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReadingName", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cReadingName
		{
			get
			{
				return this._cReadingName;
			}
			set
			{
				if ((this._cReadingName != value))
				{
					this.SendPropertyChanging();
					this._cReadingName = value;
					this.SendPropertyChanged("cReadingName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStepNumber", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cStepNumber
		{
			get
			{
				return this._cStepNumber;
			}
			set
			{
				if ((this._cStepNumber != value))
				{
					this.SendPropertyChanging();
					this._cStepNumber = value;
					this.SendPropertyChanged("cStepNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMinimum", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cMinimum
		{
			get
			{
				return this._cMinimum;
			}
			set
			{
				if ((this._cMinimum != value))
				{
					this.SendPropertyChanging();
					this._cMinimum = value;
					this.SendPropertyChanged("cMinimum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMaximum", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cMaximum
		{
			get
			{
				return this._cMaximum;
			}
			set
			{
				if ((this._cMaximum != value))
				{
					this.SendPropertyChanging();
					this._cMaximum = value;
					this.SendPropertyChanged("cMaximum");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cNominal", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cNominal
		{
			get
			{
				return this._cNominal;
			}
			set
			{
				if ((this._cNominal != value))
				{
					this.SendPropertyChanging();
					this._cNominal = value;
					this.SendPropertyChanged("cNominal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAsFound", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAsFound
		{
			get
			{
				return this._cAsFound;
			}
			set
			{
				if ((this._cAsFound != value))
				{
					this.SendPropertyChanging();
					this._cAsFound = value;
					this.SendPropertyChanged("cAsFound");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAsLeft", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cAsLeft
		{
			get
			{
				return this._cAsLeft;
			}
			set
			{
				if ((this._cAsLeft != value))
				{
					this.SendPropertyChanging();
					this._cAsLeft = value;
					this.SendPropertyChanged("cAsLeft");
				}
			}
		}
		
		/// <summary>
		/// The note column allows 100 characters, twice the limit of the other text columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cItemNote", DbType="NVarChar(100)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cItemNote
		{
			get
			{
				return this._cItemNote;
			}
			set
			{
				if ((this._cItemNote != value))
				{
					this.SendPropertyChanging();
					this._cItemNote = value;
					this.SendPropertyChanged("cItemNote");
				}
			}
		}
		
		/// <summary>
		/// This column is NOT NULL, but AllowEmptyStrings=true lets an empty string pass Required
		/// validation. Only null fails it. Its limit is 10 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMeasurementType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(10)]
		public string cMeasurementType
		{
			get
			{
				return this._cMeasurementType;
			}
			set
			{
				if ((this._cMeasurementType != value))
				{
					this.SendPropertyChanging();
					this._cMeasurementType = value;
					this.SendPropertyChanged("cMeasurementType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMinimumAdj", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cMinimumAdj
		{
			get
			{
				return this._cMinimumAdj;
			}
			set
			{
				if ((this._cMinimumAdj != value))
				{
					this.SendPropertyChanging();
					this._cMinimumAdj = value;
					this.SendPropertyChanged("cMinimumAdj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMaximumAdj", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cMaximumAdj
		{
			get
			{
				return this._cMaximumAdj;
			}
			set
			{
				if ((this._cMaximumAdj != value))
				{
					this.SendPropertyChanging();
					this._cMaximumAdj = value;
					this.SendPropertyChanged("cMaximumAdj");
				}
			}
		}
		
		/// <summary>
		/// Nullable int that is passed unchanged to both the insert and update procedures. No code
		/// in this class sorts by it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrder", DbType="Int", CanBeNull=true)]
		public int? nOrder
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFoundInTolerance", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cFoundInTolerance
		{
			get
			{
				return this._cFoundInTolerance;
			}
			set
			{
				if ((this._cFoundInTolerance != value))
				{
					this.SendPropertyChanging();
					this._cFoundInTolerance = value;
					this.SendPropertyChanged("cFoundInTolerance");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLeftInTolerance", DbType="NVarChar(50)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cLeftInTolerance
		{
			get
			{
				return this._cLeftInTolerance;
			}
			set
			{
				if ((this._cLeftInTolerance != value))
				{
					this.SendPropertyChanging();
					this._cLeftInTolerance = value;
					this.SendPropertyChanged("cLeftInTolerance");
				}
			}
		}
		
		/// <summary>
		/// Nullable int that is passed to both the insert and update procedures in the same
		/// position as lLeftSOT's partner slot.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lFoundSOT", DbType="Int", CanBeNull=true)]
		public int? lFoundSOT
		{
			get
			{
				return this._lFoundSOT;
			}
			set
			{
				if ((this._lFoundSOT != value))
				{
					this.SendPropertyChanging();
					this._lFoundSOT = value;
					this.SendPropertyChanged("lFoundSOT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLeftSOT", DbType="Int", CanBeNull=true)]
		public int? lLeftSOT
		{
			get
			{
				return this._lLeftSOT;
			}
			set
			{
				if ((this._lLeftSOT != value))
				{
					this.SendPropertyChanging();
					this._lLeftSOT = value;
					this.SendPropertyChanged("lLeftSOT");
				}
			}
		}

		/// <summary>
		/// NOT NULL int, so an unset value reaches both procedures as 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHeader", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		public int lHeader
		{
			get
			{
				return this._lHeader;
			}
			set
			{
				if ((this._lHeader != value))
				{
					this.SendPropertyChanging();
					this._lHeader = value;
					this.SendPropertyChanged("lHeader");
				}
			}
		}
		
		/// <summary>
		/// The predicate-based GetList counts any non-zero value here as active.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		/// The predicate-based GetList keeps a row only when this is exactly 0. Any other value
		/// hides it unless includeInactive is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		/// Only Insert passes this and nAddUserUID to a procedure. Update and Delete send the
		/// update-stamp pair instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		/// <summary>
		/// Neither the insert nor the update procedure receives this value. It only changes on the
		/// object through the setter or through UpdateControlFields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		/// Update and Delete both send this to their procedures, but in different argument
		/// positions relative to nUpdateUserUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		
		/// <summary>
		/// Mapped as NOT NULL, but no procedure call in this class passes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		/// Nullable, so unlike the other time columns it can hold no value at all. No procedure
		/// call here passes it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Passed to both the insert and update procedures, so clearing it to null on an existing
		/// object sends null on the next Update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		
		/// <summary>
		/// Linked by nCallSheetUID on both sides. Assigning a different CallSheet here does not
		/// change nCallSheetUID, so set the key property as well to move a reading to another
		/// parent. The attributes hide this property from both JSON serializers and from
		/// IntelliSense.
		/// </summary>
		[global::System.Web.Script.Serialization.ScriptIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheet_CallSheetReading", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
		[global::System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[global::Newtonsoft.Json.JsonIgnore()]
		public CallSheet CallSheet
		{
			get
			{
				return this._CallSheet;
			}
			set
			{
				this._CallSheet = value;
			}
		}
	}
}
