/*
 * Maps the dbo.AssetLog table for LINQ to SQL and wraps its stored procedures for reading and
 * writing log rows. Each public static method opens its own NorbetraWebDataContext, delegates to
 * an internal overload that takes a context, and disposes the context when that overload returns.
 * Callers that already hold a context can call the internal overloads and share it. Insert and
 * Update first stamp the control fields through UpdateControlFields, then pass the entity's values
 * to the matching procedure. Property setters raise SendPropertyChanging before a real value
 * change and SendPropertyChanged after it, which lets the context track edits.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using bravator.Helpers;

namespace bravator.Models {
	/// <summary>
	/// DataServiceKey names nAssetLogUID as the entity key for WCF Data Services, and Table binds
	/// the class to dbo.AssetLog for LINQ to SQL.
	/// </summary>
	[DataServiceKey("nAssetLogUID")]
	[Table(Name = ("dbo.AssetLog"))]
    public class AssetLog : MetTrackModel
	{
		#region Constructors
		/// <summary>
		/// Runs once per AppDomain, before the first use of the type. It registers the
		/// metadata-type description provider so that TypeDescriptor-based consumers, such as
		/// validation, see attributes declared on any associated metadata class.
		/// </summary>
		static AssetLog()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetLog)), typeof(AssetLog));
		}

		public AssetLog()
		{
			// New instances start with key -1 until Insert overwrites it with the key the insert
			// procedure returns.
			this.nAssetLogUID = -1; 
		}
		#endregion 

		#region Identity Operation Methods
		/// <summary>
		/// This creates a new UID
		/// </summary>
		/// <returns>
		/// Returns Decimal
		/// </returns>
		public static Decimal GetNewUID()
		{	
			// The context is disposed as soon as the nested call returns. Only the parsed decimal
			// leaves this method.
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() )
			       return AssetLog.GetNewUID(db);
		} 

		internal static Decimal GetNewUID(NorbetraWebDataContext db)
		{	
			string sNextUID = "";
			
			// The procedure writes the next identifier into sNextUID through the ref parameter,
			// and the table name selects which sequence is read.
			db.spl_NextUID("AssetLog", "", (bool?)false, ref sNextUID);

			// Decimal.Parse uses the current culture and throws FormatException if the procedure
			// leaves the string unparseable.
			return Decimal.Parse(sNextUID);
		}
		#endregion

		#region Basic Retrieval Methods
		/// <summary>
		/// This function returns 1) AssetLog Object that has
		/// specified nAssetLogUID
		/// <returns>
		/// Returns AssetLog
		/// </returns>
		/// </summary>
		public static AssetLog Retrieve(decimal id)
		{
			// The context is disposed after Retrieve returns. This works because FirstOrDefault
			// has already materialized the entity by then.
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() )
			       return AssetLog.Retrieve(id, db);
		} 

		internal static AssetLog Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault returns null when no row matches id. If the procedure returns several
			// rows, all but the first are ignored.
			return db.spl_AssetLog_RETRIEVE(id).FirstOrDefault();
		}
		
		
		/// <summary>
		/// This function returns a list of 1) AssetLog Objects 
		/// <param name="includeInactive"/>includeInactive, the defult is false</param>
		/// <returns>
		/// Returns IQueryable<AssetLog>
		/// </returns>
		/// </summary>
		public static IQueryable<AssetLog> GetList(bool includeInactive = false)
		{
			// The returned IQueryable wraps an in-memory list, so any further LINQ operators a
			// caller adds run in memory, not as SQL.
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() )
			    return AssetLog.GetList(includeInactive, db);
		} 

		internal static IQueryable<AssetLog> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// includeInactive is converted to 1 or 0 for the procedure. ToList runs the procedure
			// while the context is still open; deferring it would fail once the public overload
			// disposes the context.
			return db.spl_AssetLog_LIST((includeInactive ? 1 : 0)).ToList().AsQueryable<AssetLog>();
		}

		/// <summary>
		/// This function returns a list of 1) AssetLog Objects 
		/// <param name="predicate"/>predicate a linq express</param>
		/// <param name="includeInactive"/>includeInactive, the defult is false</param>
		/// <returns>
		/// Returns IEnumerable<AssetLog>
		/// </returns>
		/// </summary>
		public static IEnumerable<AssetLog> GetList(Expression<Func<AssetLog, bool>> predicate, bool includeInactive = false)
		{
			// The caller's predicate is turned into SQL by LINQ to SQL, so it may only use members
			// and methods that LINQ to SQL can translate.
			using ( NorbetraWebDataContext db = new NorbetraWebDataContext() )
			    return AssetLog.GetList(predicate, includeInactive, db);
		} 

		internal static IEnumerable<AssetLog> GetList(Expression<Func<AssetLog, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// With includeInactive false, only rows with lDeleted 0 and a non-zero lActive pass.
			// For example, lActive 2 with lDeleted 0 is kept, and lActive 1 with lDeleted 1 is
			// dropped. ToList executes the query before the context is disposed.
			if (includeInactive)
				return db.AssetLog.Where(predicate).Select(ob => ob).ToList();
			else
				return db.AssetLog.Where(predicate)
								    .Where(w => w.lDeleted == 0 && w.lActive != 0)
								    .Select(ob => ob)
								    .ToList();
		}
		#endregion
		
		#region Basic Manipulation Methods
		/// <summary>
		/// This functions inserts the object to the database and returns
		/// the object uid
		/// </summary>
		/// <returns>
		/// Returns decimal
		/// </returns>
		internal override decimal Insert(NorbetraWebDataContext db) 
		{
			//2. Set the control fields before saving
			this.UpdateControlFields(db, StampType.AddStamp);

			// UpdateControlFields runs just above, so the add user and facility sent to the
			// procedure are already stamped. nUID starts at 0 and is replaced through the ref
			// output; if the procedure leaves it null, .Value throws InvalidOperationException.
			decimal? nUID = 0;
			
			//4. Call stored procedure or other update logic
			db.spl_AssetLog_INSERT(this.nAssetUID, this.cPhysicalLocation, this.cDisposition, this.cChangedBy, this.cChangeNotes, this.cBarcode, this.cID, 
				this.tNextMaintDate, this.tLogDate, this.lAssetActive, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nUID);
			
			// Writing the generated key back makes PrimaryKey and later Update or Delete calls
			// target the row just inserted.
			this.nAssetLogUID = nUID.Value;

			return nUID.Value;
		}

		/// <summary>
		/// This functions updates the object in the database and returns
		/// true
		/// </summary>
		/// <returns>
		/// Returns bool
		/// </returns>
		internal override bool Update(NorbetraWebDataContext db) 
		{
			//2. Set the control fields before updating
			this.UpdateControlFields(db, StampType.UpdateStamp);

			//4. Call stored procedure or other update logic
			db.spl_AssetLog_UPDATE(this.nAssetLogUID, this.nAssetUID, this.cPhysicalLocation, this.cDisposition, this.cChangedBy, this.cChangeNotes, this.cBarcode, this.cID, 
				this.tNextMaintDate, this.tLogDate, this.lAssetActive, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

			// The result is true whenever the procedure call returns. A failed call surfaces as an
			// exception, not as false.
			return true; 
		}

		/// <summary>
		/// This functions deletes the object in the database and returns
		/// the code returned by the delete procedure
		/// </summary>
		/// <returns>
		/// Returns byte
		/// </returns>
		internal override Byte Delete(NorbetraWebDataContext db) 
		{
			//3. Call stored procecure or other delete logic
			Byte? bReturnValue = 0;
			
			// Delete does not call UpdateControlFields first. It sends whatever update user and
			// facility the object currently holds, and the procedure reports its outcome through
			// bReturnValue.
			db.spl_AssetLog_DELETE(this.nAssetLogUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref bReturnValue);			

			// If the procedure leaves the return code null, .Value throws
			// InvalidOperationException.
			return bReturnValue.Value; 
		}
		#endregion	

		#region Object Property Definitions
		/// <summary>
		/// These backing fields are named in each Column Storage setting. When LINQ to SQL
		/// materializes rows, it writes them directly and bypasses the setters and their change
		/// notifications.
		/// </summary>
		private decimal _nAssetLogUID;
		private decimal _nAssetUID;
		private string _cPhysicalLocation;
		private string _cDisposition;
		private string _cChangedBy;
		private string _cChangeNotes;
		private string _cBarcode;
		private string _cID;
		private Nullable<DateTime> _tNextMaintDate;
		private DateTime _tLogDate;
		private Nullable<int> _lAssetActive;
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
		private Nullable<DateTime> _tSystemUpdateTime;
		private Nullable<decimal> _nImportUID;
		/// <summary>
		/// A plain Asset field, not an EntityRef, holds the associated row. It is filled only by
		/// assignment or by the context's own loading.
		/// </summary>
		private Asset _Asset;

		/// <summary>
		/// TableName, PrimaryKeyName and PrimaryKey are hidden from both Json.NET and
		/// JavaScriptSerializer output.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override string TableName { get { return "AssetLog"; } }

		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName { get { return "nAssetLogUID"; } }

		/// <summary>
		/// Mirrors nAssetLogUID, so it reads -1 on a new instance until Insert runs.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey { get { return this.nAssetLogUID; } }

		/// <summary>
		/// IsDbGenerated false means LINQ to SQL never fetches this key itself; Insert sets it from
		/// the procedure output. UpdateCheck.Never leaves it out of optimistic concurrency checks.
		/// </summary>
		[Required()]
		[Column(Storage = "_nAssetLogUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, IsDbGenerated = false, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public decimal nAssetLogUID
		{
			get { return this._nAssetLogUID; }

			set 
			{
		        // The notifications fire only when the value actually differs, so assigning the
		        // current value does not mark the entity as changed. Every setter below follows
		        // the same pattern.
		        if ((this._nAssetLogUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetLogUID = value;
					this.SendPropertyChanged("nAssetLogUID");
				}
			}
		}
		
		/// <summary>
		/// nAssetUID is the ThisKey of the Asset association further down, so it must hold the key
		/// of an existing Asset row.
		/// </summary>
		[Required()]
		[ForeignKey("Asset", "Assets", "nAssetUID")]
		[Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public decimal nAssetUID
		{
			get { return this._nAssetUID; }

			set 
			{
		        if ((this._nAssetUID != value))
				{
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength 50 matches the NVarChar(50) column, so validation rejects values that are
		/// too long before they reach the database.
		/// </summary>
		[Column(Storage = "_cPhysicalLocation", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cPhysicalLocation
		{
			get { return this._cPhysicalLocation; }

			set 
			{
		        if ((this._cPhysicalLocation != value))
				{
					this.SendPropertyChanging();
					this._cPhysicalLocation = value;
					this.SendPropertyChanged("cPhysicalLocation");
				}
			}
		}
		
		[StringLength(50)]
		[Column(Storage = "_cDisposition", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cDisposition
		{
			get { return this._cDisposition; }

			set 
			{
		        if ((this._cDisposition != value))
				{
					this.SendPropertyChanging();
					this._cDisposition = value;
					this.SendPropertyChanged("cDisposition");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings lets an empty string pass Required, while null still fails, which
		/// matches the NOT NULL column.
		/// </summary>
		[Required(AllowEmptyStrings = true)]
		[Column(Storage = "_cChangedBy", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[StringLength(50)]
		public string cChangedBy
		{
			get { return this._cChangedBy; }

			set 
			{
		        if ((this._cChangedBy != value))
				{
					this.SendPropertyChanging();
					this._cChangedBy = value;
					this.SendPropertyChanged("cChangedBy");
				}
			}
		}
		
		[Column(Storage = "_cChangeNotes", DbType = "NVarChar(200)", CanBeNull = true)]
		[StringLength(200)]
		public string cChangeNotes
		{
			get { return this._cChangeNotes; }

			set 
			{
		        if ((this._cChangeNotes != value))
				{
					this.SendPropertyChanging();
					this._cChangeNotes = value;
					this.SendPropertyChanged("cChangeNotes");
				}
			}
		}
		
		[Column(Storage = "_cBarcode", DbType = "NVarChar(100)", CanBeNull = true)]
		[StringLength(100)]
		public string cBarcode
		{
			get { return this._cBarcode; }

			set 
			{
		        if ((this._cBarcode != value))
				{
					this.SendPropertyChanging();
					this._cBarcode = value;
					this.SendPropertyChanged("cBarcode");
				}
			}
		}
		
		[StringLength(100)]
		[Column(Storage = "_cID", DbType = "NVarChar(100)", CanBeNull = true)]
		public string cID
		{
			get { return this._cID; }

			set 
			{
		        if ((this._cID != value))
				{
					this.SendPropertyChanging();
					this._cID = value;
					this.SendPropertyChanged("cID");
				}
			}
		}
		
		[Column(Storage = "_tNextMaintDate", DbType = "DateTime", CanBeNull = true)]
		public Nullable<DateTime> tNextMaintDate
		{
			get { return this._tNextMaintDate; }

			set 
			{
		        // The lifted != operator treats null versus a date as different and null versus
		        // null as equal. Clearing an already-null value therefore raises no events.
		        if ((this._tNextMaintDate != value))
				{
					this.SendPropertyChanging();
					this._tNextMaintDate = value;
					this.SendPropertyChanged("tNextMaintDate");
				}
			}
		}
		
		[Required()]
		[Column(Storage = "_tLogDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public DateTime tLogDate
		{
			get { return this._tLogDate; }

			set 
			{
		        if ((this._tLogDate != value))
				{
					this.SendPropertyChanging();
					this._tLogDate = value;
					this.SendPropertyChanged("tLogDate");
				}
			}
		}
		
		/// <summary>
		/// lAssetActive is nullable and is passed unchanged to both the insert and update
		/// procedures.
		/// </summary>
		[Column(Storage = "_lAssetActive", DbType = "Int", CanBeNull = true)]
		public Nullable<int> lAssetActive
		{
			get { return this._lAssetActive; }

			set 
			{
		        if ((this._lAssetActive != value))
				{
					this.SendPropertyChanging();
					this._lAssetActive = value;
					this.SendPropertyChanged("lAssetActive");
				}
			}
		}
		
		/// <summary>
		/// GetList's default filter relies on this flag together with lDeleted: a row counts as
		/// active only when lActive is non-zero and lDeleted is 0.
		/// </summary>
		[Required()]
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lActive
		{
			get { return this._lActive; }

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
		
		[Required()]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get { return this._lDeleted; }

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
		
		[Required()]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get { return this._lApproved; }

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
		
		[Required()]
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lAdded
		{
			get { return this._lAdded; }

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
		
		[Required()]
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }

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
		
		[Required()]
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddUserUID
		{
			get { return this._nAddUserUID; }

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
		
		[Required()]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime
		{
			get { return this._tAddTime; }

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
		/// Update sends nUpdateFacilityUID and nUpdateUserUID after UpdateControlFields has run.
		/// Delete sends the same two fields without stamping them first.
		/// </summary>
		[Required()]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }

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
		
		[Required()]
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }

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
		
		[Required()]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }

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
		
		[Required()]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
		{
			get { return this._tMobileTime; }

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
		/// tSystemUpdateTime is nullable and is not passed to any of the procedures called here.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override Nullable<DateTime> tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }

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
		/// nImportUID is passed through to both the insert and update procedures, including when it
		/// is null.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public Nullable<decimal> nImportUID
		{
			get { return this._nImportUID; }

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
		/// The setter only stores the reference. It raises no change events and does not copy the
		/// asset's key into nAssetUID, so the foreign key must be set separately.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name = "Asset_AssetLog", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
		public Asset Asset
		{
			get { return this._Asset; }

			set
			{
				this._Asset = value;
			}
		}
		#endregion
	}
}
