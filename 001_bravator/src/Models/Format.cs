/*
 * Maps the dbo.Formats table to an object and moves rows between it and the database. Each public
 * static method opens its own NorbetraWebDataContext, hands it to an internal overload and
 * disposes it afterwards, so results are materialized with ToList before returning. Callers that
 * already hold a context can use the internal overloads directly. Reads go through dedicated
 * RETRIEVE and LIST routines or through a LINQ query on the Formats table. Insert and Update first
 * stamp control fields through UpdateControlFields and then pass the property values to the data
 * context; Delete sends the key with the update user and facility.
 */
namespace bravator.Models {
	using  System;
	using  System.Collections.Generic;
	using  System.Linq;
	using  System.Linq.Expressions;
	using  System.Data.Linq.Mapping;
	using  System.ComponentModel;
	using  System.ComponentModel.DataAnnotations;
	using  System.Data.Services.Common;
	using  Newtonsoft.Json;
	using  System.Web.Script.Serialization;
	
	/// <summary>
	/// DataServiceKeyAttribute names the same column that PrimaryKeyName and PrimaryKey report, so
	/// data-service code and base-class code agree on the key.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Formats")]
	[DataServiceKeyAttribute("nFormatUID")]
	public class Format : MetTrackModel
	{
		/// <summary>
		/// Backing fields for the mapped columns; each column attribute names one of them as
		/// Storage, so LINQ to SQL fills them directly when it materializes rows instead of going
		/// through the setters.
		/// </summary>
		private decimal _nFormatUID;
		
		private string _cFormatUI;
		
		private int _nScale;
		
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
		/// Runs once per type and registers a descriptor provider, so TypeDescriptor-based readers
		/// such as data-annotation validation also see attributes supplied through a
		/// MetadataTypeAttribute.
		/// </summary>
		static Format()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Format)), typeof(Format));
		}

		public Format()
		{
			// Starts the key at -1 rather than 0; Insert overwrites it with the key the database
			// returns.
			nFormatUID = -1;
		}
				

		#region IMetTrackModel Members

		/// <summary>
		/// The three members below describe the row to the base class and are kept out of both
		/// JSON.NET and JavaScriptSerializer output.
		/// </summary>
		[JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get { return "Formats"; }
		}

		[ScriptIgnore]
		[JsonIgnore]
		public override string PrimaryKeyName
		{
			get { return "nFormatUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey
		{
			get { return nFormatUID; }
		}

		#endregion

		/// <summary>
		/// Opens a short-lived context just for this call; use the internal overload to stay inside
		/// a caller's context.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (var db = new NorbetraWebDataContext())
				return GetNewUID(db);
		}

		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string nextUID = "";
			// The next key comes back as text through the ref parameter; decimal.Parse throws
			// FormatException if that text is not numeric.
			db.spl_NextUID("Formats", "", false, ref nextUID);
			return decimal.Parse(nextUID);
		}

		public static Format Retrieve(decimal id)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// FirstOrDefault gives null when no row matches the id, so callers must check for null.
		/// </summary>
		internal static Format Retrieve(decimal id, NorbetraWebDataContext db)
		{
			return db.spl_Formats_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<Format> GetList(bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<Format> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The includeInactive choice is passed as an int: 1 for true, 0 for false.
			var result = db.spl_Formats_LIST(includeInactive ? 1 : 0);

			// ToList runs the call while the context is still open; AsQueryable then wraps the
			// in-memory list, so any further query operators run in memory, not in SQL.
			return result.ToList().AsQueryable();
		}

		public static IEnumerable<Format> GetList(Expression<Func<Format, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// The predicate is translated to SQL together with the rest of the query, so it may only
		/// use members and calls that LINQ to SQL can translate; otherwise ToList throws.
		/// </summary>
		internal static IEnumerable<Format> GetList(Expression<Func<Format, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				var query = db.Formats.Where(predicate);
				return query.Select(ob => ob).ToList();
			}
			// Without includeInactive, a row is kept only if lDeleted is 0 and lActive is nonzero.
			// For example, lActive 1 with lDeleted 0 is kept, while lActive 0 or lDeleted 1 is
			// dropped.
			var result = db.Formats.Where(predicate).Where(w => (w.lDeleted == 0 && w.lActive != 0));
			return result.Select(ob => ob).ToList();

		}
		
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Stamping must come first, because the add facility and add user values read on the
			// next lines are the ones sent to the database.
			UpdateControlFields(db, StampType.AddStamp);
			decimal? resultUID = 0;
			db.spl_Formats_INSERT(cFormatUI, nScale, lActive,lDeleted, lApproved,lAdded, nAddFacilityUID,nAddUserUID, nImportUID, ref resultUID);
			// The new key is written back so that later Update or Delete calls on this object
			// target the inserted row; the cast throws InvalidOperationException if the routine
			// leaves resultUID null.
			nFormatUID = (decimal)resultUID;
			return (decimal)resultUID;
		}
		
		internal override bool Update(NorbetraWebDataContext db)
		{
			// Only the update facility and update user are passed here, not the add values.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_Formats_UPDATE(nFormatUID, cFormatUI, nScale, lActive,lDeleted, lApproved,lAdded, nUpdateFacilityUID,nUpdateUserUID, nImportUID);
			// Always returns true; a failure shows up only as an exception from the data-context
			// call.
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? result = 0;
			db.spl_Formats_DELETE(nFormatUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			// The routine reports a byte result through the ref parameter; result.Value throws if
			// that result comes back null.
			return result.Value;
		} 
		
		/// <summary>
		/// UpdateCheck.Never leaves the key out of optimistic-concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFormatUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nFormatUID
		{
			get
			{
				return this._nFormatUID;
			}
			set
			{
				// Notifications fire only on a real change. SendPropertyChanging runs before the
				// assignment so change tracking can capture the old value, and every column
				// property below repeats this pattern.
				if ((this._nFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nFormatUID = value;
					this.SendPropertyChanged("nFormatUID");
				}
			}
		}
		
		/// <summary>
		/// An empty string passes validation but null does not, and a value longer than 50
		/// characters fails StringLength.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFormatUI", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings = true)]
		[StringLength(50)]
		public string cFormatUI
		{
			get
			{
				return this._cFormatUI;
			}
			set
			{
				if ((this._cFormatUI != value))
				{
					this.SendPropertyChanging();
					this._cFormatUI = value;
					this.SendPropertyChanged("cFormatUI");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nScale", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int nScale
		{
			get
			{
				return this._nScale;
			}
			set
			{
				if ((this._nScale != value))
				{
					this.SendPropertyChanging();
					this._nScale = value;
					this.SendPropertyChanged("nScale");
				}
			}
		}
		
		/// <summary>
		/// Overrides a base-class member so shared code can read the flag; the predicate GetList
		/// treats any nonzero value as active.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Comparing nullables with != treats two nulls as equal, so setting null over null raises
		/// no notification.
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
		/// Not an override; Insert and Update pass it through unchanged.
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

		/// <summary>
		/// Has no ignore attributes, so unlike TableName it appears in JSON.NET output; it returns
		/// the cFormatUI text.
		/// </summary>
		public string AuditDisplay 
		{ 
			get { 
				return cFormatUI; 
			} 
		}
	}

}
