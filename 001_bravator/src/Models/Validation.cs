using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace bravator.Models {
	/// <summary>
	/// Database Table [dbo.Validations]
	/// </summary>
	[Table(Name = "dbo.Validations")]
	[DataServiceKey("nValidationUID")]
	public class Validation : MetTrackModel {

		/// <summary>
		/// Audit output identifies a rule by its function name, which is not necessarily unique.
		/// Two rules using the same check look alike in the audit display.
		/// </summary>
		public string AuditDisplay {
			get {
				return cFunctionName;
			}
		}

		/// <summary>
		/// Static initialization to hook up metadata
		/// </summary>
		static Validation() {
			// Registers a type description provider for this class. DataAnnotations attributes
			// declared on an associated metadata type are then visible to anything that reads
			// attributes through TypeDescriptor, such as MVC model validation.
			TypeDescriptor.AddProvider( new AssociatedMetadataTypeTypeDescriptionProvider( typeof( Validation ) ), typeof( Validation ) );
		}

		/// <summary>
		/// Default constructor .. nValidationUID is -1 for new rows
		/// </summary>
		public Validation() {
			// -1 marks a row that has not been inserted yet. Insert overwrites it with the UID
			// returned by the procedure.
			this.nValidationUID = -1;
		}

		/// <summary>
		/// The table name, key name and key value are kept out of JSON and script serialization, so
		/// serialized output carries only the column properties.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName { get { return "Validations"; } }
		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName { get { return "nValidationUID"; } }
		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey { get { return nValidationUID; } }


		/// <summary>
		/// Retrieves the new UID for this table
		/// </summary>
		public static decimal GetNewUID() {
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return GetNewUID( db );
			}
		}

		internal static decimal GetNewUID( NorbetraWebDataContext db ) {
			string uid = "";
			// The procedure returns the new UID as text through the ref argument. decimal.Parse
			// throws a FormatException if that text is not a number, so a failed UID allocation
			// surfaces here as an exception rather than as a zero UID.
			db.spl_NextUID( "Validations", "", false, ref uid );
			return decimal.Parse( uid );
		}

		/// <summary>
		/// Retrieves an individual record from the database by its primary key
		/// </summary>
		public static Validation Retrieve( decimal id ) {
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return Retrieve( id, db );
			}
		}

		internal static Validation Retrieve( decimal id, NorbetraWebDataContext db ) {
			// Returns null when no row has this id.
			return db.spl_Validations_RETRIEVE( id ).FirstOrDefault();
		}


		/// <summary>
		/// Retrieves all records in the database for the table sorted by the field deemed necessary to sort by to generate a meaningful list for the end user
		/// </summary>
		/// <param name="includeInactive">Optiona parameter to control whether to get the records where Active = 0, normally only requested by administration panels</param>
		public static IQueryable<Validation> GetList( bool includeInactive = false ) {
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				// The inner GetList has already run ToList, so rows are loaded before the context
				// is disposed. The returned IQueryable is backed by memory, and further Where or
				// OrderBy calls run in memory rather than against the database.
				return GetList( includeInactive, db ).AsQueryable();
			}
		}

		internal static IQueryable<Validation> GetList( bool includeInactive, NorbetraWebDataContext db ) {
			// The procedure takes an int flag, so true is sent as 1 and false as 0.
			return db.spl_Validations_LIST( ( includeInactive ? 1 : 0 ) ).ToList().AsQueryable();
		}


		/// <summary>
		/// Retrieves all records in the database for the table sorted by the field deemed necessary to sort by to generate a meaningful list for the end user, filtered to only the set that fits within a predicate
		/// </summary>
		/// <param name="predicate">Lamda expression to define the scope of the List</param>
		/// <param name="includeInactive">Optiona parameter to control whether to get the records where Active = 0, normally only requested by administration panels</param>
		public static IEnumerable<Validation> GetList( Expression<Func<Validation, bool>> predicate, bool includeInactive = false ) {
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				// The rows are materialized by ToList inside the inner call, so the result stays
				// usable after the using block disposes the context.
				return GetList( predicate, includeInactive, db );
			}
		}

		internal static IEnumerable<Validation> GetList( Expression<Func<Validation, bool>> predicate, bool includeInactive, NorbetraWebDataContext db ) {

			if ( includeInactive ) {
				// The predicate path queries db.Validations through LINQ to SQL, not
				// spl_Validations_LIST. The predicate must therefore be translatable to SQL, and
				// rows come back in no guaranteed order.
				return db.Validations.Where( predicate ).Select( ob => ob ).ToList();
			} else {
				// This is the in-code equivalent of the "active only" rule: a row counts as active
				// only when lDeleted is 0 and lActive is not 0. If that rule changes in the list
				// procedure, it must change here too, or the two GetList overloads will disagree.
				return db.Validations.Where( predicate ).Where( w => w.lDeleted == 0 && w.lActive != 0 ).Select( ob => ob ).ToList();
			}
		}


		/// <summary>
		/// The Insert function used to save the record's initial values to a new database row
		/// </summary>
		internal override decimal Insert( NorbetraWebDataContext db ) {

			// Stamps must be applied before the procedure call, because nAddFacilityUID and
			// nAddUserUID are read from this object as arguments. Stamping afterwards would send
			// stale values.
			UpdateControlFields( db, StampType.AddStamp );

			// This is the output argument for the UID assigned by the insert procedure.
			decimal? uid = 0;

			db.spl_Validations_INSERT(
				this.cFormName,
				this.cControlName,
				this.cProperty,
				this.cFunctionName,
				this.cFocusControl,
				this.nOrder, this.cMessage, this.cCode, this.cMode,
				this.lPromptType,
				this.lActive, this.lDeleted, this.lApproved, this.lAdded,
				this.nAddFacilityUID, this.nAddUserUID,
				this.nImportUID,
				ref uid );

			// This replaces the -1 placeholder set by the constructor, so the object now refers to
			// the saved row. If the procedure leaves uid null, the cast throws an
			// InvalidOperationException.
			this.nValidationUID = (decimal)uid;

			return (decimal)nValidationUID;
		}

		/// <summary>
		/// The Update function used to save updates to the values on an existing database row
		/// </summary>
		internal override bool Update( NorbetraWebDataContext db ) {

			// Only the update user and facility are sent on update. The add stamps passed at
			// insert are not resent, so they cannot be changed through this path.
			UpdateControlFields( db, StampType.UpdateStamp );

			db.spl_Validations_UPDATE( this.nValidationUID,
				this.cFormName, this.cControlName, this.cProperty, this.cFunctionName, this.cFocusControl,
				this.nOrder, this.cMessage, this.cCode, this.cMode,
				this.lPromptType,
				this.lActive, this.lDeleted, this.lApproved, this.lAdded,
				this.nUpdateFacilityUID, this.nUpdateUserUID,
				this.nImportUID );

			return true;
		}


		/// <summary>
		/// The Delete function used to remove single records from the database.
		/// </summary>
		internal override byte Delete( NorbetraWebDataContext db ) {

			byte? isDeleted = 0;

			UpdateControlFields( db, StampType.UpdateStamp );

			// PrimaryKey returns nValidationUID. The update user and facility are passed so the
			// delete is attributed to whoever is stamped on this object. Those stamps are
			// refreshed just above, so they name the current user and facility.
			db.spl_Validations_DELETE( this.PrimaryKey,
				this.nUpdateUserUID,
				this.nUpdateFacilityUID,
				ref isDeleted );

			// The procedure reports the result through isDeleted. If it leaves that value null,
			// the cast throws an InvalidOperationException.
			return (byte)isDeleted;
		}


		//////////////////////////////////////////////////////////////////////////////////////////
		// TABLE COLUMN ACCESSORS
		//////////////////////////////////////////////////////////////////////////////////////////


		[Column( Storage = "_nValidationUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never )]
		[Required]
		public decimal nValidationUID {
			get {
				return this._nValidationUID;
			}
			set {
				// This setter pattern is repeated for every column. SendPropertyChanging is raised
				// before the field changes so LINQ to SQL change tracking can capture the original
				// value. Assigning an equal value raises no events and does not mark the row as
				// changed.
				if ( ( this._nValidationUID != value ) ) {
					this.SendPropertyChanging();
					this._nValidationUID = value;
					this.SendPropertyChanged( "nValidationUID" );
				}
			}
		}

		/// <summary>
		/// AllowEmptyStrings lets an empty form name pass validation, while null still fails
		/// Required. This matches the NOT NULL column.
		/// </summary>
		[Required( AllowEmptyStrings = true )]
		[StringLength( 50 )]
		[Column( Storage = "_cFormName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false )]
		public string cFormName {
			get {
				return this._cFormName;
			}
			set {
				if ( ( this._cFormName != value ) ) {
					this.SendPropertyChanging();
					this._cFormName = value;
					this.SendPropertyChanged( "cFormName" );
				}
			}
		}

		[Required( AllowEmptyStrings = true )]
		[StringLength( 50 )]
		[Column( Storage = "_cControlName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false )]
		public string cControlName {
			get {
				return this._cControlName;
			}
			set {
				if ( ( this._cControlName != value ) ) {
					this.SendPropertyChanging();
					this._cControlName = value;
					this.SendPropertyChanged( "cControlName" );
				}
			}
		}

		/// <summary>
		/// cProperty is nullable in both the column and the model, so a rule need not name a
		/// property.
		/// </summary>
		[StringLength( 50 )]
		[Column( Storage = "_cProperty", DbType = "NVarChar(50)", CanBeNull = true )]
		public string cProperty {
			get {
				return this._cProperty;
			}
			set {
				if ( ( this._cProperty != value ) ) {
					this.SendPropertyChanging();
					this._cProperty = value;
					this.SendPropertyChanged( "cProperty" );
				}
			}
		}

		[StringLength( 50 )]
		[Required( AllowEmptyStrings = true )]
		[Column( Storage = "_cFunctionName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false )]
		public string cFunctionName {
			get {
				return this._cFunctionName;
			}
			set {
				if ( ( this._cFunctionName != value ) ) {
					this.SendPropertyChanging();
					this._cFunctionName = value;
					this.SendPropertyChanged( "cFunctionName" );
				}
			}
		}

		[StringLength( 50 )]
		[Column( Storage = "_cFocusControl", DbType = "NVarChar(50)", CanBeNull = true )]
		public string cFocusControl {
			get {
				return this._cFocusControl;
			}
			set {
				if ( ( this._cFocusControl != value ) ) {
					this.SendPropertyChanging();
					this._cFocusControl = value;
					this.SendPropertyChanged( "cFocusControl" );
				}
			}
		}

		/// <summary>
		/// nOrder is an int and cannot be null. A new object therefore starts with order 0 unless
		/// it is set.
		/// </summary>
		[Required]
		[Column( Storage = "_nOrder", DbType = "Int NOT NULL", CanBeNull = false )]
		public int nOrder {
			get {
				return this._nOrder;
			}
			set {
				if ( ( this._nOrder != value ) ) {
					this.SendPropertyChanging();
					this._nOrder = value;
					this.SendPropertyChanged( "nOrder" );
				}
			}
		}

		/// <summary>
		/// cMessage is NVarChar(MAX) and nullable, so a rule may have no message.
		/// </summary>
		[Column( Storage = "_cMessage", DbType = "NVarChar(MAX)", CanBeNull = true )]
		public string cMessage {
			get {
				return this._cMessage;
			}
			set {
				if ( ( this._cMessage != value ) ) {
					this.SendPropertyChanging();
					this._cMessage = value;
					this.SendPropertyChanged( "cMessage" );
				}
			}
		}

		/// <summary>
		/// cCode is NOT NULL but has no StringLength limit, because the column is NVarChar(MAX). An
		/// empty string is accepted and null is rejected.
		/// </summary>
		[Required( AllowEmptyStrings = true )]
		[Column( Storage = "_cCode", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false )]
		public string cCode {
			get {
				return this._cCode;
			}
			set {
				if ( ( this._cCode != value ) ) {
					this.SendPropertyChanging();
					this._cCode = value;
					this.SendPropertyChanged( "cCode" );
				}
			}
		}

		[Required( AllowEmptyStrings = true )]
		[StringLength( 50 )]
		[Column( Storage = "_cMode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false )]
		public string cMode {
			get {
				return this._cMode;
			}
			set {
				if ( ( this._cMode != value ) ) {
					this.SendPropertyChanging();
					this._cMode = value;
					this.SendPropertyChanged( "cMode" );
				}
			}
		}

		/// <summary>
		/// Unlike the other "l" columns, lPromptType is nullable, and null is passed straight
		/// through to the insert and update procedures.
		/// </summary>
		[Column( Storage = "_lPromptType", DbType = "Int", CanBeNull = true )]
		public int? lPromptType {
			get {
				return this._lPromptType;
			}
			set {
				if ( ( this._lPromptType != value ) ) {
					this.SendPropertyChanging();
					this._lPromptType = value;
					this.SendPropertyChanged( "lPromptType" );
				}
			}
		}

		[Required]
		[Column( Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false )]
		public override int lActive {
			get {
				return this._lActive;
			}
			set {
				if ( ( this._lActive != value ) ) {
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged( "lActive" );
				}
			}
		}

		[Required]
		[Column( Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false )]
		public override int lDeleted {
			get {
				return this._lDeleted;
			}
			set {
				if ( ( this._lDeleted != value ) ) {
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged( "lDeleted" );
				}
			}
		}

		[Required]
		[Column( Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false )]
		public override int lApproved {
			get {
				return this._lApproved;
			}
			set {
				if ( ( this._lApproved != value ) ) {
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged( "lApproved" );
				}
			}
		}

		[Required]
		[Column( Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false )]
		public override int lAdded {
			get {
				return this._lAdded;
			}
			set {
				if ( ( this._lAdded != value ) ) {
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged( "lAdded" );
				}
			}
		}

		[Required]
		[Column( Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false )]
		public override decimal nAddFacilityUID {
			get {
				return this._nAddFacilityUID;
			}
			set {
				if ( ( this._nAddFacilityUID != value ) ) {
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged( "nAddFacilityUID" );
				}
			}
		}

		[Required]
		[Column( Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false )]
		public override decimal nAddUserUID {
			get {
				return this._nAddUserUID;
			}
			set {
				if ( ( this._nAddUserUID != value ) ) {
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged( "nAddUserUID" );
				}
			}
		}

		/// <summary>
		/// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed to the insert or
		/// update procedures. Setting them on this object therefore does not write them through
		/// those calls.
		/// </summary>
		[Required]
		[Column( Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false )]
		public override DateTime tAddTime {
			get {
				return this._tAddTime;
			}
			set {
				if ( ( this._tAddTime != value ) ) {
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged( "tAddTime" );
				}
			}
		}

		[Required]
		[Column( Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false )]
		public override decimal nUpdateFacilityUID {
			get {
				return this._nUpdateFacilityUID;
			}
			set {
				if ( ( this._nUpdateFacilityUID != value ) ) {
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged( "nUpdateFacilityUID" );
				}
			}
		}

		[Required]
		[Column( Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false )]
		public override decimal nUpdateUserUID {
			get {
				return this._nUpdateUserUID;
			}
			set {
				if ( ( this._nUpdateUserUID != value ) ) {
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged( "nUpdateUserUID" );
				}
			}
		}

		[Required]
		[Column( Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false )]
		public override DateTime tUpdateTime {
			get {
				return this._tUpdateTime;
			}
			set {
				if ( ( this._tUpdateTime != value ) ) {
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged( "tUpdateTime" );
				}
			}
		}

		[Required]
		[Column( Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false )]
		public override DateTime tMobileTime {
			get {
				return this._tMobileTime;
			}
			set {
				if ( ( this._tMobileTime != value ) ) {
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged( "tMobileTime" );
				}
			}
		}

		[Column( Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true )]
		public override DateTime? tSystemUpdateTime {
			get {
				return this._tSystemUpdateTime;
			}
			set {
				if ( ( this._tSystemUpdateTime != value ) ) {
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged( "tSystemUpdateTime" );
				}
			}
		}

		/// <summary>
		/// nImportUID is nullable and is sent unchanged on both insert and update, so an update can
		/// clear it by passing null.
		/// </summary>
		[Column( Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true )]
		public decimal? nImportUID {
			get {
				return this._nImportUID;
			}
			set {
				if ( ( this._nImportUID != value ) ) {
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged( "nImportUID" );
				}
			}
		}

		#region The fields that are members for the columns.

		/// <summary>
		/// The Storage variable for the nValidationUID Field.
		/// </summary>
		private decimal _nValidationUID;

		/// <summary>
		/// The Storage variable for the cFormName Field.
		/// </summary>
		private string _cFormName;

		/// <summary>
		/// The Storage variable for the cControlName Field.
		/// </summary>
		private string _cControlName;

		/// <summary>
		/// The Storage variable for the cProperty Field.
		/// </summary>
		private string _cProperty;

		/// <summary>
		/// The Storage variable for the cFunctionName Field.
		/// </summary>
		private string _cFunctionName;

		/// <summary>
		/// The Storage variable for the cFocusControl Field.
		/// </summary>
		private string _cFocusControl;

		/// <summary>
		/// The Storage variable for the nOrder Field.
		/// </summary>
		private int _nOrder;

		/// <summary>
		/// The Storage variable for the cMessage Field.
		/// </summary>
		private string _cMessage;

		/// <summary>
		/// The Storage variable for the cCode Field.
		/// </summary>
		private string _cCode;

		/// <summary>
		/// The Storage variable for the cMode Field.
		/// </summary>
		private string _cMode;

		/// <summary>
		/// The Storage variable for the lPromptType Field.
		/// </summary>
		private int? _lPromptType;

		/// <summary>
		/// The Storage variable for the lActive Field.
		/// </summary>
		private int _lActive;

		/// <summary>
		/// The Storage variable for the lDeleted Field.
		/// </summary>
		private int _lDeleted;

		/// <summary>
		/// The Storage variable for the lApproved Field.
		/// </summary>
		private int _lApproved;

		/// <summary>
		/// The Storage variable for the lAdded Field.
		/// </summary>
		private int _lAdded;

		/// <summary>
		/// The Storage variable for the nAddFacilityUID Field.
		/// </summary>
		private decimal _nAddFacilityUID;

		/// <summary>
		/// The Storage variable for the nAddUserUID Field.
		/// </summary>
		private decimal _nAddUserUID;

		/// <summary>
		/// The Storage variable for the tAddTime Field.
		/// </summary>
		private DateTime _tAddTime;

		/// <summary>
		/// The Storage variable for the nUpdateFacilityUID Field.
		/// </summary>
		private decimal _nUpdateFacilityUID;

		/// <summary>
		/// The Storage variable for the nUpdateUserUID Field.
		/// </summary>
		private decimal _nUpdateUserUID;

		/// <summary>
		/// The Storage variable for the tUpdateTime Field.
		/// </summary>
		private DateTime _tUpdateTime;

		/// <summary>
		/// The Storage variable for the tMobileTime Field.
		/// </summary>
		private DateTime _tMobileTime;

		/// <summary>
		/// The Storage variable for the tSystemUpdateTime Field.
		/// </summary>
		private DateTime? _tSystemUpdateTime;

		/// <summary>
		/// The Storage variable for the nImportUID Field.
		/// </summary>
		private decimal? _nImportUID;
		#endregion

	}
}
