using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using bravator.Helpers;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace bravator.Models
{
	/// <summary>
	/// The Table attribute maps this class to dbo.ManualTemplateRows for LINQ to SQL, so
	/// db.ManualTemplateRows in the predicate overload of GetList queries that table directly.
	/// DataServiceKey names nManualTemplateRowUID as the entity key for data-service clients.
	/// </summary>
	[Table(Name="dbo.ManualTemplateRows")]
	[DataServiceKey("nManualTemplateRowUID")]
	public class ManualTemplateRow : MetTrackModel
	{
		#region Fields

		/// <summary>
		/// Backing fields are named in the Storage setting of each Column attribute, so LINQ to SQL
		/// writes values read from the database straight into these fields and bypasses the
		/// property setters and their change notifications.
		/// </summary>
		private decimal _nManualTemplateRowUID;
		private decimal _nManualTemplateUID;
		private decimal _nNominalUnitUID;
		private decimal _nRefUnitUID;
		private string _cDescription;
		private string _cLabel;
		private string _cNominal;
		private string _cRefNominal;
		private string _cStep;
		private string _cUncertaintyNotes;
		private System.Nullable<double> _nLowerLimit;
		private System.Nullable<int> _nOrdinal;
		private System.Nullable<int> _nResolution;
		private int _nRowType;
		private System.Nullable<double> _nTur;
		private System.Nullable<double> _nUncertainty;
		private System.Nullable<double> _nUpperLimit;
		private int _lUUTIsSource;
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
		/// The three association fields are plain references rather than EntityRef&lt;T&gt;, and
		/// assigning them does not touch the matching UID columns.
		/// </summary>
		private Unit _NominalUnit;
		private Unit _RefUnit;
		private ManualTemplate _ManualTemplate;
		#endregion

		/// <summary>
		/// Runs once per type, before the first instance is created or any static member is used.
		/// </summary>
		static ManualTemplateRow()
		{
			// Registers a description provider for this type, so TypeDescriptor-based attribute
			// lookups, such as data-annotation validation, also see attributes declared on a
			// metadata class associated with it.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ManualTemplateRow)), typeof(ManualTemplateRow));
		}

		/// <summary>
		/// The setter is used rather than the field, so the change from the default 0 to -1 raises
		/// the change notifications.
		/// </summary>
		public ManualTemplateRow()
		{
			// Initiallize memebers
			this.nManualTemplateRowUID = -1;
		}

		#region Properties

		/// <summary>
		/// ScriptIgnore and JsonIgnore keep these three overrides out of both JavaScriptSerializer
		/// and Json.NET output, so serialized rows carry only the column values.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		public override string TableName { get { return "ManualTemplateRows"; } }

		[ScriptIgnore]
		[JsonIgnore]
		public override string PrimaryKeyName { get { return "nManualTemplateRowUID"; } }
		
		/// <summary>
		/// Returns -1 for a row built with the constructor that has not yet gone through Insert.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		public override decimal PrimaryKey { get { return this.nManualTemplateRowUID; } }
		#endregion
		
		#region Static Functions

		/// <summary>
		/// Opens and disposes its own data context, which suits a single standalone call; the
		/// internal overload lets a caller reuse a context it already holds.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (var db = new NorbetraWebDataContext())
			{
				return ManualTemplateRow.GetNewUID(db);
			}
		}

		/// <summary>
		/// Asks the spl_NextUID procedure for the next key of ManualTemplateRows and returns it as
		/// a decimal.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string tableUID = "";

			// The UID comes back through the ref string argument, which starts empty and is filled
			// by the procedure.
			db.spl_NextUID("ManualTemplateRows", "", false, ref tableUID);			
			// decimal.Parse throws a FormatException if the output string is not a number, so a
			// failed lookup surfaces here and no fallback value is returned.
			return decimal.Parse(tableUID);
		}

		/// <summary>
		/// Returns null when no row has the given id, because the internal overload ends in
		/// FirstOrDefault.
		/// </summary>
		public static ManualTemplateRow Retrieve(decimal id)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return ManualTemplateRow.Retrieve(id, db);
			}
		}

		internal static ManualTemplateRow Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Only the first row of the procedure's result is used; any further rows are ignored.
			return (db.spl_ManualTemplateRows_RETRIEVE(id)).FirstOrDefault();
		}

		/// <summary>
		/// The context is disposed as soon as the internal call returns, which works only because
		/// that overload has already loaded the rows into memory.
		/// </summary>
		public static IQueryable<ManualTemplateRow> GetList(bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return ManualTemplateRow.GetList(includeInactive, db);
			}
		}

		internal static IQueryable<ManualTemplateRow> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag becomes 1 or 0 for the procedure. ToList runs the query while the context
			// is still open, and AsQueryable then wraps the in-memory list, so later Where or
			// OrderBy calls on the result run in memory rather than in SQL.
			return db.spl_ManualTemplateRows_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

        /// <summary>
        /// The predicate is an expression tree, not a delegate, so LINQ to SQL can turn it into
        /// part of the SQL where clause. It must therefore use only members and calls that can be
        /// translated.
        /// </summary>
        public static IEnumerable<ManualTemplateRow> GetList(Expression<Func<ManualTemplateRow, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return ManualTemplateRow.GetList(predicate, includeInactive, db);
			}
		}

        /// <summary>
        /// Filters on the mapped table rather than calling a list procedure, and returns a
        /// materialised list for the same reason as the other GetList overload.
        /// </summary>
        internal static IEnumerable<ManualTemplateRow> GetList(Expression<Func<ManualTemplateRow, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// If not including inactive, include the lActive, lDeleted, etc. fields in the where clause.
			if (includeInactive)
			{
				// With includeInactive set, the caller's predicate is the only filter, so deleted
				// and inactive rows are returned as well.
				return (from ob in db.ManualTemplateRows.Where(predicate) select ob).ToList();
			}
			else
			{
				// The extra clause keeps rows with lDeleted equal to 0 and lActive not 0. For
				// example, lActive 2 with lDeleted 0 is kept, lActive 0 is dropped, and lDeleted 1
				// is dropped whatever lActive holds.
				return (from ob in db.ManualTemplateRows.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
			}
		}

		#endregion

		#region Control Methods

		/// <summary>
		/// Writes this row through the insert procedure, stores the UID the procedure returns as
		/// this row's key, and returns that same UID.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// The add stamp runs before the procedure call, so any control fields it sets are
			// already in place when the argument list is read. Only the add facility and add user
			// UIDs are passed; none of the time columns are arguments.
			this.UpdateControlFields(db, StampType.AddStamp);
			
			// The procedure returns the new key through this ref argument; the 0 here is only the
			// starting value.
			decimal? insertUID = 0;
			db.spl_ManualTemplateRows_INSERT(this.nManualTemplateUID, this.nNominalUnitUID, this.nRefUnitUID, this.cDescription, this.cLabel, this.cNominal, this.cRefNominal, this.cStep, this.cUncertaintyNotes, this.nLowerLimit, this.nOrdinal, this.nResolution, this.nRowType, this.nTur, this.nUncertainty, this.nUpperLimit, this.lUUTIsSource, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref insertUID);
			// Calling .Value throws an InvalidOperationException if the procedure leaves the
			// output null, so the key is never set to a missing value.
			this.nManualTemplateRowUID = insertUID.Value;
			
			return insertUID.Value;
		}

		/// <summary>
		/// Sends every column value back through the update procedure, keyed by
		/// nManualTemplateRowUID, and passes the update facility and user UIDs in place of the add
		/// ones.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			// The update stamp runs before the call so any control fields it sets are part of the
			// arguments.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			
			db.spl_ManualTemplateRows_UPDATE(this.nManualTemplateRowUID, this.nManualTemplateUID, this.nNominalUnitUID, this.nRefUnitUID, this.cDescription, this.cLabel, this.cNominal, this.cRefNominal, this.cStep, this.cUncertaintyNotes, this.nLowerLimit, this.nOrdinal, this.nResolution, this.nRowType, this.nTur, this.nUncertainty, this.nUpperLimit, this.lUUTIsSource, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// Returns true whenever the procedure call completes without throwing; the method
			// itself never returns false.
			return true;
		}

		/// <summary>
		/// Only the key and the update user and facility UIDs are sent, so the stamp from the last
		/// Update or load is the one passed to the delete procedure.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? success = 0;
			// The argument order here is user UID, then facility UID, which is the reverse of the
			// order these two have in the Update call.
			db.spl_ManualTemplateRows_DELETE(this.nManualTemplateRowUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref success);
			// The byte status comes from the procedure's output argument; .Value throws if the
			// procedure leaves it null.
			return success.Value;
		}
		#endregion

		#region Columns

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// Each setter below follows the same pattern: assigning an equal value does nothing, and a
		/// real change raises SendPropertyChanging before the field is written and
		/// SendPropertyChanged with the property's name afterwards. That name string has to match
		/// the property name exactly.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nManualTemplateRowUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nManualTemplateRowUID
		{
			get
			{
				return this._nManualTemplateRowUID;
			}
			set
			{
				if ((this._nManualTemplateRowUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateRowUID = value;
					this.SendPropertyChanged("nManualTemplateRowUID");
				}
			}
		}

		/// <summary>
		/// Required on a non-nullable decimal can never fail, because the value can't be null. A
		/// UID of 0 passes validation the same way.
		/// </summary>
		[ForeignKey("ManualTemplate", "ManualTemplates", "nManualTemplateUID")]
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nManualTemplateUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nManualTemplateUID
		{
			get
			{
				return this._nManualTemplateUID;
			}
			set
			{
				if ((this._nManualTemplateUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateUID = value;
					this.SendPropertyChanged("nManualTemplateUID");
				}
			}
		}
		
		/// <summary>
		/// Both unit UIDs point at Units.nUnitUID. The NominalUnit and RefUnit associations further
		/// down tell the two apart by ThisKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nNominalUnitUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nNominalUnitUID
		{
			get
			{
				return this._nNominalUnitUID;
			}
			set
			{
				if ((this._nNominalUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nNominalUnitUID = value;
					this.SendPropertyChanged("nNominalUnitUID");
				}
			}
		}
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nRefUnitUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public decimal nRefUnitUID
		{
			get
			{
				return this._nRefUnitUID;
			}
			set
			{
				if ((this._nRefUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nRefUnitUID = value;
					this.SendPropertyChanged("nRefUnitUID");
				}
			}
		}

		/// <summary>
		/// StringLength matches the NVarChar length of each string column: 100 here, and 50, 100,
		/// 100, 20 and 500 for the text columns that follow. Validation therefore rejects text the
		/// column could not store.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDescription", DbType="NVarChar(100)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cDescription
		{
			get
			{
				return this._cDescription;
			}
			set
			{
				if ((this._cDescription != value))
				{
					this.SendPropertyChanging();
					this._cDescription = value;
					this.SendPropertyChanged("cDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLabel", DbType="NVarChar(50)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cLabel
		{
			get
			{
				return this._cLabel;
			}
			set
			{
				if ((this._cLabel != value))
				{
					this.SendPropertyChanging();
					this._cLabel = value;
					this.SendPropertyChanged("cLabel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cNominal", DbType="NVarChar(100)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cRefNominal", DbType="NVarChar(100)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(100)]
		public string cRefNominal
		{
			get
			{
				return this._cRefNominal;
			}
			set
			{
				if ((this._cRefNominal != value))
				{
					this.SendPropertyChanging();
					this._cRefNominal = value;
					this.SendPropertyChanged("cRefNominal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStep", DbType="NVarChar(20)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(20)]
		public string cStep
		{
			get
			{
				return this._cStep;
			}
			set
			{
				if ((this._cStep != value))
				{
					this.SendPropertyChanging();
					this._cStep = value;
					this.SendPropertyChanged("cStep");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cUncertaintyNotes", DbType="NVarChar(500)", CanBeNull=true)]
		[System.ComponentModel.DataAnnotations.StringLength(500)]
		public string cUncertaintyNotes
		{
			get
			{
				return this._cUncertaintyNotes;
			}
			set
			{
				if ((this._cUncertaintyNotes != value))
				{
					this.SendPropertyChanging();
					this._cUncertaintyNotes = value;
					this.SendPropertyChanged("cUncertaintyNotes");
				}
			}
		}
		
		/// <summary>
		/// The float columns map to nullable doubles. In the setter, a null assigned over null
		/// counts as equal under lifted comparison, so it raises no notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nLowerLimit", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nLowerLimit
		{
			get
			{
				return this._nLowerLimit;
			}
			set
			{
				// The lifted != returns true when only one side is null. Changing from a number to
				// null therefore fires the notifications.
				if ((this._nLowerLimit != value))
				{
					this.SendPropertyChanging();
					this._nLowerLimit = value;
					this.SendPropertyChanged("nLowerLimit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nOrdinal", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nOrdinal
		{
			get
			{
				return this._nOrdinal;
			}
			set
			{
				if ((this._nOrdinal != value))
				{
					this.SendPropertyChanging();
					this._nOrdinal = value;
					this.SendPropertyChanged("nOrdinal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nResolution", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nResolution
		{
			get
			{
				return this._nResolution;
			}
			set
			{
				if ((this._nResolution != value))
				{
					this.SendPropertyChanging();
					this._nResolution = value;
					this.SendPropertyChanged("nResolution");
				}
			}
		}
		
		/// <summary>
		/// nRowType is a required int column. Any integer value, including 0, passes the Required
		/// check.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nRowType", DbType="Int NOT NULL", CanBeNull=false)]
		public int nRowType
		{
			get
			{
				return this._nRowType;
			}
			set
			{
				if ((this._nRowType != value))
				{
					this.SendPropertyChanging();
					this._nRowType = value;
					this.SendPropertyChanged("nRowType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTur", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nTur
		{
			get
			{
				return this._nTur;
			}
			set
			{
				if ((this._nTur != value))
				{
					this.SendPropertyChanging();
					this._nTur = value;
					this.SendPropertyChanged("nTur");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUncertainty", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nUncertainty
		{
			get
			{
				return this._nUncertainty;
			}
			set
			{
				if ((this._nUncertainty != value))
				{
					this.SendPropertyChanging();
					this._nUncertainty = value;
					this.SendPropertyChanged("nUncertainty");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpperLimit", DbType="Float", CanBeNull=true)]
		public System.Nullable<double> nUpperLimit
		{
			get
			{
				return this._nUpperLimit;
			}
			set
			{
				if ((this._nUpperLimit != value))
				{
					this.SendPropertyChanging();
					this._nUpperLimit = value;
					this.SendPropertyChanged("nUpperLimit");
				}
			}
		}

		/// <summary>
		/// The l-prefixed columns are ints stored as NOT NULL, not booleans. GetList tests lActive
		/// for non-zero and lDeleted for exactly 0.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lUUTIsSource", DbType="Int NOT NULL", CanBeNull=false)]
		public int lUUTIsSource
		{
			get
			{
				return this._lUUTIsSource;
			}
			set
			{
				if ((this._lUUTIsSource != value))
				{
					this.SendPropertyChanging();
					this._lUUTIsSource = value;
					this.SendPropertyChanged("lUUTIsSource");
				}
			}
		}

		/// <summary>
		/// lActive, lDeleted, lApproved, lAdded and the stamp columns override members of
		/// MetTrackModel, so the base class can reach them without knowing the concrete row type.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// The add facility and add user UIDs are passed to the insert procedure but not to the
		/// update procedure, so Update does not change them through the procedure.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		/// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed to any of the
		/// three procedures. Their values come only from what the database returns on a read.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// As a non-nullable DateTime, tMobileTime holds DateTime.MinValue on a newly constructed
		/// row until something assigns it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// tSystemUpdateTime is the only nullable time column, and unlike the other stamp columns
		/// it carries no Required attribute.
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
		/// nImportUID is a nullable key, and it is passed as it stands to both the insert and the
		/// update procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		#endregion

		#region Children
		
		/// <summary>
		/// Hidden from serializers and from editor member lists. Rows sent to clients therefore
		/// carry nNominalUnitUID but not the Unit object itself.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_ManualTemplateRow", Storage="_NominalUnit", ThisKey="nNominalUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Unit NominalUnit
		{
			get
			{
				return this._NominalUnit;
			}
			set
			{
				// Assigning a Unit here leaves nNominalUnitUID unchanged and raises no change
				// notification. The persisted key is only the UID property.
				this._NominalUnit = value;
			}
		}
		
		/// <summary>
		/// Same shape as NominalUnit but linked through nRefUnitUID. The distinct association name
		/// lets two links to Units coexist on one row type.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_ManualTemplateRow1", Storage="_RefUnit", ThisKey="nRefUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Unit RefUnit
		{
			get
			{
				return this._RefUnit;
			}
			set
			{
				this._RefUnit = value;
			}
		}
		
		/// <summary>
		/// Links the row to its parent through nManualTemplateUID on both sides. As with the unit
		/// links, setting it leaves nManualTemplateUID untouched.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ManualTemplate_ManualTemplateRow", Storage="_ManualTemplate", ThisKey="nManualTemplateUID", OtherKey="nManualTemplateUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public ManualTemplate ManualTemplate
		{
			get
			{
				return this._ManualTemplate;
			}
			set
			{
				this._ManualTemplate = value;
			}
		}
		#endregion

		#region Unmapped Properties

		/// <summary>
		/// This property has no Column attribute, so LINQ to SQL does not map it. None of the
		/// insert, update or delete procedures receive it either, so its value lasts only as long
		/// as the object. It has no ignore attributes, so it does appear in serialized output.
		/// </summary>
		public string cReading
		{
			get;
			set;
		}
		#endregion
	}
}
