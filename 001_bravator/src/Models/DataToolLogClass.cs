/*
 * Maps rows of dbo.DataToolLogs through LINQ to SQL and wraps the stored procedures that number,
 * fetch, list, insert, update and delete them. Each public static method opens its own
 * NorbetraWebDataContext and delegates to an internal overload that takes a context, which
 * materializes results before that context is disposed. Insert and Update take the caller's
 * context, stamp control fields through the base class first, then pass the current property
 * values to the matching procedure. Every property setter follows one pattern: an unchanged value
 * is ignored, otherwise partial hooks and change notifications bracket the field write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data.Services.Common;



namespace bravator.Models
{
    [DataServiceKey("nDataToolLogUID")]
    [global::System.Data.Linq.Mapping.Table(Name = "dbo.DataToolLogs")]
    public partial class DataToolLog : MetTrackModel
    {
		/// <summary>
		/// The fields below are named as the Storage of each column attribute, so LINQ to SQL reads
		/// and writes them directly instead of going through the setters.
		/// </summary>
		private decimal _nDataToolLogUID;
		
		private string _cType;
		
		private string _cLog;
		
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
		
		/// <summary>
		/// Unlike the other three time fields this one is nullable, matching a column that allows
		/// NULL.
		/// </summary>
		private System.Nullable<DateTime> _tSystemUpdateTime;
		
		private System.Nullable<decimal> _nImportUID;
		#region Extensibility Method Definitions
		/// <summary>
		/// A partial hook with no implementation is a no-op and calls to it are removed. OnCreated
		/// runs at the end of the constructor, and OnInserted and OnUpdated run after their
		/// procedures return.
		/// </summary>
		partial void OnCreated();
		partial void OnInserted();
		partial void OnUpdated();
		/// <summary>
		/// Each Changing hook receives the incoming value before the field is written. Each Changed
		/// hook runs after the notification for the new value.
		/// </summary>
		partial void OnnDataToolLogUIDChanging(decimal value);
		partial void OnnDataToolLogUIDChanged();
		partial void OncTypeChanging(string value);
		partial void OncTypeChanged();
		partial void OncLogChanging(string value);
		partial void OncLogChanged();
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
		partial void OntSystemUpdateTimeChanging(System.Nullable<DateTime> value);
		partial void OntSystemUpdateTimeChanged();
		partial void OnnImportUIDChanging(System.Nullable<decimal> value);
		partial void OnnImportUIDChanged();
		#endregion
		
        /// <summary>
        /// Runs once per type and registers a provider, so TypeDescriptor also reports attributes
        /// declared on a metadata class associated with DataToolLog.
        /// </summary>
        static DataToolLog()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(DataToolLog)), typeof(DataToolLog));
        }

        public DataToolLog()
        {
			// Going from the default 0 to -1 passes the setter's inequality check, so this raises
			// the key's hooks and notifications. The value stays -1 until Insert stores the UID
			// returned by the procedure.
			nDataToolLogUID = -1;
            OnCreated();
        }

        /// <summary>
        /// Both JavaScriptSerializer and Json.NET skip these overrides, so serialized records carry
        /// only the mapped column data.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override string TableName { get { return "DataToolLogs"; } }

        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName { get { return "nDataToolLogUID"; } }

        /// <summary>
        /// Reads the current key, so it is -1 for an object that has not been through Insert.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
		public override decimal PrimaryKey { get { return nDataToolLogUID; } }

        /// <summary>
        /// A more efficient way to get the next UID for this type than creating a full up
        /// DataToolLog object
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        /// <summary>
        /// A more efficient way to get the next UID for this type than creating a full up
        /// DataToolLog object
        /// </summary>
        /// <param name="db">The database context to execute against.</param>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string outUID = "";
            // The procedure is given the table name and returns the next UID as text through the
            // ref argument. If that text isn't numeric, decimal.Parse throws FormatException.
            db.spl_NextUID("DataToolLogs", "", false, ref outUID);
            return decimal.Parse(outUID);
        }

        public static DataToolLog Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static DataToolLog Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row for id, so callers must
            // handle a missing record.
            return db.spl_DataToolLogs_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<DataToolLog> GetList(bool includeInactive=false)
        {
            // The using block disposes the context on return, which is why the internal overload
            // builds a list before returning.
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }


        internal static IQueryable<DataToolLog> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure immediately, and AsQueryable wraps the in-memory list, so
            // later LINQ operators run in memory rather than in SQL. The flag is sent as 1 or 0.
            return db.spl_DataToolLogs_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<DataToolLog> GetList(System.Linq.Expressions.Expression<Func<DataToolLog, bool>> predicate, bool includeInactive=false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        internal static IEnumerable<DataToolLog> GetList(System.Linq.Expressions.Expression<Func<DataToolLog, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive, the predicate alone filters. The expression is translated to
            // SQL against the table rather than run in memory.
            if(includeInactive) return db.DataToolLogs.Where(predicate).Select(ob=>ob).ToList();
            // Otherwise a row must also be undeleted and active. For example, lDeleted 0 with
            // lActive 2 is kept, while lDeleted 1 or lActive 0 is dropped. ToList runs the query
            // before the caller's context can be disposed.
            return db.DataToolLogs.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }
		
		
		
	    /// <summary>
	    /// Requires a context from the caller. Stamping comes first so that any add-stamp values it
	    /// writes on this object are the ones the procedure receives.
	    /// </summary>
	    internal override decimal Insert(NorbetraWebDataContext db)
	    {
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure overwrites this ref value with the new UID. If it leaves null,
            // outUID.Value throws InvalidOperationException and the key is not set.
            decimal? outUID = 0;
            // Only the type, log, flag, add-stamp and import fields are sent. Neither the time
            // values nor the update stamps of this object go to the procedure.
            var rtn=db.spl_DataToolLogs_INSERT(this.cType, this.cLog, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref outUID);
            // Storing the new key here is what lets PrimaryKey, Update and Delete target the
            // inserted row.
            this.nDataToolLogUID = outUID.Value;

			OnInserted();
            return outUID.Value;
	    }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamping comes before the call so that any update-stamp values it writes here are
            // the ones sent.
            UpdateControlFields(db, StampType.UpdateStamp);
            var rtn=db.spl_DataToolLogs_UPDATE(this.nDataToolLogUID, this.cType, this.cLog, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            OnUpdated();
			// Returns true whenever the procedure call completes without throwing.
			return true;
        }
		
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? retVal = 0;
            // Unlike Insert and Update, no stamping runs first, so the update user and facility
            // sent are whatever the object already holds. The outcome comes back in retVal, and a
            // null there makes retVal.Value throw.
            db.spl_DataToolLogs_DELETE(this.nDataToolLogUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref retVal);
            return retVal.Value;
        }

		
		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDataToolLogUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public decimal nDataToolLogUID
		{
			get
			{
				return this._nDataToolLogUID;
			}
			set
			{
				// An equal value returns without raising hooks or notifications, so reassigning
				// the same key is silent. The same check guards every setter below.
				if ((this._nDataToolLogUID != value))
				{
					// Each setter keeps this order: Changing hook, pre-change notice, field write,
					// post-change notice with the property name, then Changed hook.
					this.OnnDataToolLogUIDChanging(value);
					this.SendPropertyChanging();
					this._nDataToolLogUID = value;
					this.SendPropertyChanged("nDataToolLogUID");
					this.OnnDataToolLogUIDChanged (); 
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) NOT NULL with StringLength 50 and AllowEmptyStrings. Validation accepts an
		/// empty string but not null, and it rejects a 51-character value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		public string cType
		{
			get
			{
				return this._cType;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string from another
				// instance raises nothing.
				if ((this._cType != value))
				{
					this.OncTypeChanging(value);
					this.SendPropertyChanging();
					this._cType = value;
					this.SendPropertyChanged("cType");
					this.OncTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// NText and nullable, with no length attribute and no concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLog", DbType="NText", CanBeNull=true, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public string cLog
		{
			get
			{
				return this._cLog;
			}
			set
			{
				if ((this._cLog != value))
				{
					this.OncLogChanging(value);
					this.SendPropertyChanging();
					this._cLog = value;
					this.SendPropertyChanged("cLog");
					this.OncLogChanged();
				}
			}
		}
		
		/// <summary>
		/// The flag columns are ints, not bits. GetList treats any nonzero lActive as active, and
		/// only 0 in lDeleted as not deleted.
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
					this.OnlActiveChanging(value);
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
					this.OnlActiveChanged();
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
					this.OnlDeletedChanging(value);
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
					this.OnlDeletedChanged();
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
					this.OnlApprovedChanging(value);
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
					this.OnlApprovedChanged();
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
					this.OnlAddedChanging(value);
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
					this.OnlAddedChanged();
				}
			}
		}
		
		/// <summary>
		/// Insert sends the add stamps but Update does not; Update sends the update stamps instead.
		/// </summary>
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
					this.OnnAddFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
					this.OnnAddFacilityUIDChanged();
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
					this.OnnAddUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
					this.OnnAddUserUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Insert and Update do not pass any of the three time values to their procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
					this.OnnUpdateFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
					this.OnnUpdateFacilityUIDChanged();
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
					this.OnnUpdateUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
					this.OnnUpdateUserUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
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
		/// In a Nullable comparison, null against null counts as equal and raises nothing, while
		/// null against a date, or the reverse, counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<DateTime> tSystemUpdateTime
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
		/// Unlike the stamp and flag properties this one is not an override, and it is passed to
		/// both the insert and update procedures.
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
					this.OnnImportUIDChanging(value);
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
					this.OnnImportUIDChanged();
				}
			}
		}
	}
}
