/*
 * LINQ to SQL entity for rows of dbo.AlertParameters, plus static helpers that either open their
 * own NorbetraWebDataContext or reuse one passed in by the caller. Reads go through the RETRIEVE
 * and LIST stored procedures, or through a LINQ predicate on the mapped table. Writes go through
 * the INSERT, UPDATE and DELETE procedures; Insert and Update first stamp control fields through
 * the base class. Each column setter raises changing and changed notifications only when the new
 * value differs from the stored one. The three associations hold the related sheet, recipient and
 * alert, and are hidden from both JSON serializers.
 */
using System;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models {
	[DataServiceKey("nAlertParameterUID")]
	[Table(Name="dbo.AlertParameters")]
	public class AlertParameter : MetTrackModel
	{
		/// <summary>
		/// Registers a metadata-aware type descriptor once per type, so TypeDescriptor-based
		/// consumers such as DataAnnotations validation also see attributes declared on an
		/// associated metadata class.
		/// </summary>
		static AlertParameter()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertParameter)), typeof(AlertParameter));
		}

		/// <summary>
		/// A new object carries -1 as its key until Insert overwrites it with the UID returned by
		/// the insert procedure.
		/// </summary>
		public AlertParameter() {
			this.nAlertParameterUID = -1;
		}
	
		private decimal _nAlertParameterUID;
		
		private System.Nullable<decimal> _nAlertUID;
		
		private System.Nullable<decimal> _nAlertRecipientUID;
		
		private System.Nullable<decimal> _nAlertParameterSheetUID;
		
		private string _cName;
		
		private string _cValue;
		
		private string _cType;
		
		private int _lAcceptsMultipleValues;
		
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
		
		private AlertParameterSheet _AlertParameterSheet;
		
		private AlertRecipient _AlertRecipient;
		
		private Alert _Alert;
		

  		/// <summary>
  		/// The table name, key name and key value below are excluded from both Json.NET and
  		/// JavaScriptSerializer output, so serialized rows carry only the column properties.
  		/// </summary>
  		[ScriptIgnore()]
		[JsonIgnore()]
		public override string TableName {
			get {
				return "AlertParameters";
			}
		}
  		[ScriptIgnore()]
		[JsonIgnore()]
		public override string PrimaryKeyName {
			get {
				return "nAlertParameterUID";
			}
		}
		[JsonIgnore()]
		[ScriptIgnore()]
		public override decimal PrimaryKey {
			get {
				return this.nAlertParameterUID;
			}
		}

		/// <summary>
		/// Each call opens and disposes its own context; use the internal overload to share a
		/// context or transaction.
		/// </summary>
		public static decimal GetNewUID() {
			using (var db = new NorbetraWebDataContext()) {
				return GetNewUID(db);
			}
		}
		/// <summary>
		/// The procedure returns the next UID as text through the ref argument; decimal.Parse
		/// throws if that text is not a number.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db) {
			var newUID = "";	
			db.spl_NextUID("AlertParameters", "", false, ref newUID);
			return decimal.Parse(newUID);
		}

		public static AlertParameter Retrieve(decimal id) {
			using (var db = new NorbetraWebDataContext()) {
				return Retrieve(id, db);
			}
		}
		/// <summary>
		/// Returns null when the procedure yields no row, because FirstOrDefault is used.
		/// </summary>
		internal static AlertParameter Retrieve(decimal id, NorbetraWebDataContext db) {
			return db.spl_AlertParameters_RETRIEVE(id).FirstOrDefault();	
		}

		/// <summary>
		/// The context is disposed on return, which is why the overload below materializes the rows
		/// before handing them back.
		/// </summary>
		public static IQueryable<AlertParameter> GetList(bool includeInactive = false) {
			using (var db = new NorbetraWebDataContext()) {
				return GetList(includeInactive, db);
			}
		}
		/// <summary>
		/// includeInactive maps to 1 or 0 for the procedure. ToList runs the procedure now, and
		/// AsQueryable wraps the in-memory list, so any further query on the result runs in memory
		/// rather than in SQL.
		/// </summary>
		internal static IQueryable<AlertParameter> GetList(bool includeInactive, NorbetraWebDataContext db) {
			return db.spl_AlertParameters_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<AlertParameter> GetList(Expression<Func<AlertParameter,bool>> predicate, bool includeInactive = false) {
			using (var db = new NorbetraWebDataContext()) {
				return GetList(predicate, includeInactive, db);
			}
		}
		/// <summary>
		/// The predicate is translated to SQL on the mapped table. Without includeInactive, a row
		/// is kept only if lDeleted is exactly 0 and lActive is nonzero. For example, lActive 2
		/// with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped. ToList materializes
		/// the rows before the public overload disposes the context.
		/// </summary>
		internal static IEnumerable<AlertParameter> GetList(Expression<Func<AlertParameter,bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
			return includeInactive ? 
				db.AlertParameters.Where(predicate).Select(ob => ob).ToList() :
				db.AlertParameters.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}

		internal override decimal Insert(NorbetraWebDataContext db) {
			// Stamping runs before the procedure call, so any control fields it sets are the
			// values sent. Only the add-side user and facility are passed; none of the time fields
			// are sent.
			UpdateControlFields(db, StampType.AddStamp);
			decimal? newUID = 0;
			db.spl_AlertParameters_INSERT(this.nAlertUID, this.nAlertRecipientUID, this.nAlertParameterSheetUID, this.cName, this.cValue, this.cType, this.lAcceptsMultipleValues, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newUID);
			// The key comes back through the ref argument. .Value throws InvalidOperationException
			// if the procedure leaves it null.
			this.nAlertParameterUID = newUID.Value;
			return newUID.Value;
		}
		internal override bool Update(NorbetraWebDataContext db) {
			// The update-side user and facility are sent here, in place of the add-side ones used
			// by Insert.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_AlertParameters_UPDATE(this.nAlertParameterUID, this.nAlertUID, this.nAlertRecipientUID, this.nAlertParameterSheetUID, this.cName, this.cValue, this.cType, this.lAcceptsMultipleValues, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Returns true whenever the procedure call returns; failures surface only as
			// exceptions from the call.
			return true;
		}
		internal override byte Delete(NorbetraWebDataContext db) {
			// Delete does no stamping, unlike Insert and Update, so nUpdateUserUID and
			// nUpdateFacilityUID must already hold the intended values. The byte result is
			// whatever the procedure writes back; .Value throws if it is null.
			byte? result = 0;
			db.spl_AlertParameters_DELETE(this.nAlertParameterUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
			return result.Value;
		}

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Column(Storage="_nAlertParameterUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nAlertParameterUID
		{
			get
			{
				return this._nAlertParameterUID;
			}
			set
			{
				// This change-only guard, repeated in every column setter, skips notifications
				// when the same value is assigned again.
				if ((this._nAlertParameterUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertParameterUID = value;
					this.SendPropertyChanged("nAlertParameterUID");
				}
			}
		}
		
		/// <summary>
		/// This nullable key is the ThisKey of the Alert association further down; the ForeignKey
		/// attribute names the related entity, table and column.
		/// </summary>
		[Column(Storage="_nAlertUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=true)]
		[bravator.Helpers.ForeignKey("Alert", "Alerts", "nAlertUID")]
		public System.Nullable<decimal> nAlertUID
		{
			get
			{
				return this._nAlertUID;
			}
			set
			{
				if ((this._nAlertUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertUID = value;
					this.SendPropertyChanged("nAlertUID");
				}
			}
		}
		
		/// <summary>
		/// This key links the row to an AlertRecipient through the AlertRecipient association; null
		/// means no recipient.
		/// </summary>
		[Column(Storage="_nAlertRecipientUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[bravator.Helpers.ForeignKey("AlertRecipient", "AlertRecipients", "nAlertRecipientUID")]
		public System.Nullable<decimal> nAlertRecipientUID
		{
			get
			{
				return this._nAlertRecipientUID;
			}
			set
			{
				if ((this._nAlertRecipientUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertRecipientUID = value;
					this.SendPropertyChanged("nAlertRecipientUID");
				}
			}
		}
		
		/// <summary>
		/// This key links the row to an AlertParameterSheet through the AlertParameterSheet
		/// association; null means no sheet.
		/// </summary>
		[Column(Storage="_nAlertParameterSheetUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[bravator.Helpers.ForeignKey("AlertParameterSheet", "AlertParameterSheet", "nAlertParameterSheetUID")]
		public System.Nullable<decimal> nAlertParameterSheetUID
		{
			get
			{
				return this._nAlertParameterSheetUID;
			}
			set
			{
				if ((this._nAlertParameterSheetUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertParameterSheetUID = value;
					this.SendPropertyChanged("nAlertParameterSheetUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column. AllowEmptyStrings lets an empty string
		/// pass validation, so only null is rejected. The same holds for cValue and cType.
		/// </summary>
		[Column(Storage="_cName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings=true)]
		public string cName
		{
			get
			{
				return this._cName;
			}
			set
			{
				if ((this._cName != value))
				{
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		[Column(Storage="_cValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings=true)]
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
		
		[Column(Storage="_cType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings=true)]
		public string cType
		{
			get
			{
				return this._cType;
			}
			set
			{
				if ((this._cType != value))
				{
					this.SendPropertyChanging();
					this._cType = value;
					this.SendPropertyChanged("cType");
				}
			}
		}
		
		/// <summary>
		/// The int columns from here to lAdded are used as flags; the LINQ GetList filter tests
		/// lActive for nonzero and lDeleted for exactly 0.
		/// </summary>
		[Column(Storage="_lAcceptsMultipleValues", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lAcceptsMultipleValues
		{
			get
			{
				return this._lAcceptsMultipleValues;
			}
			set
			{
				if ((this._lAcceptsMultipleValues != value))
				{
					this.SendPropertyChanging();
					this._lAcceptsMultipleValues = value;
					this.SendPropertyChanged("lAcceptsMultipleValues");
				}
			}
		}
		
		/// <summary>
		/// Several columns from here on override base-class members, so shared code in
		/// MetTrackModel can read and set them without knowing the concrete type.
		/// </summary>
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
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
		/// nAddFacilityUID and nAddUserUID are among the values Insert sends to the insert
		/// procedure.
		/// </summary>
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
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
		/// tAddTime, tUpdateTime and tMobileTime are mapped columns, but none of them is sent by
		/// Insert or Update here.
		/// </summary>
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		/// nUpdateFacilityUID and nUpdateUserUID are sent by Update and Delete.
		/// </summary>
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		/// Nullable and never sent by Insert or Update; its value comes only from rows the context
		/// reads.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		/// Passed unchanged to both the insert and update procedures.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		
		/// <summary>
		/// The join uses nAlertParameterSheetUID on both sides. The setter stores the object
		/// directly, without notifications and without copying its key into
		/// nAlertParameterSheetUID. Assigning a sheet therefore does not change what Insert or
		/// Update send.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="AlertParameterSheet_AlertParameter", Storage="_AlertParameterSheet", ThisKey="nAlertParameterSheetUID", OtherKey="nAlertParameterSheetUID", IsForeignKey=true)]
		[JsonIgnore()]
		[ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AlertParameterSheet AlertParameterSheet
		{
			get
			{
				return this._AlertParameterSheet;
			}
			set
			{
				this._AlertParameterSheet = value;
			}
		}
		
		/// <summary>
		/// The join uses nAlertRecipientUID on both sides. As with the sheet, setting this object
		/// does not update nAlertRecipientUID or raise notifications.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="AlertRecipient_AlertParameter", Storage="_AlertRecipient", ThisKey="nAlertRecipientUID", OtherKey="nAlertRecipientUID", IsForeignKey=true)]
		[JsonIgnore()]
		[ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public AlertRecipient AlertRecipient
		{
			get
			{
				return this._AlertRecipient;
			}
			set
			{
				this._AlertRecipient = value;
			}
		}
		
		/// <summary>
		/// The join uses nAlertUID on both sides. Setting this object does not update nAlertUID or
		/// raise notifications, so change the key field to re-link the row.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Alert_AlertParameter", Storage="_Alert", ThisKey="nAlertUID", OtherKey="nAlertUID", IsForeignKey=true)]
		[JsonIgnore()]
		[ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Alert Alert
		{
			get
			{
				return this._Alert;
			}
			set
			{
				this._Alert = value;
			}
		}
	}
}
