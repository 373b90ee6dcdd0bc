/*
 * Maps rows of the dbo.FacilityJobLink table onto a LINQ to SQL entity derived from MetTrackModel.
 * The entity holds keys to two Facility rows and one JobNumber row, plus int flag columns and
 * add/update stamp columns. Reads go through stored procedures or a LINQ query with a caller
 * predicate. Each read has a public overload that opens and disposes its own
 * NorbetraWebDataContext and an internal overload that takes the caller's context, so several
 * calls can share one. Insert and Update first stamp control fields, then pass the values to
 * stored procedures. Delete sends the key and the current update stamps. Each property setter
 * raises change notifications only when the value actually differs, with partial hooks before and
 * after.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;

namespace bravator.Models
{
	[Table(Name = "dbo.FacilityJobLink")]
	[System.Data.Services.Common.DataServiceKey("nFacilityJobLinkUID")]
	public partial class FacilityJobLink : MetTrackModel
	{
		#region private vars
	
		/// <summary>
		/// Backing fields for the mapped columns. Because each Column attribute names its field as
		/// Storage, LINQ to SQL fills these fields directly when it loads a row, so the setter
		/// hooks and notifications do not run during loading.
		/// </summary>
		private decimal _nFacilityJobLinkUID;
		/// <summary>
		/// The only nullable facility key, so a link may exist without this facility, while
		/// nWorkingFacilityUID must always be set.
		/// </summary>
		private decimal? _nFacilityUID;
		private decimal _nJobNumberUID;
		private decimal _nWorkingFacilityUID;
		/// <summary>
		/// The l-prefixed values are int flags rather than bools. GetList treats lDeleted == 0
		/// together with any non-zero lActive as a live row.
		/// </summary>
		private int _lDefault;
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
		#endregion

		/// <summary>
		/// Starts the key at -1, which Insert later replaces with the key the insert procedure
		/// returns. Since the field defaults to 0, this assignment goes through the setter and
		/// raises change notifications during construction.
		/// </summary>
		public FacilityJobLink()
		{
			nFacilityJobLinkUID = -1;
		}
		
		/// <summary>
		/// Runs once per type, before first use, and registers the associated-metadata description
		/// provider. TypeDescriptor-based binding and validation then read data-annotation
		/// attributes through that provider for this type.
		/// </summary>
		static FacilityJobLink()
		{
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityJobLink)), typeof(FacilityJobLink));
		}

		// Private Fields
		private Facility _Facility;
		/// <summary>
		/// Backing fields for the navigation properties at the end of the class. Within this class,
		/// only those properties' setters assign them.
		/// </summary>
		private Facility _WorkingFacility;
		private JobNumber _JobNumber;
		
		#region public methods

/// <summary>
/// Reports the table name to the base type. JsonIgnore and ScriptIgnore keep it out of Json.NET and
/// JavaScriptSerializer output.
/// </summary>
[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]public override string TableName
		{
			get { return "FacilityJobLink"; }
		}

/// <summary>
/// Names the key column to match the IsPrimaryKey column below.
/// </summary>
[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]public override string PrimaryKeyName
		{
			get { return "nFacilityJobLinkUID"; }
		}

/// <summary>
/// Returns -1 for an object built with the constructor until Insert stores the returned key.
/// </summary>
[Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]public override decimal PrimaryKey
		{
			get { return nFacilityJobLinkUID; }
		}
		
		/// <summary>
		/// Opens a context only for this call and disposes it afterwards. Use the internal overload
		/// inside an existing unit of work.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetNewUID(db);
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string newUid = "";
			// The procedure returns the next key as text through the ref argument, which is then
			// parsed. Text that is not a number makes decimal.Parse throw FormatException.
			db.spl_NextUID("FacilityJobLink","",false, ref newUid);
			return decimal.Parse(newUid);
		}
		
		/// <summary>
		/// Disposes its context before returning, so the result is a detached object.
		/// </summary>
		public static FacilityJobLink Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return Retrieve(id, db);
		}

		internal static FacilityJobLink Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault yields null when no row has this id, so callers must check before
			// use.
			return db.spl_FacilityJobLink_RETRIEVE(id)
			.FirstOrDefault();
		}
		
		/// <summary>
		/// Returns an IQueryable even though the context is disposed on return. This works because
		/// the internal overload has already buffered every row.
		/// </summary>
		public static IQueryable<FacilityJobLink> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(includeInactive, db);
		}

		internal static IQueryable<FacilityJobLink> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// includeInactive is sent as 1 or 0. ToList runs the procedure and buffers the rows
			// while the context is still open, and AsQueryable then wraps that list, so any
			// further LINQ runs in memory, not in SQL.
			return db.spl_FacilityJobLink_LIST(includeInactive ? 1 : 0)
			.ToList().AsQueryable();
		}

		/// <summary>
		/// The predicate is an expression tree so LINQ to SQL can translate it to SQL. A predicate
		/// it cannot translate fails when ToList runs.
		/// </summary>
		public static IEnumerable<FacilityJobLink> GetList(Expression<Func<FacilityJobLink, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(predicate, includeInactive, db);
		}

		internal static IEnumerable<FacilityJobLink> GetList(Expression<Func<FacilityJobLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive set, only the caller's predicate applies, so deleted and
			// inactive rows are returned too.
			if (includeInactive)
			{
				return db.FacilityJobLink
						.Where(predicate)
						.Select(ob => ob) // start with a query you can finish with ToList()
						.ToList();
			}
			else
			{
				// Adds the live-row filter, which is translated together with the predicate into
				// one SQL query. For example, lActive = 2 with lDeleted = 0 is kept, and lActive =
				// 1 with lDeleted = 1 is dropped.
				return db.FacilityJobLink
						.Where(predicate)
						.Where(w => w.lDeleted == 0 && w.lActive != 0)
						.Select(ob => ob) // start with a query you can finish with ToList()
						.ToList();
			}
		}

		#endregion
		
		#region internal methods
	
		/// <summary>
		/// Stamps control fields before calling the procedure, so the add-facility and add-user
		/// values sent below are the freshly stamped ones.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			decimal? result = 0;
			// The time columns, including tAddTime and tMobileTime, are not among the arguments,
			// so values set on them here do not reach this call.
			db.spl_FacilityJobLink_INSERT(nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// result.Value throws InvalidOperationException if the procedure leaves the key null.
			// On success, the new key is stored so PrimaryKey reflects the saved row.
			nFacilityJobLinkUID = result.Value; 
			return result.Value;
		}
		
		/// <summary>
		/// Stamps with UpdateStamp first, so nUpdateFacilityUID and nUpdateUserUID carry the new
		/// stamp into the procedure call.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_FacilityJobLink_UPDATE(nFacilityJobLinkUID, nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns true whenever the procedure call returns without throwing. It does not
			// report how many rows changed.
			return true;
		}
		
		
		/// <summary>
		/// Does not stamp first, so it sends whatever update user and facility the object currently
		/// holds.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? result = 0;
			db.spl_FacilityJobLink_DELETE(nFacilityJobLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			// Passes on the byte the procedure writes back. Value throws if the procedure leaves
			// it null.
			return result.Value;
		}
		
		#endregion
		
		#region public properties
		
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency checks.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityJobLinkUID", DbType="decimal NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nFacilityJobLinkUID
		{
			get
			{
				return this._nFacilityJobLinkUID;
			}
			set
			{
				// Assigning an equal value skips both hooks and both notifications. For example,
				// setting 5 on a key already 5 raises nothing.
				if ((this._nFacilityJobLinkUID != value))
				{
					this.OnnFacilityJobLinkUIDChanging(value);
					this.SendPropertyChanging();
					this._nFacilityJobLinkUID = value;
					this.SendPropertyChanged("nFacilityJobLinkUID");
					this.OnnFacilityJobLinkUIDChanged();
				}
			}
		}

		
		/// <summary>
		/// DbType maps this column as Decimal(18,2), unlike the plain decimal mapping of the other
		/// keys.
		/// </summary>
		[ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Column(Storage="_nFacilityUID", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				// Lifted nullable comparison: null compared with null counts as equal and raises
				// nothing, while null compared with 7 counts as different and raises
				// notifications.
				if ((this._nFacilityUID != value))
				{
					this.OnnFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
					this.OnnFacilityUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nJobNumberUID", DbType="decimal NOT NULL", CanBeNull=false)]
		[ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
		public decimal nJobNumberUID
		{
			get
			{
				return this._nJobNumberUID;
			}
			set
			{
				if ((this._nJobNumberUID != value))
				{
					this.OnnJobNumberUIDChanging(value);
					this.SendPropertyChanging();
					this._nJobNumberUID = value;
					this.SendPropertyChanged("nJobNumberUID");
					this.OnnJobNumberUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// A second key into the Facility table. Unlike nFacilityUID, it is required and
		/// non-nullable.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nWorkingFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
		[ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public decimal nWorkingFacilityUID
		{
			get
			{
				return this._nWorkingFacilityUID;
			}
			set
			{
				if ((this._nWorkingFacilityUID != value))
				{
					this.OnnWorkingFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nWorkingFacilityUID = value;
					this.SendPropertyChanged("nWorkingFacilityUID");
					this.OnnWorkingFacilityUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Sent unchanged to both the insert and update procedures.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDefault", DbType="Int NOT NULL", CanBeNull=false)]
		public int lDefault
		{
			get
			{
				return this._lDefault;
			}
			set
			{
				if ((this._lDefault != value))
				{
					this.OnlDefaultChanging(value);
					this.SendPropertyChanging();
					this._lDefault = value;
					this.SendPropertyChanged("lDefault");
					this.OnlDefaultChanged();
				}
			}
		}
		
		/// <summary>
		/// Overrides the base member. GetList requires it to be non-zero for rows returned without
		/// includeInactive.
		/// </summary>
		[Required]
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
					this.OnlActiveChanging(value);
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
					this.OnlActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// GetList requires 0 here unless includeInactive is set.
		/// </summary>
		[Required]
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
					this.OnlDeletedChanging(value);
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
					this.OnlDeletedChanged();
				}
			}
		}
		
		/// <summary>
		/// Sent to both the insert and update procedures.
		/// </summary>
		[Required]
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
					this.OnlApprovedChanging(value);
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
					this.OnlApprovedChanged();
				}
			}
		}
		
		[Required]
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
					this.OnlAddedChanging(value);
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
					this.OnlAddedChanged();
				}
			}
		}
		
		/// <summary>
		/// Sent only by Insert. Update does not pass the add stamps.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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
					this.OnnAddFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
					this.OnnAddFacilityUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Paired with nAddFacilityUID as the insert procedure's add stamp.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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
					this.OnnAddUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
					this.OnnAddUserUIDChanged();
				}
			}
		}
		
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.OntAddTimeChanging(value);
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
					this.OntAddTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Sent by both Update and Delete, so it must hold a meaningful value before Delete is
		/// called.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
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
					this.OnnUpdateFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
					this.OnnUpdateFacilityUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Also sent by Delete without being re-stamped.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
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
					this.OnnUpdateUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
					this.OnnUpdateUserUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Not passed to any procedure in this class.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.OntUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
					this.OntUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Not passed to any procedure in this class.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.OntMobileTimeChanging(value);
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
					this.OntMobileTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The only nullable time column, and not sent by Insert or Update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
					this.OntSystemUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
					this.OntSystemUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// DbType maps this as Decimal(18,0). It is sent on both insert and update.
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
					this.OnnImportUIDChanging(value);
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
					this.OnnImportUIDChanged();
				}
			}
		}
		
		#endregion
		
		#region Associations
		
		/// <summary>
		/// Joins through nFacilityUID. The setter only stores the object: it neither changes
		/// nFacilityUID nor raises notifications. The serializer-ignore attributes mean JSON output
		/// carries only the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_FacilityJobLink", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true), EditorBrowsable(EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{
				this._Facility = value;
			}
		}
		
		/// <summary>
		/// The distinct association Name lets this second link to Facility, joined through
		/// nWorkingFacilityUID, coexist with the one above.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_FacilityJobLink1", Storage="_WorkingFacility", ThisKey="nWorkingFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true), EditorBrowsable(EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Facility WorkingFacility
		{
			get
			{
				return this._WorkingFacility;
			}
			set
			{
				this._WorkingFacility = value;
			}
		}
		
		/// <summary>
		/// Joins through nJobNumberUID. As with the other two, setting it leaves the key column
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobNumber_FacilityJobLink", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true), EditorBrowsable(EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public JobNumber JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{
				this._JobNumber = value;
			}
		}
		
		#endregion
		
		#region partial methods
	
		/// <summary>
		/// If no other part of the class implements these hooks, C# drops the calls. Because an
		/// implementation must return void, a Changing hook can observe or throw on the incoming
		/// value but cannot replace it.
		/// </summary>
		partial void OnnFacilityJobLinkUIDChanging(decimal value);
		partial void OnnFacilityJobLinkUIDChanged();
		partial void OnnFacilityUIDChanging(decimal? value);
		partial void OnnFacilityUIDChanged();
		partial void OnnJobNumberUIDChanging(decimal value);
		partial void OnnJobNumberUIDChanged();
		partial void OnnWorkingFacilityUIDChanging(decimal value);
		partial void OnnWorkingFacilityUIDChanged();
		partial void OnlDefaultChanging(int value);
		partial void OnlDefaultChanged();
		partial void OnlActiveChanging(int value);
		partial void OnlActiveChanged();
		partial void OnlDeletedChanging(int value);
		partial void OnlDeletedChanged();
		partial void OnlApprovedChanging(int value);
		partial void OnlApprovedChanged();
		partial void OnlAddedChanging(int value);
		partial void OnlAddedChanged();
		partial void OnnAddFacilityUIDChanging(decimal value);
		partial void OnnAddFacilityUIDChanged();
		partial void OnnAddUserUIDChanging(decimal value);
		partial void OnnAddUserUIDChanged();
		partial void OntAddTimeChanging(DateTime value);
		partial void OntAddTimeChanged();
		partial void OnnUpdateFacilityUIDChanging(decimal value);
		partial void OnnUpdateFacilityUIDChanged();
		partial void OnnUpdateUserUIDChanging(decimal value);
		partial void OnnUpdateUserUIDChanged();
		partial void OntUpdateTimeChanging(DateTime value);
		partial void OntUpdateTimeChanged();
		partial void OntMobileTimeChanging(DateTime value);
		partial void OntMobileTimeChanged();
		partial void OntSystemUpdateTimeChanging(DateTime? value);
		partial void OntSystemUpdateTimeChanged();
		partial void OnnImportUIDChanging(decimal? value);
		partial void OnnImportUIDChanged();
		#endregion
	}
}
