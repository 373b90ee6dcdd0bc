/*
 * EstimateItem maps one row of dbo.EstimateItems for LINQ to SQL. It reads and writes that row
 * through stored procedures on NorbetraWebDataContext, except for the predicate query, which LINQ
 * to SQL runs against the table itself. Each public static method opens and disposes its own
 * context and passes it to an internal overload, so several calls can share one context by using
 * the internal overloads directly. Insert and Update first stamp the audit fields through the
 * inherited UpdateControlFields. Insert then writes the key produced by the insert procedure back
 * into the object. Column setters raise change notifications only when the value really changes.
 */
namespace bravator.Models
{
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.Web.Script.Serialization;
	using Newtonsoft.Json;

	/// <summary>
	/// The foreign keys of the EstimateItems table are used by the following association properties: [Estimate], [Part], [Procedure], [TypeProcedureDefault], [Type] and [Contract]
	/// </summary>
	[Table(Name = "dbo.EstimateItems")]
	[global::System.Data.Services.Common.DataServiceKey("nEstimateItemUID")]
	public class EstimateItem : MetTrackModel
	{

		/// <summary>
		/// Backing fields for the mapped columns. Because each Column attribute names its field
		/// through Storage, LINQ to SQL fills these fields directly when it materializes rows, so
		/// the setters and their notifications do not run during loading.
		/// </summary>
		private decimal _nEstimateItemUID;

		private decimal _nEstimateUID;

		private decimal? _nTypeUID;

		private decimal? _nTypeProcedureDefaultUID;

		private decimal? _nProcedureUID;

		private decimal? _nContractUID;

		private decimal? _nPartUID;

		private string _cReference;

		private string _cDescription;

		private decimal? _nCost;

		private decimal? _nTotal;

		private decimal? _nQuantity;

		private string _mNotes;

		private int _lEstISOCert;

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
		/// These fields back the association properties further down. No code in this class assigns
		/// them.
		/// </summary>
		private Estimate _Estimate;

		private Part _Part;

		private Procedure _Procedure;

		private TypeProcedureDefault _TypeProcedureDefault;

		private Type _Type;

		private Pricing _Contract;

		static EstimateItem()
		{
			// Runs once, before the type is first used. It registers a provider so that
			// TypeDescriptor lookups on EstimateItem also see attributes supplied by an associated
			// metadata type, and DataAnnotations validation reads attributes through those
			// lookups.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(EstimateItem)), typeof(EstimateItem));
		}
		
		public EstimateItem()
		{
			// The key starts at -1 instead of the default 0 and keeps that value until Insert
			// stores the key returned by the insert procedure.
			this.nEstimateItemUID = -1;
		}

		/// <summary>
		/// This is the bare table name. It has no dbo. schema prefix, unlike the Table attribute on
		/// the class.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "EstimateItems";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nEstimateItemUID";
			}
		}

		/// <summary>
		/// Exposes the row key to MetTrackModel code through the base type's decimal PrimaryKey, so
		/// that code needs no knowledge of the nEstimateItemUID name.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey
		{
			get
			{
				return this.nEstimateItemUID;
			}
		}

		/// <summary>
		/// Asks the database for the next key value, using a short-lived context.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string result = "";
			// The counter name comes from the class name plus "s". For this class that gives
			// "EstimateItems", so renaming the class changes which counter the procedure is asked
			// for. The procedure writes its answer into result through the ref argument.
			db.spl_NextUID(typeof(EstimateItem).Name + "s", "", false, ref result);
			// The returned text is parsed with the current culture. If it is not a number,
			// decimal.Parse throws a FormatException.
			return decimal.Parse(result);
		}

		/// <summary>
		/// Returns null when no row has this key, because the internal overload ends with
		/// FirstOrDefault.
		/// </summary>
		public static EstimateItem Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static EstimateItem Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Only the first row the procedure returns is kept, and any further rows are ignored.
			return db.spl_EstimateItems_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The list is already materialized before the using block disposes the context. The result
		/// can therefore still be enumerated afterwards, but any further LINQ on it runs in memory,
		/// not in SQL.
		/// </summary>
		public static IQueryable<EstimateItem> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<EstimateItem> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag reaches the procedure as 1 or 0. ToList runs the query now, and AsQueryable
			// only wraps the in-memory list.
			return db.spl_EstimateItems_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// The predicate is an expression tree rather than a delegate. LINQ to SQL translates it to
		/// SQL, so it may only use members and methods that LINQ to SQL can translate.
		/// </summary>
		public static IEnumerable<EstimateItem> GetList(Expression<Func<EstimateItem, bool>> predicate, bool includeInactive = false)
		{
			using(NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<EstimateItem> GetList(Expression<Func<EstimateItem, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				// With includeInactive set, every row matching the predicate is returned,
				// including rows with lDeleted or lActive set to any value.
				return db.EstimateItems.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// Otherwise a row is kept only if lDeleted is exactly 0 and lActive is anything
				// but 0. For example, lActive 2 with lDeleted 0 is kept, while lActive 1 with
				// lDeleted 1 is dropped. ToList runs the query before the context is disposed.
				return db.EstimateItems.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
			}
		}

		/// <summary>
		/// Adds the row through the insert procedure and returns the new key. The key is not sent
		/// to the procedure; the procedure produces it.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// The add stamp has to be applied before the call so that the nAddFacilityUID and
			// nAddUserUID values passed below are current.
			this.UpdateControlFields(db, StampType.AddStamp);
			decimal? result = 0;
			// The time columns, nEstimateItemUID and the update audit fields are not passed here.
			// Only the add facility and add user go to the procedure.
			db.spl_EstimateItems_INSERT(nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// Reading result.Value throws InvalidOperationException if the procedure leaves result
			// null. Assigning the key through the property raises change notifications.
			nEstimateItemUID = result.Value;
			return result.Value;
		}

		/// <summary>
		/// Writes every editable column through the update procedure. It returns true whenever the
		/// call completes, so failures appear only as exceptions.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			// The update stamp comes first so the nUpdateFacilityUID and nUpdateUserUID values
			// sent with the row reflect this save.
			this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_EstimateItems_UPDATE(nEstimateItemUID, nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		/// <summary>
		/// Removes the row through the delete procedure and returns the status byte that the
		/// procedure writes back. No stamp is applied first, so the update user and facility are
		/// sent exactly as the object holds them.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? result = 0;
			db.spl_EstimateItems_DELETE(nEstimateItemUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			// Reading result.Value throws InvalidOperationException if the procedure leaves result
			// null.
			return result.Value;
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Column(Storage="_nEstimateItemUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nEstimateItemUID
		{
			get
			{
				return this._nEstimateItemUID;
			}
			set
			{
				// Each setter follows this pattern: it compares, calls SendPropertyChanging before
				// the assignment, then calls SendPropertyChanged with the property name. Assigning
				// the current value does nothing. For nullable columns the lifted != treats null
				// and null as equal, and null and a number as different.
				if ((this._nEstimateItemUID != value))
				{
					this.SendPropertyChanging();
					this._nEstimateItemUID = value;
					this.SendPropertyChanged("nEstimateItemUID");
				}
			}
		}
		
		/// <summary>
		/// This is the only required foreign key, so every item belongs to exactly one estimate.
		/// </summary>
		[Column(Storage="_nEstimateUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::bravator.Helpers.ForeignKey("Estimate", "Estimates", "nEstimateUID")]
		[Required]
		public decimal nEstimateUID
		{
			get
			{
				return this._nEstimateUID;
			}
			set
			{
				if ((this._nEstimateUID != value))
				{
					this.SendPropertyChanging();
					this._nEstimateUID = value;
					this.SendPropertyChanged("nEstimateUID");
				}
			}
		}
		
		/// <summary>
		/// The nullable foreign keys may stay null, and each has a matching association property
		/// below.
		/// </summary>
		[Column(Storage="_nTypeUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[global::bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
		public decimal? nTypeUID
		{
			get
			{
				return this._nTypeUID;
			}
			set
			{
				if ((this._nTypeUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeUID = value;
					this.SendPropertyChanged("nTypeUID");
				}
			}
		}
		
		[Column(Storage="_nTypeProcedureDefaultUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[global::bravator.Helpers.ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
		public decimal? nTypeProcedureDefaultUID
		{
			get
			{
				return this._nTypeProcedureDefaultUID;
			}
			set
			{
				if ((this._nTypeProcedureDefaultUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeProcedureDefaultUID = value;
					this.SendPropertyChanged("nTypeProcedureDefaultUID");
				}
			}
		}
		
		[Column(Storage="_nProcedureUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[global::bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
		public decimal? nProcedureUID
		{
			get
			{
				return this._nProcedureUID;
			}
			set
			{
				if ((this._nProcedureUID != value))
				{
					this.SendPropertyChanging();
					this._nProcedureUID = value;
					this.SendPropertyChanged("nProcedureUID");
				}
			}
		}
		
		/// <summary>
		/// Unlike the other keys, this column points at the Pricing table's nPricingUID rather than
		/// at a column with its own name.
		/// </summary>
		[Column(Storage="_nContractUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[global::bravator.Helpers.ForeignKey("Pricing", "Pricing", "nPricingUID")]
		public decimal? nContractUID
		{
			get
			{
				return this._nContractUID;
			}
			set
			{
				if ((this._nContractUID != value))
				{
					this.SendPropertyChanging();
					this._nContractUID = value;
					this.SendPropertyChanged("nContractUID");
				}
			}
		}
		
		[Column(Storage="_nPartUID", DbType="Decimal(18,0)", CanBeNull=true)]
		[global::bravator.Helpers.ForeignKey("Part", "Parts", "nPartUID")]
		public decimal? nPartUID
		{
			get
			{
				return this._nPartUID;
			}
			set
			{
				if ((this._nPartUID != value))
				{
					this.SendPropertyChanging();
					this._nPartUID = value;
					this.SendPropertyChanged("nPartUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength mirrors the column size so that DataAnnotations validation catches text too
		/// long for NVarChar(50) before it reaches the database.
		/// </summary>
		[Column(Storage="_cReference", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cReference
		{
			get
			{
				return this._cReference;
			}
			set
			{
				if ((this._cReference != value))
				{
					this.SendPropertyChanging();
					this._cReference = value;
					this.SendPropertyChanged("cReference");
				}
			}
		}
		
		[Column(Storage="_cDescription", DbType="NVarChar(100)", CanBeNull=true)]
		[StringLength(100)]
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
		
		/// <summary>
		/// The cost, total and quantity columns are stored exactly as set. No code here derives
		/// nTotal from nCost and nQuantity.
		/// </summary>
		[Column(Storage="_nCost", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					this.SendPropertyChanging();
					this._nCost = value;
					this.SendPropertyChanged("nCost");
				}
			}
		}
		
		[Column(Storage="_nTotal", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nTotal
		{
			get
			{
				return this._nTotal;
			}
			set
			{
				if ((this._nTotal != value))
				{
					this.SendPropertyChanging();
					this._nTotal = value;
					this.SendPropertyChanged("nTotal");
				}
			}
		}
		
		[Column(Storage="_nQuantity", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nQuantity
		{
			get
			{
				return this._nQuantity;
			}
			set
			{
				if ((this._nQuantity != value))
				{
					this.SendPropertyChanging();
					this._nQuantity = value;
					this.SendPropertyChanged("nQuantity");
				}
			}
		}
		
		[Column(Storage="_mNotes", DbType="NVarChar(1000)", CanBeNull=true)]
		[StringLength(1000)]
		public string mNotes
		{
			get
			{
				return this._mNotes;
			}
			set
			{
				if ((this._mNotes != value))
				{
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}
		
		/// <summary>
		/// These int columns are NOT NULL, so an unset value is saved as 0.
		/// </summary>
		[Column(Storage="_lEstISOCert", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lEstISOCert
		{
			get
			{
				return this._lEstISOCert;
			}
			set
			{
				if ((this._lEstISOCert != value))
				{
					this.SendPropertyChanging();
					this._lEstISOCert = value;
					this.SendPropertyChanged("lEstISOCert");
				}
			}
		}
		
		/// <summary>
		/// The following flag and audit columns override members declared on MetTrackModel, which
		/// lets shared base code such as UpdateControlFields reach them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// Among the audit columns, only the add and update facility and user IDs are passed to the
		/// procedures. The time columns are not.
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
		
		/// <summary>
		/// tMobileTime is mapped and required but is not passed to the insert or update procedure.
		/// </summary>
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
		/// This is the only nullable time column.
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
		/// nImportUID is passed on both insert and update, so a null here is sent to the procedure
		/// as a null.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		/// LINQ to SQL joins this association on nEstimateUID. The JsonIgnore and ScriptIgnore
		/// attributes keep the related object out of output from Json.NET and JavaScriptSerializer.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="Estimate_EstimateItem", Storage="_Estimate", ThisKey="nEstimateUID", OtherKey="nEstimateUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public Estimate Estimate
		{
			get
			{
				return this._Estimate;
			}
			// Each association setter only stores the object. It does not change the matching
			// foreign-key column or raise notifications, so saving still uses the key property.
			set
			{
				this._Estimate = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="Part_EstimateItem", Storage="_Part", ThisKey="nPartUID", OtherKey="nPartUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public Part Part
		{
			get
			{
				return this._Part;
			}
			set
			{
				this._Part = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="Procedure_EstimateItem", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public Procedure Procedure
		{
			get
			{
				return this._Procedure;
			}
			set
			{
				this._Procedure = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="TypeProcedureDefault_EstimateItem", Storage="_TypeProcedureDefault", ThisKey="nTypeProcedureDefaultUID", OtherKey="nTypeProcedureDefaultUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public TypeProcedureDefault TypeProcedureDefault
		{
			get
			{
				return this._TypeProcedureDefault;
			}
			set
			{
				this._TypeProcedureDefault = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.Association(Name="Type_EstimateItem", Storage="_Type", ThisKey="nTypeUID", OtherKey="nTypeUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public Type Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}
		
		/// <summary>
		/// The property is named Contract but joins nContractUID to Pricing.nPricingUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.Association(Name="Pricing_EstimateItem", Storage="_Contract", ThisKey="nContractUID", OtherKey="nPricingUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		public Pricing Contract
		{
			get
			{
				return this._Contract;
			}
			set
			{
				this._Contract = value;
			}
		}

		/// <summary>
		/// Is this part under contract? 1 when a contract is set, otherwise 0.
		/// </summary>
		public int lUnderContract
		{
			// This value is computed and not mapped, and it is serialized because it carries no
			// ignore attributes. For example, nContractUID 42 gives 1, and null gives 0.
			get
			{
				return nContractUID != null ? 1 : 0 ;
			}
		}
	}
}
