/*
 * Maps rows of dbo.AlertParameterSheet as a LINQ to SQL entity and reads and writes them mostly
 * through stored procedures on NorbetraWebDataContext. Each public static method opens and
 * disposes its own context, then delegates to an internal overload that takes a context, so
 * callers already holding one can share it. Insert and Update stamp the control fields through
 * UpdateControlFields before passing the fields to the matching procedure, and Insert writes the
 * generated key back to the object. Every column setter raises change notifications only when the
 * new value differs from the stored one.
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

namespace bravator.Models
{
	/// <summary>
	/// The table mapping, the DataServiceKey and PrimaryKeyName all name the same key column.
	/// </summary>
	[Table(Name = "dbo.AlertParameterSheet")]
	[DataServiceKey("nAlertParameterSheetUID")]
	public class AlertParameterSheet : MetTrackModel
	{
		#region LINQ Fields

		private decimal _nAlertParameterSheetUID;
		private string _cDescription;
		/// <summary>
		/// The int flag fields are treated as booleans: the predicate GetList counts a row as
		/// current only when lDeleted is 0 and lActive is non-zero.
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

		#endregion

		public string AuditDisplay
		{
			get
			{
				return cDescription;
			}
		}

		#region (private) Constructor

		/// <summary>
		/// Runs once, before the type is first used, so that TypeDescriptor-based consumers also
		/// see attributes from an associated metadata type.
		/// </summary>
		static AlertParameterSheet()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertParameterSheet)), typeof(AlertParameterSheet));
		}

		public AlertParameterSheet()
		{
			// Goes through the setter, so changing from the default 0 to -1 raises change
			// notifications; the key stays -1 until Insert assigns the value the database returns.
			this.nAlertParameterSheetUID = -1;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// ScriptIgnore and JsonIgnore keep this mapping plumbing out of JavaScriptSerializer and
		/// Json.NET output.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override string TableName
		{
			get { return "AlertParameterSheet"; }
		}

		[ScriptIgnore, JsonIgnore]
		public override string PrimaryKeyName
		{
			get { return "nAlertParameterSheetUID"; }
		}

		[ScriptIgnore, JsonIgnore]
		public override decimal PrimaryKey
		{
			get { return this.nAlertParameterSheetUID; }
		}

		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetNewUID(db);
		}

		/// <summary>
		/// spl_NextUID returns the next key as text through the ref argument, and decimal.Parse
		/// throws if that text is not a number.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			// Get a unique ID from the database
			string nUID = "";
			db.spl_NextUID("AlertParameterSheet", "", false, ref nUID);

			// return it
			return (decimal.Parse(nUID));
		}

		public static AlertParameterSheet Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return Retrieve(id, db);
		}

		internal static AlertParameterSheet Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault returns null when no row has this key.
			return db.spl_AlertParameterSheet_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<AlertParameterSheet> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(includeInactive, db);
		}

		internal static IQueryable<AlertParameterSheet> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// ToList loads the rows before the public overload disposes the context, so the
			// returned IQueryable runs in memory and never goes back to the database.
			return db.spl_AlertParameterSheet_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		public static IEnumerable<AlertParameterSheet> GetList(Expression<Func<AlertParameterSheet, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(predicate, includeInactive, db);
		}

		/// <summary>
		/// Unlike the other reads, this one queries the table directly, so the predicate must be
		/// translatable to SQL by LINQ to SQL; ToList materializes the rows before any owning
		/// context is disposed.
		/// </summary>
		internal static IEnumerable<AlertParameterSheet> GetList(Expression<Func<AlertParameterSheet, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
				return db.AlertParameterSheet.Where(predicate).Select(ob => ob).ToList();
			else
				return db.AlertParameterSheet.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}

		internal override decimal Insert(NorbetraWebDataContext db)
		{
			AlertParameterSheet ob = this;

			// Set Control Fields
			UpdateControlFields(db, StampType.AddStamp);

			// return a single value
			decimal? result = new decimal?(0);
			// The procedure returns the new key through the ref argument; result starts at 0 and
			// is overwritten by the procedure.
			db.spl_AlertParameterSheet_INSERT(ob.cDescription, ob.lActive, ob.lDeleted, ob.lApproved, ob.lAdded, ob.nAddFacilityUID, ob.nAddUserUID, ob.nImportUID, ref result);
			// Copies the generated key onto the object, so PrimaryKey reflects the stored row
			// after Insert.
			ob.nAlertParameterSheetUID = result.Value;
			return result.Value;
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
			AlertParameterSheet ob = this;

			// Set Control Fields
			UpdateControlFields(db, StampType.UpdateStamp);

			db.spl_AlertParameterSheet_UPDATE(ob.nAlertParameterSheetUID, ob.cDescription, ob.lActive, ob.lDeleted, ob.lApproved, ob.lAdded, ob.nUpdateFacilityUID, ob.nUpdateUserUID, ob.nImportUID);
			// Returns true whenever the procedure call returns; a database failure surfaces as an
			// exception from the call instead.
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? result = new byte?(0);
			// No control fields are stamped here, so the update user and facility passed are
			// whatever the object currently holds; the byte result comes back from the procedure
			// through the ref argument.
			db.spl_AlertParameterSheet_DELETE(nAlertParameterSheetUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			return result.Value;
		}

		#endregion

		#region LINQ Implementation

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency check.
		/// </summary>
		[Required, Column(Storage = "_nAlertParameterSheetUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public decimal nAlertParameterSheetUID
		{
			get { return this._nAlertParameterSheetUID; }
			set
			{
				// Each setter compares first, so assigning the current value raises no
				// notifications; SendPropertyChanging fires before the field changes and
				// SendPropertyChanged after.
				if (this._nAlertParameterSheetUID != value)
				{
					SendPropertyChanging();
					this._nAlertParameterSheetUID = value;
					SendPropertyChanged("nAlertParameterSheetUID");
				}
			}
		}

		[Column(Storage = "_cDescription", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
		[Required(AllowEmptyStrings = true)]
		public string cDescription
		{
			get { return this._cDescription; }
			set
			{
				if (this._cDescription != value)
				{
					SendPropertyChanging();
					this._cDescription = value;
					SendPropertyChanged("cDescription");
				}
			}
		}

		[Required, Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lActive
		{
			get { return this._lActive; }
			set
			{
				if (this._lActive != value)
				{
					SendPropertyChanging();
					this._lActive = value;
					SendPropertyChanged("lActive");
				}
			}
		}

		[Required, Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lDeleted
		{
			get { return this._lDeleted; }
			set
			{
				if (this._lDeleted != value)
				{
					SendPropertyChanging();
					this._lDeleted = value;
					SendPropertyChanged("lDeleted");
				}
			}
		}

		[Required, Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lApproved
		{
			get { return this._lApproved; }
			set
			{
				if (this._lApproved != value)
				{
					SendPropertyChanging();
					this._lApproved = value;
					SendPropertyChanged("lApproved");
				}
			}
		}

		[Required, Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		public override int lAdded
		{
			get { return this._lAdded; }
			set
			{
				if (this._lAdded != value)
				{
					SendPropertyChanging();
					this._lAdded = value;
					SendPropertyChanged("lAdded");
				}
			}
		}

		[Required, Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
			set
			{
				if (this._nAddFacilityUID != value)
				{
					SendPropertyChanging();
					this._nAddFacilityUID = value;
					SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

		[Required, Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nAddUserUID
		{
			get { return this._nAddUserUID; }
			set
			{
				if (this._nAddUserUID != value)
				{
					SendPropertyChanging();
					this._nAddUserUID = value;
					SendPropertyChanged("nAddUserUID");
				}
			}
		}

		[Required, Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tAddTime
		{
			get { return this._tAddTime; }
			set
			{
				if (this._tAddTime != value)
				{
					SendPropertyChanging();
					this._tAddTime = value;
					SendPropertyChanged("tAddTime");
				}
			}
		}

		[Required, Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
			set
			{
				if (this._nUpdateFacilityUID != value)
				{
					SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

		[Required, Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public override decimal nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
			set
			{
				if (this._nUpdateUserUID != value)
				{
					SendPropertyChanging();
					this._nUpdateUserUID = value;
					SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		[Required, Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
			set
			{
				if (this._tUpdateTime != value)
				{
					SendPropertyChanging();
					this._tUpdateTime = value;
					SendPropertyChanged("tUpdateTime");
				}
			}
		}

		[Required, Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public override DateTime tMobileTime
		{
			get { return this._tMobileTime; }
			set
			{
				if (this._tMobileTime != value)
				{
					SendPropertyChanging();
					this._tMobileTime = value;
					SendPropertyChanged("tMobileTime");
				}
			}
		}

		/// <summary>
		/// The only nullable timestamp; the other DateTime columns are NOT NULL.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
		public override DateTime? tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
			set
			{
				if (this._tSystemUpdateTime != value)
				{
					SendPropertyChanging();
					this._tSystemUpdateTime = value;
					SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
		public decimal? nImportUID
		{
			get { return this._nImportUID; }
			set
			{
				if (this._nImportUID != value)
				{
					SendPropertyChanging();
					this._nImportUID = value;
					SendPropertyChanged("nImportUID");
				}
			}
		}

		#endregion
	}
}
