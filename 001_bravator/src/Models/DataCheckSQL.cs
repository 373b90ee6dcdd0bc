using System;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;


namespace bravator.Models
{
    /// <summary>
    /// Maps the dbo.DataCheckSQL table for LINQ to SQL and names nDataCheckSQLUID as the key for
    /// WCF Data Services; both must stay in step with the PrimaryKeyName override below.
    /// </summary>
    [Table(Name = "dbo.DataCheckSQL")]
    [System.Data.Services.Common.DataServiceKey("nDataCheckSQLUID")]
	public class DataCheckSQL : MetTrackModel
	{
		private decimal _nDataCheckSQLUID;
		private System.Nullable<decimal> _nDataCheckUID;
		private string _cFunctionName;
		private string _mSQL;
		private string _mNotes;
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
        /// The function name is what audit screens show for this record, so a blank name gives a
        /// blank audit label.
        /// </summary>
        public string AuditDisplay
        {
            get { return this.cFunctionName; }
        }

        /// <summary>
        /// Registers the metadata-type provider once per type so that validation attributes
        /// supplied through an associated metadata class are seen by TypeDescriptor and MVC
        /// validation.
        /// </summary>
        static DataCheckSQL()
        {
            TypeDescriptor.AddProvider(
            new AssociatedMetadataTypeTypeDescriptionProvider(typeof(DataCheckSQL)),
            typeof(DataCheckSQL));
        }
        public DataCheckSQL()
        {
            // A new object starts with key -1 so it is never mistaken for a stored record; Insert
            // replaces it with the key returned by the stored procedure.
            nDataCheckSQLUID = -1;
        }
        
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get { return "DataCheckSQL"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nDataCheckSQLUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get { return this.nDataCheckSQLUID; }
        }


        #region CRUD

        /// <summary>
        /// static CRUD operation
        /// </summary>
        /// <returns></returns>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext d = new NorbetraWebDataContext())
            {
                return GetNewUID(d);
            }
        }


        /// <summary>
        /// called with an existing context to avoid creating a second context
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure fills newUID through a ref parameter; if it comes back empty or not
            // numeric, decimal.Parse throws a FormatException.
            string newUID = "";
            db.spl_NextUID("DataCheckSQL", "", false, ref newUID);
            return decimal.Parse(newUID);
        }


        /// <summary>
        /// Retrieve, from database
        /// </summary>
        /// <param name="id">primary key to Retrieve</param>
        /// <returns>Object from the database; otherwise null</returns>
        public static DataCheckSQL Retrieve(decimal id)
        {

            using (NorbetraWebDataContext d = new NorbetraWebDataContext())
            {
                return Retrieve(id, d);
            }
        }



        /// <summary>
        /// called by Retrieve to avoid creating a second context
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static DataCheckSQL Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Returns null when the procedure yields no row; when it yields several, only the
            // first is kept.
            return db.spl_DataCheckSQL_RETRIEVE(id).FirstOrDefault();

        }

        /// <summary>
        /// The context is disposed when this returns, which is safe only because the inner overload
        /// has already materialised the rows with ToList.
        /// </summary>
        public static IQueryable<DataCheckSQL> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext d = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, d);
            }
        }

        internal static IQueryable<DataCheckSQL> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive is sent to the procedure as 1 or 0; the rows are read into memory
            // before the context closes, so later LINQ on the result runs in memory, not in SQL.
            return db.spl_DataCheckSQL_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The context closes on return; the inner overload always calls ToList first, so the
        /// result can still be enumerated afterwards.
        /// </summary>
        public static IEnumerable<DataCheckSQL> GetList(Expression<Func<DataCheckSQL, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext d = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, d);
            }
        }

        /// <summary>
        /// Unlike the list procedure, this queries the table directly, so the predicate must be
        /// translatable to SQL by LINQ to SQL or the query throws.
        /// </summary>
        internal static IEnumerable<DataCheckSQL> GetList(Expression<Func<DataCheckSQL, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var query = (from ob in db.DataCheckSQL.Where(predicate)
                             select ob);
                return query.ToList();
            }
            else
            {
                // Without includeInactive, only rows that are not deleted and whose active flag is
                // nonzero are kept; any nonzero lActive counts as active.
                var query = (from ob in (db.DataCheckSQL.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0))
                             select ob);
                return query.ToList();
            }
        }

        /// <summary>
        /// Insert, into database
        /// </summary>
        /// <param name="db">connection for transaction</param>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp is applied first because the audit user and facility fields are passed
            // to the insert procedure below.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? ndataCheckSQLUID = 0;

            // The new key comes back through the final ref argument; the table key itself is never
            // sent in.
            db.spl_DataCheckSQL_INSERT(this.nDataCheckUID, this.cFunctionName, this.mSQL, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref ndataCheckSQLUID);

            // If the procedure leaves the out key null, .Value throws InvalidOperationException
            // and the object keeps its old key.
            this.nDataCheckSQLUID = ndataCheckSQLUID.Value;
            return ndataCheckSQLUID.Value;
        }

        /// <summary>
        /// Update, database
        /// </summary>
        /// <param name="db">connection for transaction</param>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // The update stamp must come first so the update user and facility passed below are
            // current.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_DataCheckSQL_UPDATE(this.nDataCheckSQLUID, this.nDataCheckUID, this.cFunctionName, this.mSQL, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Always reports true; a failure shows up only as an exception raised by the procedure
            // call.
            return true;
        }

        /// <summary>
        /// Delete, change database to reflect record should not be used
        /// </summary>
        /// <param name="db">connection for transaction</param>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Soft delete: the procedure receives only the key and the updating user and facility,
            // not the flags on this object.
            byte? deletedSuccessful = 0;

            db.spl_DataCheckSQL_DELETE(this.nDataCheckSQLUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref deletedSuccessful);
            // Returns the status byte set by the procedure; if it leaves the value null, .Value
            // throws.
            return deletedSuccessful.Value;
        }


        #endregion



        /// Group: nDataCheckSQLUID
        /// <summary>
        /// primary key for DataCheckSQL
        /// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDataCheckSQLUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nDataCheckSQLUID
		{
			get
			{
				return this._nDataCheckSQLUID;
			}
			set
			{
				// Change events fire only when the value really changes, so assigning the same key
				// does not mark the entity as modified.
				if ((this._nDataCheckSQLUID != value))
				{
					this.SendPropertyChanging();
					this._nDataCheckSQLUID = value;
					this.SendPropertyChanged("nDataCheckSQLUID");
				}
			}
		}
		
		/// Group: nDataCheckUID
		/// <summary>
		/// primary key for DataCheck
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDataCheckUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nDataCheckUID
		{
			get
			{
				return this._nDataCheckUID;
			}
			set
			{
				// Nullable comparison: moving between null and a value counts as a change and
				// raises the events.
				if ((this._nDataCheckUID != value))
				{
					this.SendPropertyChanging();
					this._nDataCheckUID = value;
					this.SendPropertyChanged("nDataCheckUID");
				}
			}
		}
		
		/// Group: cFunctionName
		/// <summary>
		/// function name passed to Active SQL
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFunctionName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(100)]
		public string cFunctionName
		{
			get
			{
				return this._cFunctionName;
			}
			set
			{
				// An empty string is allowed by validation, but null is not, because the column is
				// NOT NULL.
				if ((this._cFunctionName != value))
				{
					this.SendPropertyChanging();
					this._cFunctionName = value;
					this.SendPropertyChanged("cFunctionName");
				}
			}
		}
		
		/// Group: mSQL
		/// <summary>
		/// Test SQL to perform
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mSQL", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		public string mSQL
		{
			get
			{
				return this._mSQL;
			}
			set
			{
				// The stored query may be empty but never null, since the column is NOT NULL.
				if ((this._mSQL != value))
				{
					this.SendPropertyChanging();
					this._mSQL = value;
					this.SendPropertyChanged("mSQL");
				}
			}
		}
		
		/// Group: mNotes
		/// <summary>
		/// Notes on functionality
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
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
		
		/// Group: lActive
		/// <summary>
		/// lActive field; used to flag if this record is active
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
				// Both list filters treat 0 as inactive and any other value as active.
				if ((this._lActive != value))
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		
		/// Group: lDeleted
		/// <summary>
		/// lDeleted field; used to flag if this record has been deleted
		/// </summary>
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
				// Both list filters keep only rows where this is exactly 0.
				if ((this._lDeleted != value))
				{
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		
		/// Group: lApproved
		/// <summary>
		/// lApproved field; used to flag if this record has been approved
		/// </summary>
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
		
		/// Group: lAdded
		/// <summary>
		/// lAdded field; used to flag if this record has been added at the office or in the field
		/// </summary>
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
		
		/// Group: nAddFacilityUID
		/// <summary>
		/// Primary Key of the facility associated with the user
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
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		/// Group: nAddUserUID
		/// <summary>
		/// Primary key of the user who created the record
		/// </summary>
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
		
		/// Group: tAddTime
		/// <summary>
		/// on the mobile device, the time that the record was created
		/// </summary>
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
		
		/// Group: nUpdateFacilityUID
		/// <summary>
		/// Primary Key of the facility associated with the user who performed the last update
		/// </summary>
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
		
		/// Group: nUpdateUserUID
		/// <summary>
		/// Primary Key of the user who performed the last update
		/// </summary>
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
		
		/// Group: tUpdateTime
		/// <summary>
		/// Server date-time when last update was performed
		/// </summary>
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
		
		/// Group: tMobileTime
		/// <summary>
		/// on the mobile device, the time of last update to this record
		/// </summary>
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
		
		/// Group: tSystemUpdateTime
		/// <summary>
		/// on the mobile device, the time of last update from the server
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
		
		/// Group: nImportUID
		/// <summary>
		/// primary key to the Import record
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
		
	}
	
}
