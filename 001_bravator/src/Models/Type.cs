/*
 * Maps rows of the dbo.Types table to objects through LINQ to SQL attributes, and pairs them with
 * static helpers and instance methods that read and write the rows through the data context's
 * spl_Types_* and spl_NextUID methods. Each static helper either opens its own
 * NorbetraWebDataContext and disposes it, or uses one the caller passes in. Insert, Update and
 * Delete call UpdateControlFields before writing; Insert writes the generated key back into
 * nTypeUID. Every column property raises SendPropertyChanging before a change and
 * SendPropertyChanged after it, and skips both when the value is unchanged. AuditDisplay loads the
 * Manufacturer facility on demand to build a one-line summary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Data.Services.Common;

namespace bravator.Models
{
	/// <summary>
	/// DataServiceKey and the primary-key Column both name nTypeUID, so data services and LINQ to
	/// SQL use the same key column; MetadataType points at Type_MetaData for validation metadata.
	/// </summary>
	[DataServiceKey("nTypeUID" )]
	[Table(Name="dbo.Types")]
	[MetadataType(typeof(Type_MetaData ))]
	public class Type : MetTrackModel
	{
		/// <summary>
		/// Backing fields hold the row's column values; the Column attributes below name these
		/// fields as Storage, so LINQ to SQL writes them directly when it materializes a row and
		/// does not call the setters.
		/// </summary>
		private Decimal _nTypeUID;
		private Nullable<Decimal> _nCategoryUID;
		private Nullable<Decimal> _nSubCategoryUID;
		private Nullable<Decimal> _nImageUID;
		private Nullable<Decimal> _nManufacturerUID;
		private Nullable<Decimal> _nItemCost;
		private Nullable<Decimal> _nReplacementCost;
		private String _cModelNumber;
		private String _cDescription;
		private String _cPartNumber;
		private String _cStockNumber;
		private String _cAuthority;
		private String _cClass;
		private String _cFamily;
		private String _cWeight;
		private String _cWeightUOM;
		private String _cDimension;
		private String _cArea;
		private String _mAccuracy;
		private String _mUncertaintyNotes;
		private String _mReceivingNotes;
		private String _mNotes;
		private Int32 _lActive;
		private Int32 _lDeleted;
		private Int32 _lApproved;
		private Int32 _lAdded;
		private Decimal _nAddFacilityUID;
		private Decimal _nAddUserUID;
		private DateTime _tAddTime;
		private Decimal _nUpdateFacilityUID;
		private Decimal _nUpdateUserUID;
		private DateTime _tUpdateTime;
		private DateTime _tMobileTime;
		private DateTime? _tSystemUpdateTime;
		private Nullable<Decimal> _nImportUID;

		/// <summary>
		/// These hold the associated entities for the Association properties; they are only filled
		/// when something assigns them, as AuditDisplay does for Manufacturer.
		/// </summary>
		private Facility _Manufacturer;
		private Category _Category;
		private SubCategory _SubCategory;
		private File _Image;

		/// <summary>
		/// Runs once, before the type is first used, so TypeDescriptor lookups made anywhere else
		/// already see the attributes from the MetadataType class.
		/// </summary>
		static Type()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Type)), typeof(Type));
		}
		
		public Type()
		{
			// New objects start at -1 rather than 0; Insert replaces it with the key the insert
			// procedure returns.
			this.nTypeUID = -1;
		}

		/// <summary>
		/// Both serializers skip these base-class overrides, so only the column data reaches JSON
		/// output.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		public override string TableName
		{
			get { return "Types"; }
		}

		[ScriptIgnore]
		[JsonIgnore]
		public override string PrimaryKeyName
		{
			get { return "nTypeUID"; }
		}

		/// <summary>
		/// Returns nTypeUID, so it reads -1 until Insert or a database load sets the key.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		public override decimal PrimaryKey
		{
			get { return nTypeUID; }
		}

		#region Static Functions

		/// <summary>
		/// Opens a context just for this call and disposes it when the using block ends.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetNewUID(db);
			}
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			var result = "";
			// The table name "Types" is passed in, and the procedure returns the next ID as text
			// through the ref argument.
			db.spl_NextUID("Types", "", false, ref result);
			// decimal.Parse throws a FormatException if the returned text is not a number.
			return decimal.Parse(result);
		}

		/// <summary>
		/// Returns null when no row matches, because the inner overload uses FirstOrDefault.
		/// </summary>
		public static Type Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return Retrieve(id, db);
			}
		}

		internal static Type Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault takes the first row the procedure returns and ignores any others.
			return db.spl_Types_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The result stays usable after the context is disposed because the inner overload has
		/// already copied the rows into a list.
		/// </summary>
		public static IQueryable<Type> GetList(Boolean includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<Type> GetList(Boolean includeInactive, NorbetraWebDataContext db)
		{
			// ToList runs the procedure right away; AsQueryable then wraps the list in memory, so
			// later query operators run in LINQ to Objects rather than against the database.
			// includeInactive is sent as 1 or 0.
			return (db.spl_Types_LIST(includeInactive ? 1 : 0).ToList()).AsQueryable();
		}

		/// <summary>
		/// The predicate is an expression tree, so LINQ to SQL can translate it into the SQL query
		/// on db.Types rather than filtering rows in memory.
		/// </summary>
		public static IEnumerable<Type> GetList(Expression<Func<Type, bool>> predicate, Boolean includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<Type> GetList(Expression<Func<Type, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive set, rows are returned whatever their lActive and lDeleted
			// values are.
			if (includeInactive)
				return db.Types.Where(predicate).Select(ob => ob).ToList();

			// Otherwise a row needs lDeleted equal to 0 and any non-zero lActive: lActive 1 with
			// lDeleted 0 is kept, and lActive 1 with lDeleted 1 is dropped. ToList runs the query
			// before the caller's using block disposes the context.
			return db.Types.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}
		#endregion

		#region Instance Methods


		// This insert method uses no auditing!  Use with caution!
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			//Update the control fields
			UpdateControlFields(db, StampType.AddStamp);

			// The procedure returns the new key through this ref argument; if it comes back null,
			// myPK.Value throws InvalidOperationException.
			decimal? myPK = 0;
			// nTypeUID is not passed, because the key comes from the procedure. Only the add
			// stamps nAddFacilityUID and nAddUserUID are sent, after UpdateControlFields has set
			// them; tAddTime, the update stamps and tSystemUpdateTime are not passed.
			db.spl_Types_INSERT(nCategoryUID , nSubCategoryUID , nImageUID , nManufacturerUID , nItemCost , nReplacementCost , cModelNumber , cDescription , cPartNumber , cStockNumber , cAuthority , cClass , cFamily , cWeight , cWeightUOM , cDimension , cArea , mAccuracy , mUncertaintyNotes , mReceivingNotes , mNotes , lActive , lDeleted , lApproved , lAdded , nAddFacilityUID , nAddUserUID , nImportUID , ref myPK);
			// The object takes the new key, so a later Update or Delete on this same instance
			// targets the inserted row.
			this.nTypeUID = myPK.Value;
			return myPK.Value;
		}

		// This update method uses no auditing!  Use with caution!
		internal override bool Update (NorbetraWebDataContext db)
		{
			//Update the control fields
			UpdateControlFields(db, StampType.UpdateStamp);

			// The key and the update stamps identify and stamp the row. The add stamps and time
			// fields are not passed, so this call leaves those columns as they are.
			db.spl_Types_UPDATE(nTypeUID , nCategoryUID , nSubCategoryUID , nImageUID , nManufacturerUID , nItemCost , nReplacementCost , cModelNumber , cDescription , cPartNumber , cStockNumber , cAuthority , cClass , cFamily , cWeight , cWeightUOM , cDimension , cArea , mAccuracy , mUncertaintyNotes , mReceivingNotes , mNotes , lActive , lDeleted , lApproved , lAdded , nUpdateFacilityUID , nUpdateUserUID , nImportUID);
			// Returns true whenever the procedure call does not throw; the result of the procedure
			// call is not checked.
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? retVal = 0;
			// The row is selected by nTypeUID; the update user and facility go with the call
			// alongside it. The procedure's byte result comes back through retVal.
			db.spl_Types_DELETE(nTypeUID, nUpdateUserUID, nUpdateFacilityUID, ref retVal);
			// Returns the procedure's byte as is; if the procedure leaves it null, .Value throws.
			return retVal.Value;
		}
		#endregion
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency checks.
		/// </summary>
		[Required]
		[Column(Storage = "_nTypeUID", CanBeNull=false, DbType="Decimal(18,0) NOT NULL", IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]		
		public Decimal nTypeUID
		{
			get { return this._nTypeUID; }
			// The equality guard means assigning the current value fires no notifications. The
			// other column setters follow the same pattern, and for the nullable ones null equals
			// null, so setting null twice fires nothing the second time.
			set { if (this._nTypeUID != value){ 
				SendPropertyChanging();
				this._nTypeUID = value;
				SendPropertyChanged("nTypeUID" ); } 
			}
		}



		/// <summary>
		/// The ForeignKey attribute holds Category, Category and nCategoryUID, the same key the
		/// Category association below uses.
		/// </summary>
		[bravator.Helpers.ForeignKey("Category", "Category", "nCategoryUID")]
		[Column(Storage = "_nCategoryUID", CanBeNull=true, DbType="Decimal(18,0)")]
		public Nullable<Decimal> nCategoryUID
		{
			get { return this._nCategoryUID; }
			set { if (this._nCategoryUID != value){ 
				SendPropertyChanging();
				this._nCategoryUID = value;
				SendPropertyChanged("nCategoryUID" ); } 
			}
		}


		[bravator.Helpers.ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
		[Column(Storage = "_nSubCategoryUID", CanBeNull=true, DbType="Decimal(18,0)")]
		public Nullable<Decimal> nSubCategoryUID
		{
			get { return this._nSubCategoryUID; }
			set { if (this._nSubCategoryUID != value){ 
				SendPropertyChanging();
				this._nSubCategoryUID = value;
				SendPropertyChanged("nSubCategoryUID" ); } 
			}
		}


		/// <summary>
		/// The image column points at Files.nFileUID. This agrees with the Image association, which
		/// joins nImageUID to nFileUID.
		/// </summary>
		[bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
		[Column(Storage = "_nImageUID", CanBeNull=true, DbType="Decimal(18,0)")]
		public Nullable<Decimal> nImageUID
		{
			get { return this._nImageUID; }
			set { if (this._nImageUID != value){ 
				SendPropertyChanging();
				this._nImageUID = value;
				SendPropertyChanged("nImageUID" ); } 
			}
		}


		/// <summary>
		/// The manufacturer is a Facility row: nManufacturerUID maps to nFacilityUID, the same pair
		/// used by the Manufacturer association and by AuditDisplay.
		/// </summary>
		[bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Column(Storage = "_nManufacturerUID", CanBeNull=true, DbType="Decimal(18,0)")]
		public Nullable<Decimal> nManufacturerUID
		{
			get { return this._nManufacturerUID; }
			set { if (this._nManufacturerUID != value){ 
				SendPropertyChanging();
				this._nManufacturerUID = value;
				SendPropertyChanged("nManufacturerUID" ); } 
			}
		}


		/// <summary>
		/// Decimal(18,2) stores the cost with two decimal places, so a value such as 12.345 set
		/// here is not stored exactly as given. nReplacementCost uses the same column type.
		/// </summary>
		[Column(Storage = "_nItemCost", CanBeNull=true, DbType="Decimal(18,2)")]
		public Nullable<Decimal> nItemCost
		{
			get { return this._nItemCost; }
			set { if (this._nItemCost != value){ 
				SendPropertyChanging();
				this._nItemCost = value;
				SendPropertyChanged("nItemCost" ); } 
			}
		}


		[Column(Storage = "_nReplacementCost", CanBeNull=true, DbType="Decimal(18,2)")]
		public Nullable<Decimal> nReplacementCost
		{
			get { return this._nReplacementCost; }
			set { if (this._nReplacementCost != value){ 
				SendPropertyChanging();
				this._nReplacementCost = value;
				SendPropertyChanged("nReplacementCost" ); } 
			}
		}


		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, so data-annotation validation can
		/// reject overlong text before it is written; the other 50-character text columns repeat
		/// this pairing.
		/// </summary>
		[Column(Storage = "_cModelNumber", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cModelNumber
		{
			get { return this._cModelNumber; }
			set { if (this._cModelNumber != value){ 
				SendPropertyChanging();
				this._cModelNumber = value;
				SendPropertyChanged("cModelNumber" ); } 
			}
		}


		[Column(Storage = "_cDescription", CanBeNull=true, DbType="NVarChar(100)")]
		[StringLength(100)]
		public String cDescription
		{
			get { return this._cDescription; }
			set { if (this._cDescription != value){ 
				SendPropertyChanging();
				this._cDescription = value;
				SendPropertyChanged("cDescription" ); } 
			}
		}


		[Column(Storage = "_cPartNumber", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cPartNumber
		{
			get { return this._cPartNumber; }
			set { if (this._cPartNumber != value){ 
				SendPropertyChanging();
				this._cPartNumber = value;
				SendPropertyChanged("cPartNumber" ); } 
			}
		}


		[Column(Storage = "_cStockNumber", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cStockNumber
		{
			get { return this._cStockNumber; }
			set { if (this._cStockNumber != value){ 
				SendPropertyChanging();
				this._cStockNumber = value;
				SendPropertyChanged("cStockNumber" ); } 
			}
		}


		[Column(Storage = "_cAuthority", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cAuthority
		{
			get { return this._cAuthority; }
			set { if (this._cAuthority != value){ 
				SendPropertyChanging();
				this._cAuthority = value;
				SendPropertyChanged("cAuthority" ); } 
			}
		}


		[Column(Storage = "_cClass", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cClass
		{
			get { return this._cClass; }
			set { if (this._cClass != value){ 
				SendPropertyChanging();
				this._cClass = value;
				SendPropertyChanged("cClass" ); } 
			}
		}


		[Column(Storage = "_cFamily", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cFamily
		{
			get { return this._cFamily; }
			set { if (this._cFamily != value){ 
				SendPropertyChanging();
				this._cFamily = value;
				SendPropertyChanged("cFamily" ); } 
			}
		}


		[Column(Storage = "_cWeight", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cWeight
		{
			get { return this._cWeight; }
			set { if (this._cWeight != value){ 
				SendPropertyChanging();
				this._cWeight = value;
				SendPropertyChanged("cWeight" ); } 
			}
		}


		[Column(Storage = "_cWeightUOM", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cWeightUOM
		{
			get { return this._cWeightUOM; }
			set { if (this._cWeightUOM != value){ 
				SendPropertyChanging();
				this._cWeightUOM = value;
				SendPropertyChanged("cWeightUOM" ); } 
			}
		}


		[Column(Storage = "_cDimension", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cDimension
		{
			get { return this._cDimension; }
			set { if (this._cDimension != value){ 
				SendPropertyChanging();
				this._cDimension = value;
				SendPropertyChanged("cDimension" ); } 
			}
		}


		[Column(Storage = "_cArea", CanBeNull=true, DbType="NVarChar(50)")]
		[StringLength(50)]
		public String cArea
		{
			get { return this._cArea; }
			set { if (this._cArea != value){ 
				SendPropertyChanging();
				this._cArea = value;
				SendPropertyChanged("cArea" ); } 
			}
		}


		/// <summary>
		/// NVarChar(MAX) columns such as this one and the notes fields below have no StringLength
		/// attribute, so validation sets no length limit on them.
		/// </summary>
		[Column(Storage = "_mAccuracy", CanBeNull=true, DbType="NVarChar(MAX)")]
		public String mAccuracy
		{
			get { return this._mAccuracy; }
			set { if (this._mAccuracy != value){ 
				SendPropertyChanging();
				this._mAccuracy = value;
				SendPropertyChanged("mAccuracy" ); } 
			}
		}


		[Column(Storage = "_mUncertaintyNotes", CanBeNull=true, DbType="NVarChar(MAX)")]
		public String mUncertaintyNotes
		{
			get { return this._mUncertaintyNotes; }
			set { if (this._mUncertaintyNotes != value){ 
				SendPropertyChanging();
				this._mUncertaintyNotes = value;
				SendPropertyChanged("mUncertaintyNotes" ); } 
			}
		}


		[Column(Storage = "_mReceivingNotes", CanBeNull=true, DbType="NVarChar(MAX)")]
		public String mReceivingNotes
		{
			get { return this._mReceivingNotes; }
			set { if (this._mReceivingNotes != value){ 
				SendPropertyChanging();
				this._mReceivingNotes = value;
				SendPropertyChanged("mReceivingNotes" ); } 
			}
		}


		[Column(Storage = "_mNotes", CanBeNull=true, DbType="NVarChar(MAX)")]
		public String mNotes
		{
			get { return this._mNotes; }
			set { if (this._mNotes != value){ 
				SendPropertyChanging();
				this._mNotes = value;
				SendPropertyChanged("mNotes" ); } 
			}
		}

		/// <summary>
		/// lActive and lDeleted are the flags the predicate overload of GetList filters on; like
		/// the other overrides below, they implement members declared on MetTrackModel.
		/// </summary>
		[Required]
		[Column(Storage = "_lActive", CanBeNull=false, DbType="Int NOT NULL")]
		public override Int32 lActive
		{
			get { return this._lActive; }
			set { if (this._lActive != value){ 
				SendPropertyChanging();
				this._lActive = value;
				SendPropertyChanged("lActive" ); } 
			}
		}

		[Required]
		[Column(Storage = "_lDeleted", CanBeNull=false, DbType="Int NOT NULL")]
		public override Int32 lDeleted
		{
			get { return this._lDeleted; }
			set { if (this._lDeleted != value){ 
				SendPropertyChanging();
				this._lDeleted = value;
				SendPropertyChanged("lDeleted" ); } 
			}
		}

		[Required]
		[Column(Storage = "_lApproved", CanBeNull=false, DbType="Int NOT NULL")]
		public override Int32 lApproved
		{
			get { return this._lApproved; }
			set { if (this._lApproved != value){ 
				SendPropertyChanging();
				this._lApproved = value;
				SendPropertyChanged("lApproved" ); } 
			}
		}

		[Required]
		[Column(Storage = "_lAdded", CanBeNull=false, DbType="Int NOT NULL")]
		public override Int32 lAdded
		{
			get { return this._lAdded; }
			set { if (this._lAdded != value){ 
				SendPropertyChanging();
				this._lAdded = value;
				SendPropertyChanged("lAdded" ); } 
			}
		}

		/// <summary>
		/// The add and update stamp properties are set by UpdateControlFields before Insert and
		/// Update send them to the procedures.
		/// </summary>
		[Required]
		[Column(Storage = "_nAddFacilityUID", CanBeNull=false, DbType="Decimal(18,0) NOT NULL")]
		public override Decimal nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
			set { if (this._nAddFacilityUID != value){ 
				SendPropertyChanging();
				this._nAddFacilityUID = value;
				SendPropertyChanged("nAddFacilityUID" ); } 
			}
		}

		[Required]
		[Column(Storage = "_nAddUserUID", CanBeNull=false, DbType="Decimal(18,0) NOT NULL")]
		public override Decimal nAddUserUID
		{
			get { return this._nAddUserUID; }
			set { if (this._nAddUserUID != value){ 
				SendPropertyChanging();
				this._nAddUserUID = value;
				SendPropertyChanged("nAddUserUID" ); } 
			}
		}

		[Required]
		[Column(Storage = "_tAddTime", CanBeNull=false, DbType="DateTime NOT NULL")]
		public override DateTime tAddTime
		{
			get { return this._tAddTime; }
			set { if (this._tAddTime != value){ 
				SendPropertyChanging();
				this._tAddTime = value;
				SendPropertyChanged("tAddTime" ); } 
			}
		}

		[Required]
		[Column(Storage = "_nUpdateFacilityUID", CanBeNull=false, DbType="Decimal(18,0) NOT NULL")]
		public override Decimal nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
			set { if (this._nUpdateFacilityUID != value){ 
				SendPropertyChanging();
				this._nUpdateFacilityUID = value;
				SendPropertyChanged("nUpdateFacilityUID" ); } 
			}
		}

		[Required]
		[Column(Storage = "_nUpdateUserUID", CanBeNull=false, DbType="Decimal(18,0) NOT NULL")]
		public override Decimal nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
			set { if (this._nUpdateUserUID != value){ 
				SendPropertyChanging();
				this._nUpdateUserUID = value;
				SendPropertyChanged("nUpdateUserUID" ); } 
			}
		}

		[Required]
		[Column(Storage = "_tUpdateTime", CanBeNull=false, DbType="DateTime NOT NULL")]
		public override DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
			set { if (this._tUpdateTime != value){ 
				SendPropertyChanging();
				this._tUpdateTime = value;
				SendPropertyChanged("tUpdateTime" ); } 
			}
		}

		[Required]
		[Column(Storage = "_tMobileTime", CanBeNull=false, DbType="DateTime NOT NULL")]
		public override DateTime tMobileTime
		{
			get { return this._tMobileTime; }
			set { if (this._tMobileTime != value){ 
				SendPropertyChanging();
				this._tMobileTime = value;
				SendPropertyChanged("tMobileTime" ); } 
			}
		}

		/// <summary>
		/// This is the only nullable time column, and neither the insert call nor the update call
		/// sends it.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", CanBeNull=true, DbType="DateTime")]
		public override DateTime? tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
			set { if (this._tSystemUpdateTime != value){ 
				SendPropertyChanging();
				this._tSystemUpdateTime = value;
				SendPropertyChanged("tSystemUpdateTime" ); } 
			}
		}

		/// <summary>
		/// nImportUID is sent by Insert and by Update.
		/// </summary>
		[Column(Storage = "_nImportUID", CanBeNull=true, DbType="Decimal(18,0)")]
		public Nullable<Decimal> nImportUID
		{
			get { return this._nImportUID; }
			set { if (this._nImportUID != value){ 
				SendPropertyChanging();
				this._nImportUID = value;
				SendPropertyChanged("nImportUID" ); } 
			}
		}

		/// <summary>
		/// Changing this association changes only the object reference. nManufacturerUID stays as
		/// it is, and no change notification is raised. Both serializers skip it, and
		/// EditorBrowsable hides it from IntelliSense.
		/// </summary>
		[JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="Facility_Type", Storage="_Manufacturer", ThisKey="nManufacturerUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Facility Manufacturer
		{
			get { return this._Manufacturer; }
			set { this._Manufacturer = value; }
		}

		[JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="Category_Type", Storage="_Category", ThisKey="nCategoryUID", OtherKey="nCategoryUID", IsForeignKey=true)]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Category Category
		{
			get { return this._Category; }
			set { this._Category = value; }
		}

		[JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="SubCategory_Type", Storage="_SubCategory", ThisKey="nSubCategoryUID", OtherKey="nSubCategoryUID", IsForeignKey=true)]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SubCategory SubCategory
		{
			get { return this._SubCategory; }
			set { this._SubCategory = value; }
		}

		[JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="File_Type", Storage="_Image", ThisKey="nImageUID", OtherKey="nFileUID", IsForeignKey=true)]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public File Image
		{
			get { return this._Image; }
			set { this._Image = value; }
		}

        /// <summary>
        /// Reading this getter can query the database and cache the result in Manufacturer, so a
        /// read can run a query.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                // The lookup runs only when no facility is attached and the key has a value other
                // than -1. With nManufacturerUID at 5 and Manufacturer null, Facility.Retrieve(5)
                // runs once and its result is kept.
                if (Manufacturer == null && (nManufacturerUID.HasValue && nManufacturerUID != -1))
                    Manufacturer = Facility.Retrieve(nManufacturerUID.Value);
                // With no manufacturer the result is empty even if the model and description are
                // set. Otherwise the three parts are joined with two spaces each: "X", "A100" and
                // "Gauge" give "X  A100  Gauge", and a null model number or description adds
                // nothing between its spaces.
                return Manufacturer == null ? string.Empty : Manufacturer.AuditDisplay + "  " + cModelNumber + "  " + cDescription;
            }
        }
    }

	/// <summary>
	/// The metadata type that [MetadataType] on Type names; its validation attributes sit on
	/// the mapped properties themselves.
	/// </summary>
	public class Type_MetaData
	{
	}
}
