/*
 * Maps the dbo.Accounts table onto an Account entity for LINQ to SQL and routes id allocation,
 * lookup, listing, insert, update and delete through stored procedures on a
 * NorbetraWebDataContext. Each public static method opens its own context, disposes it when done,
 * and hands off to an internal overload that takes a context, so callers holding a context can
 * make several calls on it. Insert and Update first call the inherited UpdateControlFields with an
 * add or update stamp, then pass the properties to the matching procedure. Every column setter
 * calls SendPropertyChanging and SendPropertyChanged only when the new value differs from the
 * stored one.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Services.Common;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Provides default handling of standard fields.
	/// </summary>
	[DataServiceKey("nAccountUID")]
	[Table(Name = @"dbo.Accounts")]
	public class Account : MetTrackModel
	{
		private decimal _nAccountUID;
		private string _cUsername;
		private string _cPassword;
		private string _cAccessLevel;
		private System.Nullable<int> _lLabProblemManager;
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

        public string AuditDisplay
        {
            get
            {
                // A null username gives an empty string, so AuditDisplay never returns null.
                return cUsername ?? string.Empty;
            }
        }

		static Account()
		{
			// Runs once per type, before first use, so that DataAnnotations attributes on an
			// associated metadata class are exposed through TypeDescriptor for Account.
			TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Account)), typeof(Account));
		}
	
		public Account()
		{
			// Starts the key at -1 instead of the decimal default of 0. Insert replaces it with
			// the key that the procedure returns.
			nAccountUID = -1;
		}

		#region Extended Properties

		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get
			{
				return @"Accounts";
			}
		}

		[System.Web.Script.Serialization.ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return @"nAccountUID";
			}
		}

		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override decimal PrimaryKey
		{
			get
			{
				return nAccountUID;
			}
		}

		#endregion

		#region CRUD Methods


		/// <summary>
		/// Opens a context for this one call and disposes it once the id comes back.
		/// </summary>
		public static decimal GetNewUID()
		{
			using (var db = new bravator.Models.NorbetraWebDataContext())
			{
				return GetNewUID(db);
			}
		}

		
		/// <summary>
		/// Returns a new id using the next available uid number
		/// </summary> 
		/// <returns></returns>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string rval = "";
			// The procedure writes the id as text into rval through the ref parameter.
			db.spl_NextUID("Accounts", "", false, ref rval);
			// decimal.Parse throws if the returned text is not a number, so no fallback id is ever
			// produced.
			return decimal.Parse(rval);
		}
		

		public static Account Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}

		/// <summary>
		/// Retrieves a single Account object with the matching ID
		/// </summary> 
		/// <param name="id">Requested ID</param> 
		/// <returns>An Account object</returns>
		internal static Account Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault yields null when no row matches id, so callers must check for null.
			Account rval = db.spl_Accounts_RETRIEVE(
				id).FirstOrDefault();
			return rval;
		}


		public static IQueryable<Account> GetList(bool includeInactive = false)
		{
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // The overload loads the rows with ToList before returning, so the queryable still
                // works after this using block disposes the context.
                return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<Account> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// true is sent as 1 and false as 0. ToList runs the procedure at once, and AsQueryable
			// then wraps the in-memory list.
			return db.spl_Accounts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<Account> GetList(Expression<Func<Account, bool>> predicate, bool includeInactive = false)
		{
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // The overload calls ToList, so results are loaded before the context is disposed.
                // A lazy query here would fail after disposal.
                return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<Account> GetList(Expression<Func<Account, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				// With includeInactive, only the caller's predicate filters the rows. Unlike the
				// parameterless overload, this path queries the table through LINQ and not through
				// a procedure.
				return db.Accounts.Where(predicate).Select(ob => ob).ToList();
			}
			else
			{
				// Keeps rows that are not deleted and have any non-zero lActive. For example,
				// lActive 2 with lDeleted 0 is kept, while lActive 1 with lDeleted 1 is dropped.
				return db.Accounts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
					.Select(ob => ob)
					.ToList();
			}
		}

		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Called before the procedure so that any control fields it sets are among the
			// arguments below.
			UpdateControlFields(db, StampType.AddStamp); 
			// Filled through the ref argument. If the procedure leaves it null, .Value below
			// throws InvalidOperationException.
			decimal? newUID = 0;
			// Of the control fields, only the add facility and add user are sent; none of the time
			// columns is an argument.
			db.spl_Accounts_INSERT(
				this.cUsername ,
				this.cPassword ,
				this.cAccessLevel ,
				this.lLabProblemManager ,
				this.lActive ,
				this.lDeleted ,
				this.lApproved ,
				this.lAdded ,
				this.nAddFacilityUID , 
				this.nAddUserUID,
				this.nImportUID,  
				ref newUID);
			// Writes the generated key back, so a later Update or Delete on this same instance
			// targets the new row.
			this.nAccountUID = newUID.Value;
			return newUID.Value;
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
            UpdateControlFields(db, StampType.UpdateStamp);
            // Sends the update facility and user instead of the add pair, keyed by nAccountUID.
            db.spl_Accounts_UPDATE(
				this.nAccountUID,
				this.cUsername ,
				this.cPassword ,
				this.cAccessLevel ,
				this.lLabProblemManager ,
				this.lActive ,
				this.lDeleted ,
				this.lApproved ,
				this.lAdded ,
				this.nUpdateFacilityUID ,  
				this.nUpdateUserUID ,
				this.nImportUID);
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			// Filled by the procedure through ref, and its value is returned as the delete result.
			byte? rval = 0;
			// Delete does not call UpdateControlFields, so it passes whatever update user and
			// facility the object already holds.
			db.spl_Accounts_DELETE(
				this.nAccountUID, 
				this.nUpdateUserUID ,
				this.nUpdateFacilityUID ,  
				ref rval);
			return rval.Value;
		}

		#endregion

		#region Column Properties

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
		/// </summary>
		[Column(Storage = "_nAccountUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		[System.ComponentModel.DataAnnotations.Required]
		public decimal nAccountUID
		{
			get
			{
				return this._nAccountUID;
			}
			set
			{
				// Same guard in every setter: assigning an equal value raises no change
				// notifications.
				if (this._nAccountUID != value)
				{
					this.SendPropertyChanging();
					this._nAccountUID = value;
					this.SendPropertyChanged("nAccountUID");
				}
			}
		}

		/// <summary>
		/// The 50-character validation limit matches the NVarChar(50) column.
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[Column(Storage = "_cUsername", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cUsername
		{
			get
			{
				return this._cUsername;
			}
			set
			{
				if (this._cUsername != value)
				{
					this.SendPropertyChanging();
					this._cUsername = value;
					this.SendPropertyChanged("cUsername");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.StringLength(50)]
		[Column(Storage = "_cPassword", DbType = "NVarChar(50)", CanBeNull = true)]
		public string cPassword
		{
			get
			{
				return this._cPassword;
			}
			set
			{
				if (this._cPassword != value)
				{
					this.SendPropertyChanging();
					this._cPassword = value;
					this.SendPropertyChanged("cPassword");
				}
			}
		}

		/// <summary>
		/// Validation allows at most 4 characters, matching NVarChar(4).
		/// </summary>
		[System.ComponentModel.DataAnnotations.StringLength(4)]
		[Column(Storage = "_cAccessLevel", DbType = "NVarChar(4)", CanBeNull = true)]
		public string cAccessLevel
		{
			get
			{
				return this._cAccessLevel;
			}
			set
			{
				if (this._cAccessLevel != value)
				{
					this.SendPropertyChanging();
					this._cAccessLevel = value;
					this.SendPropertyChanged("cAccessLevel");
				}
			}
		}

		/// <summary>
		/// Nullable in both the column and the property, and passed as-is to the insert and update
		/// procedures.
		/// </summary>
		[Column(Storage = "_lLabProblemManager", DbType = "Int", CanBeNull = true)]
		public System.Nullable<int> lLabProblemManager
		{
			get
			{
				return this._lLabProblemManager;
			}
			set
			{
				if (this._lLabProblemManager != value)
				{
					this.SendPropertyChanging();
					this._lLabProblemManager = value;
					this.SendPropertyChanged("lLabProblemManager");
				}
			}
		}

		/// <summary>
		/// Overrides a base member, so code written against the base type reads this column.
		/// Listing checks non-zero here, not a specific value.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
		public override int lActive
		{
			get
			{
				return this._lActive;
			}
			set
			{
				if (this._lActive != value)
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

		/// <summary>
		/// Listing without inactive rows requires exactly 0 here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get
			{
				return this._lDeleted;
			}
			set
			{
				if (this._lDeleted != value)
				{
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get
			{
				return this._lApproved;
			}
			set
			{
				if (this._lApproved != value)
				{
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[System.ComponentModel.DataAnnotations.Required]
		public override int lAdded
		{
			get
			{
				return this._lAdded;
			}
			set
			{
				if (this._lAdded != value)
				{
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

		/// <summary>
		/// Sent by Insert only; Update does not pass it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if (this._nAddFacilityUID != value)
				{
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddUserUID
		{
			get
			{
				return this._nAddUserUID;
			}
			set
			{
				if (this._nAddUserUID != value)
				{
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tAddTime
		{
			get
			{
				return this._tAddTime;
			}
			set
			{
				if (this._tAddTime != value)
				{
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

		/// <summary>
		/// Sent by Update and Delete, not by Insert.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if (this._nUpdateFacilityUID != value)
				{
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if (this._nUpdateUserUID != value)
				{
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tUpdateTime
		{
			get
			{
				return this._tUpdateTime;
			}
			set
			{
				if (this._tUpdateTime != value)
				{
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

		/// <summary>
		/// Required and non-null in the column, yet neither the insert nor the update procedure
		/// receives it as an argument.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override System.DateTime tMobileTime
		{
			get
			{
				return this._tMobileTime;
			}
			set
			{
				if (this._tMobileTime != value)
				{
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
				return this._tSystemUpdateTime;
			}
			set
			{
				// Lifted comparison on Nullable: null to null counts as equal and raises no
				// notification, while null to a value counts as a change.
				if (this._tSystemUpdateTime != value)
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// The only nullable decimal column, passed unchanged to both the insert and update
		/// procedures.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public System.Nullable<decimal> nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				if (this._nImportUID != value)
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}

		#endregion
	}
}
#pragma warning restore 1591
