/*
 * Maps one row of dbo.ProcedurePartDefaults, which ties an optional procedure to an optional part
 * with a quantity, onto a LINQ to SQL entity. Each public static helper opens its own
 * NorbetraWebDataContext and passes it to an internal overload, so callers that already hold a
 * context can run several steps against it. Insert, Update and Delete call the control-field
 * stamping step first and then a stored procedure, so the add or update user and facility values
 * on the object are what gets sent. Every mapped property setter raises changing and changed
 * notifications only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using bravator.Helpers;
namespace bravator.Models
{
	/// <summary>
	/// The DataServiceKey attribute names the same key column that PrimaryKeyName returns.
	/// </summary>
	[Table(Name="dbo.ProcedurePartDefaults")]
	[System.Data.Services.Common.DataServiceKey("nProcedurePartDefaultUID")]
	public class ProcedurePartDefault : MetTrackModel
	{

		/// <summary>
		/// The constructor sets this to -1, and Insert replaces it with the identifier the insert
		/// procedure hands back.
		/// </summary>
		private decimal _nProcedurePartDefaultUID;

		private decimal? _nProcedureUID;

		private decimal? _nPartUID;

		private decimal? _nQuantity;

		/// <summary>
		/// These flags are stored as ints, and the filtered GetList treats lActive != 0 as active
		/// and lDeleted == 0 as not deleted.
		/// </summary>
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

			
		/// <summary>
		/// Backing storage for the association properties at the end of the class; nothing in this
		/// class loads or fills it.
		/// </summary>
		private Part _Part;
			
		private Procedure _Procedure;
			/// <summary>
			/// Registers the associated-metadata description provider once per type, before the
			/// first use of the class, so TypeDescriptor also reports attributes declared on a
			/// metadata class tied to this type.
			/// </summary>
			static ProcedurePartDefault()
    {
				TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedurePartDefault)), typeof(ProcedurePartDefault));

    }
    /// <summary>
    /// The key is assigned through the property, so a new instance raises change notifications for
    /// -1.
    /// </summary>
    public ProcedurePartDefault()
    {
				nProcedurePartDefaultUID = -1;

    }
		/// <summary>
		/// ScriptIgnore and JsonIgnore keep these base-class lookup values out of serialized
		/// output.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override string TableName { get { return "ProcedurePartDefaults"; } }
		[ScriptIgnore, JsonIgnore]
		public override string PrimaryKeyName { get { return "nProcedurePartDefaultUID"; } }
		[ScriptIgnore, JsonIgnore]
		public override decimal PrimaryKey { get { return nProcedurePartDefaultUID; } }
public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext DatabaseContext = new NorbetraWebDataContext())
			{
				return GetNewUID(DatabaseContext);
			}
		}

		/// <summary>
		/// The stored procedure returns the next identifier for this table through the ref string.
		/// decimal.Parse reads it with the current culture and throws if the text is not a number.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string Parm1 = "";
			db.spl_NextUID("ProcedurePartDefaults", "", false, ref Parm1);
			return decimal.Parse(Parm1);
		}
/// <summary>
/// Returns null when the procedure yields no row.
/// </summary>
public static ProcedurePartDefault Retrieve(decimal id)
		{
			using (NorbetraWebDataContext DatabaseContext = new NorbetraWebDataContext())
			{
				return Retrieve(id,DatabaseContext);
			}
		}

		internal static ProcedurePartDefault Retrieve(decimal id, NorbetraWebDataContext db)
		{
			return db.spl_ProcedurePartDefaults_RETRIEVE(id).FirstOrDefault();
		}
/// <summary>
/// The list is built inside the using block, so it is complete before the context is disposed.
/// </summary>
public static IQueryable<ProcedurePartDefault> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext DatabaseContext = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, DatabaseContext);
			}
		}

		internal static IQueryable<ProcedurePartDefault> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// ToList runs the procedure right away. AsQueryable only wraps the in-memory list, so
			// any further query operators run in memory, not in SQL.
			return db.spl_ProcedurePartDefaults_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}
public static IEnumerable<ProcedurePartDefault> GetList(Expression<Func<ProcedurePartDefault, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext DatabaseContext = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, DatabaseContext);
			}
		}

		/// <summary>
		/// ToList runs the query while the context is still open, because the public overload
		/// disposes the context as soon as this returns.
		/// </summary>
		internal static IEnumerable<ProcedurePartDefault> GetList(Expression<Func<ProcedurePartDefault, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive true, every row that matches the predicate comes back,
			// including deleted and inactive ones.
			if (includeInactive)
				return db.ProcedurePartDefaults
					.Where<ProcedurePartDefault>(predicate).Select(ob => ob).ToList();
			// Otherwise a second filter is added to the SQL query. For example, a row with lActive
			// = 1 and lDeleted = 1 is dropped, and so is one with lActive = 0 and lDeleted = 0.
			return db.ProcedurePartDefaults
				.Where<ProcedurePartDefault>(predicate)
				.Where<ProcedurePartDefault>(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();

		}
/// <summary>
/// Returns the new key and also stores it on the object, so a later Update or Delete on this
/// instance targets the inserted row.
/// </summary>
internal override decimal Insert(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new identifier into Parm0. If it comes back null, reading
			// .Value throws InvalidOperationException.
			decimal? Parm0 = 0;

			// Only the add user and add facility are passed; tAddTime and the other time fields
			// are not parameters here.
			db.spl_ProcedurePartDefaults_INSERT(nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID,nAddUserUID, nImportUID, ref Parm0 );
			nProcedurePartDefaultUID = Parm0.Value;			
			return Parm0.Value;
		}
		/// <summary>
		/// The result is true whenever the call returns; failures show up only as exceptions from
		/// the procedure call.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_ProcedurePartDefaults_UPDATE(nProcedurePartDefaultUID, nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID,nUpdateUserUID,  nImportUID );
			return true;
		}
		/// <summary>
		/// Passes the update user and facility along with the key, and returns the procedure's
		/// return value unchanged.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? Return_Value = 0;

			db.spl_ProcedurePartDefaults_DELETE(nProcedurePartDefaultUID, nUpdateUserUID, nUpdateFacilityUID, ref Return_Value );
			return Return_Value.Value;
		}
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Column(Storage="_nProcedurePartDefaultUID", DbType="decimal NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public decimal nProcedurePartDefaultUID
		{
			get
			{
				return this._nProcedurePartDefaultUID;
			}
			set
			{
				// SendPropertyChanging runs before the assignment and SendPropertyChanged after
				// it, so listeners see the old value first and then the new one.
				if ((this._nProcedurePartDefaultUID != value))
				{
					this.SendPropertyChanging();
					this._nProcedurePartDefaultUID = value;
					this.SendPropertyChanged("nProcedurePartDefaultUID");
				}
			}
		}

		/// <summary>
		/// The ForeignKey attribute pairs this column with nProcedureUID in Procedures, matching
		/// the Procedure association below.
		/// </summary>
		[ForeignKey("Procedure", "Procedures","nProcedureUID")]
		[Column(Storage="_nProcedureUID", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nProcedureUID
		{
			get
			{
				return this._nProcedureUID;
			}
			set
			{
				// This uses lifted nullable comparison. Setting null over null raises nothing,
				// while null to 5 or 5 to null counts as a change.
				if ((this._nProcedureUID != value))
				{
					this.SendPropertyChanging();
					this._nProcedureUID = value;
					this.SendPropertyChanged("nProcedureUID");
				}
			}
		}

		[ForeignKey("Part", "Parts","nPartUID")]
		[Column(Storage="_nPartUID", DbType="Decimal(18,2)", CanBeNull=true)]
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
		/// Stored as Decimal(18,2), so a quantity such as 1.255 is held in the database with two
		/// decimal places.
		/// </summary>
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

		/// <summary>
		/// Overrides the base-class member so shared base code can read the flag through this
		/// mapped column.
		/// </summary>
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.Required]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// The add and update user and facility values are sent to the insert, update and delete
		/// procedures, so they must be set before those calls.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tAddTime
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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

		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tUpdateTime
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
		/// Mapped as NOT NULL, but none of the stored-procedure calls above pass it.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override DateTime tMobileTime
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
		/// The only nullable timestamp; no procedure call in this class passes it either.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override DateTime? tSystemUpdateTime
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
		/// Decimal(18,0), unlike the two-place key columns, so it holds whole numbers only.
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
		/// Hidden from editors and serializers. The setter only stores the reference: it raises no
		/// notification and does not update nPartUID.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore, JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="Part_ProcedurePartDefault", Storage="_Part", ThisKey="nPartUID", OtherKey="nPartUID", IsForeignKey=true)]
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
			

		/// <summary>
		/// Like Part, assigning this leaves nProcedureUID unchanged; the key property has to be set
		/// separately for the link to be saved.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore, JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name="Procedure_ProcedurePartDefault", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true)]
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
	}	
}
#pragma warning restore 1591
