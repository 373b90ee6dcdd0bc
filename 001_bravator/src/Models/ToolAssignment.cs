/*
 * Maps one row of dbo.ToolAssignments to a LINQ to SQL entity. The entity is read through
 * stored-procedure or table queries and written back through the INSERT, UPDATE and DELETE stored
 * procedures on NorbetraWebDataContext. Each public static method opens and disposes its own
 * context and passes it to an internal overload, so code already holding a context can reuse it by
 * calling the internal overload directly. Insert and Update call UpdateControlFields before
 * sending the fields, and Insert writes the returned key back into the object. The helper
 * properties nPastDue and cFullName open a new context and query the database on every read.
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

namespace bravator.Models {
	[DataServiceKey("nToolAssignmentUID")]
	[Table(Name = "dbo.ToolAssignments")]
	[MetadataType(typeof(ToolAssignment_MetaData))]
	public partial class ToolAssignment : MetTrackModel {
		/// <summary>
		/// Backing field for the key; it stays at the constructor's -1 until Insert stores the id
		/// that the procedure returns.
		/// </summary>
		private decimal _nToolAssignmentUID;
		private decimal _nAssetUID;
		private decimal? _nContactUID;
		private string _cAssignmentNumber;
		private string _cAssignedLocation;
		private DateTime _tLoanDate;
		private DateTime? _tExpectedReturnDate;
		private DateTime? _tReturnDate;
		private int? _nUseCount;
		private string _mNotes;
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
		private Asset _Asset;
		private Contact _Contact;

		/// <summary>
		/// Registers ToolAssignment_MetaData with TypeDescriptor, so validators and binders that
		/// read attributes through TypeDescriptor see the metadata class's annotations as if they
		/// sat on this class.
		/// </summary>
		static ToolAssignment() {
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ToolAssignment)), typeof(ToolAssignment));
		}

		public ToolAssignment() {
			// Goes through the property setter, and -1 differs from the field's default of 0, so
			// change notifications fire even on a new object.
			nToolAssignmentUID = -1;
		}

		#region Interface
		/// <summary>
		/// JsonIgnore and ScriptIgnore keep this property out of Json.NET and JavaScriptSerializer
		/// output; the same pair is used on the other interface members and on the navigation
		/// properties.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName {
			get { return "ToolAssignments"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName {
			get { return "nToolAssignmentUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey {
			get { return nToolAssignmentUID; }
		}

		public static decimal GetNewUID() {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) { return GetNewUID(db); }
		}
		internal static decimal GetNewUID(NorbetraWebDataContext db) {
			// The procedure returns the id through the ref string, which decimal.Parse then
			// converts; if value is not left holding a number, Parse throws rather than returning
			// a default.
			string value = "";
			db.spl_NextUID("ToolAssignments", "", false, ref value);
			return decimal.Parse(value);
		}

		/// <summary>
		/// FirstOrDefault yields null when no row matches id, so callers must check for null, as
		/// cFullName does for Contact.
		/// </summary>
		public static ToolAssignment Retrieve(decimal id) { using (NorbetraWebDataContext db = new NorbetraWebDataContext()) { return Retrieve(id, db); } }
		internal static ToolAssignment Retrieve(decimal id, NorbetraWebDataContext db) {
			return db.spl_ToolAssignments_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// includeInactive is sent to the procedure as 1 or 0. ToList runs the procedure before the
		/// public overload disposes its context, so the IQueryable returned is over an in-memory
		/// list and any further filters run in LINQ to Objects, not SQL.
		/// </summary>
		public static IQueryable<ToolAssignment> GetList(bool includeInactive = false) { using(NorbetraWebDataContext db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); } }
		internal static IQueryable<ToolAssignment> GetList(bool includeInactive, NorbetraWebDataContext db) {
			return db.spl_ToolAssignments_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<ToolAssignment> GetList(Expression<Func<ToolAssignment, bool>> predicate, bool includeInactive = false) { using (NorbetraWebDataContext db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); } }
		/// <summary>
		/// Unlike the overload above, this one queries the table directly, so the predicate must be
		/// translatable to SQL. When includeInactive is false it also requires lDeleted == 0 and
		/// lActive != 0. For example, a row with lActive 2 and lDeleted 0 is returned, while a row
		/// with lActive 1 and lDeleted 1 is not.
		/// </summary>
		internal static IEnumerable<ToolAssignment> GetList(Expression<Func<ToolAssignment, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
			if (includeInactive) {
				IQueryable<ToolAssignment> list = db.ToolAssignments.Where(predicate).Select(ob => ob);
				return list.ToList();
			} else {
				IQueryable<ToolAssignment> list = db.ToolAssignments.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
				return list.ToList();
			}
		}

		#region Insert
		/// <summary>
		/// nToolAssignmentUID is not sent; the procedure supplies the new key through the ref id.
		/// The key is written back both to the property and the return value. If id comes back
		/// null, the decimal cast throws InvalidOperationException.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db) {
			UpdateControlFields(db, StampType.AddStamp);
			decimal? id = 0;
			db.spl_ToolAssignments_INSERT(this.nAssetUID, this.nContactUID, this.cAssignmentNumber, this.cAssignedLocation, this.tLoanDate, this.tExpectedReturnDate, this.tReturnDate, this.nUseCount, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref id);
			this.nToolAssignmentUID = (decimal)id;
			return (decimal)id;
		}
		#endregion

		#region Update
		/// <summary>
		/// Sends the update user and facility where Insert sends the add ones. The method returns
		/// true whenever the procedure call returns without throwing.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db) {
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_ToolAssignments_UPDATE(this.nToolAssignmentUID, this.nAssetUID, this.nContactUID, this.cAssignmentNumber, this.cAssignedLocation, this.tLoanDate, this.tExpectedReturnDate, this.tReturnDate, this.nUseCount, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			return true;
		}
		#endregion

		#region Delete
		/// <summary>
		/// UpdateControlFields is not called here, so the update user and facility sent are
		/// whatever the object already holds. The procedure's result arrives in rv, and a null
		/// result makes the byte cast throw.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db) {
			byte? rv = 0;
			db.spl_ToolAssignments_DELETE(this.nToolAssignmentUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rv);
			return (byte)rv;
		}
		#endregion
		#endregion
		#region Properties
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic-concurrency comparisons.
		/// </summary>
		[Column(Storage = "_nToolAssignmentUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public decimal nToolAssignmentUID {
			get { return this._nToolAssignmentUID; }
			set {
				// The setter raises SendPropertyChanging before the write and SendPropertyChanged
				// after it, and raises neither when the new value equals the old. Every column
				// property below follows the same pattern.
				if (this._nToolAssignmentUID != value) {
					this.SendPropertyChanging();
					this._nToolAssignmentUID = value;
					this.SendPropertyChanged("nToolAssignmentUID");
				}
			}
		}

		[ForeignKey("Asset", "Assets", "nAssetUID")]
		[Required]
		[Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public decimal nAssetUID {
			get { return this._nAssetUID; }
			set {
				if (this._nAssetUID != value) {
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}

		[Column(Storage = "_nContactUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		[ForeignKey("Contact", "Contacts", "nContactUID")]
		public decimal? nContactUID {
			get { return this._nContactUID; }
			set {
				// Lifted nullable comparison: null to null raises no notification, while null to
				// any value, or value to null, counts as a change.
				if (this._nContactUID != value) {
					this.SendPropertyChanging();
					this._nContactUID = value;
					this.SendPropertyChanged("nContactUID");
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets validation accept "" while still rejecting null, which matches
		/// the NOT NULL column.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[Column(Storage = "_cAssignmentNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[StringLength(50)]
		public string cAssignmentNumber {
			get { return this._cAssignmentNumber; }
			set {
				// String != compares contents, not references, so assigning an equal string raises
				// no notification.
				if (this._cAssignmentNumber != value) {
					this.SendPropertyChanging();
					this._cAssignmentNumber = value;
					this.SendPropertyChanged("cAssignmentNumber");
				}
			}
		}

		[Column(Storage = "_cAssignedLocation", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cAssignedLocation {
			get { return this._cAssignedLocation; }
			set {
				if (this._cAssignedLocation != value) {
					this.SendPropertyChanging();
					this._cAssignedLocation = value;
					this.SendPropertyChanged("cAssignedLocation");
				}
			}
		}

		[Required]
		[Column(Storage = "_tLoanDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public DateTime tLoanDate {
			get { return this._tLoanDate; }
			set {
				if (this._tLoanDate != value) {
					this.SendPropertyChanging();
					this._tLoanDate = value;
					this.SendPropertyChanged("tLoanDate");
				}
			}
		}

		[Column(Storage = "_tExpectedReturnDate", DbType = "DateTime", CanBeNull = true)]
		public DateTime? tExpectedReturnDate {
			get { return this._tExpectedReturnDate; }
			set {
				if (this._tExpectedReturnDate != value) {
					this.SendPropertyChanging();
					this._tExpectedReturnDate = value;
					this.SendPropertyChanged("tExpectedReturnDate");
				}
			}
		}

		[Column(Storage = "_tReturnDate", DbType = "DateTime", CanBeNull = true)]
		public DateTime? tReturnDate {
			get { return this._tReturnDate; }
			set {
				if (this._tReturnDate != value) {
					this.SendPropertyChanging();
					this._tReturnDate = value;
					this.SendPropertyChanged("tReturnDate");
				}
			}
		}

		[Column(Storage = "_nUseCount", DbType = "Int", CanBeNull = true)]
		public int? nUseCount {
			get { return this._nUseCount; }
			set {
				if (this._nUseCount != value) {
					this.SendPropertyChanging();
					this._nUseCount = value;
					this.SendPropertyChanged("nUseCount");
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) has no StringLength limit, unlike the two 50-character columns above.
		/// </summary>
		[Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mNotes {
			get { return this._mNotes; }
			set {
				if (this._mNotes != value) {
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}

		/// <summary>
		/// The list queries in this class read this flag as an int: GetList with a predicate treats
		/// any nonzero value as active.
		/// </summary>
		[Required]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// A nonzero value here excludes the row from GetList with a predicate when includeInactive
		/// is false, whatever lActive holds.
		/// </summary>
		[Required]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

		[Required]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

		[Required]
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
		/// Insert sends this field and nAddUserUID to the procedure, while tAddTime is not passed
		/// to either the insert or the update procedure.
		/// </summary>
		[Required]
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddFacilityUID {
			get { return this._nAddFacilityUID; }
			set {
				if (this._nAddFacilityUID != value) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddUserUID {
			get { return this._nAddUserUID; }
			set {
				if (this._nAddUserUID != value) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime {
			get { return this._tAddTime; }
			set {
				if (this._tAddTime != value) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

		/// <summary>
		/// Update and Delete send this field and nUpdateUserUID, and neither procedure call
		/// receives tUpdateTime.
		/// </summary>
		[Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateFacilityUID {
			get { return this._nUpdateFacilityUID; }
			set {
				if (this._nUpdateFacilityUID != value) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateUserUID {
			get { return this._nUpdateUserUID; }
			set {
				if (this._nUpdateUserUID != value) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime {
			get { return this._tUpdateTime; }
			set {
				if (this._tUpdateTime != value) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

		/// <summary>
		/// Neither tMobileTime nor tSystemUpdateTime is an argument to the insert, update or delete
		/// procedure calls in this class.
		/// </summary>
		[Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime {
			get { return this._tMobileTime; }
			set {
				if (this._tMobileTime != value) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime {
			get { return this._tSystemUpdateTime; }
			set {
				if (this._tSystemUpdateTime != value) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// The only nullable value that Insert and Update both send unchanged besides nContactUID,
		/// tExpectedReturnDate, tReturnDate and nUseCount.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nImportUID {
			get { return this._nImportUID; }
			set {
				if (this._nImportUID != value) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		/// <summary>
		/// The setter stores the object only; it neither changes nAssetUID nor raises
		/// notifications, so assigning a different Asset does not alter the key that Insert or
		/// Update sends.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "Asset_ToolAssignment", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
		[ScriptIgnore]
		[JsonIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Asset Asset {
			get { return this._Asset; }
			set { this._Asset = value; }
		}

		/// <summary>
		/// As with Asset, assigning here leaves nContactUID untouched, and cFullName reads the
		/// contact by key rather than through this property.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name = "Contact_ToolAssignment", Storage = "_Contact", ThisKey = "nContactUID", OtherKey = "nContactUID", IsForeignKey = true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore]
		[JsonIgnore]
		public Contact Contact {
			get { return this._Contact; }
			set { this._Contact = value; }
		}

		#endregion
		#region Helper Methods
		public string AuditDisplay {
			get { return this.cAssignmentNumber; }
		}
		
		/// <summary>
		/// Loads every active row through the list procedure, then filters in memory. A row counts
		/// when its contact matches, its expected return is before now, and it has no return date.
		/// For example, an open assignment due yesterday counts, while one due tomorrow or already
		/// returned does not. If nContactUID is null, rows with a null contact match, because LINQ
		/// to Objects treats null == null as true. A null tExpectedReturnDate never counts, since
		/// the lifted &lt; comparison is false.
		/// </summary>
		public int nPastDue {
			get {
				int count = 0;
				using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
					var list = from record in GetList(false, db)
						   where record.nContactUID == this.nContactUID
						   && record.tExpectedReturnDate < DateTime.Now
						   && record.tReturnDate == null
						   select record;
					count = list.Count();
				}
				return count;
			}
		}

		/// <summary>
		/// Returns "" in each of three cases: no contact key, no matching contact row, or a null
		/// FullName. Each read runs Retrieve, which opens its own context.
		/// </summary>
		public string cFullName {
			get {
				if (this.nContactUID != null) {
					Models.Contact contact = Models.Contact.Retrieve((decimal)nContactUID);
					if (contact == null) return "";

					return contact.FullName ?? "";
				}
				else 
					{ return ""; }
			}
		}

		/// <summary>
		/// Reads the length, prefix and suffix settings, falling back to "10", "" and ""
		/// respectively. It then passes them with the counter key "TOOLASSIGNMENTNUMBER" to
		/// Helper.GenerateCountNumber. For example, settings of "TA", "" and "8" produce the call
		/// GenerateCountNumber("TA", "", "TOOLASSIGNMENTNUMBER", 8).
		/// </summary>
		public static string GenerateNumber() {
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				string length = SystemDefault.GetValue("Tool Assignment - Length", "10");
				string prefix = SystemDefault.GetValue("Tool Assignment - Prefix", "");
				string suffix = SystemDefault.GetValue("Tool Assignment - Suffix", "");
				int value = 10;
				int.TryParse(length, out value);

				return Helper.GenerateCountNumber(prefix, suffix, "TOOLASSIGNMENTNUMBER", value);
			}
		}
		#endregion
	}
}
