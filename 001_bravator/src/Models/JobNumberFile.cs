/*
 * Maps one row of dbo.JobNumberFiles, a link between a job number and a file, with LINQ to SQL,
 * and wraps the stored procedures that read and write it. Each public static helper opens its own
 * NorbetraWebDataContext, disposes it afterwards, and delegates to an internal overload that takes
 * a context, so callers already holding a context can reuse it. Reads go through retrieve/list
 * procedures, except the predicate overload, which queries the mapped table directly. Insert and
 * Update first stamp audit fields with UpdateControlFields and then pass the column values to
 * their procedures. Each column setter raises change notifications only when the new value differs
 * from the stored one.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.Linq;
	using System;


	/// <summary>
	/// The table name here must match the one passed to spl_NextUID and returned by TableName, and
	/// the data service key names the same column as PrimaryKeyName.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.JobNumberFiles")]
    [System.Data.Services.Common.DataServiceKeyAttribute("nJobNumberFileUID")]
    public class JobNumberFile : MetTrackModel
	{
        /// <summary>
        /// Backing fields named by the Storage values of the column attributes below; the
        /// l-prefixed flags are stored as int, not bool.
        /// </summary>
        private decimal _nJobNumberFileUID;
        private decimal _nJobNumberUID;
        private decimal _nFileUID;
        private int _lPrivate;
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
        /// Association backing fields; they are set only through the plain setters below, without
        /// change notification.
        /// </summary>
        private JobNumber _JobNumber;
        private File _File;

        /// <summary>
        /// Registers a type description provider so that TypeDescriptor lookups on this type also
        /// see attributes from an associated metadata class, if one is declared with
        /// MetadataTypeAttribute.
        /// </summary>
        static JobNumberFile()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(JobNumberFile)), typeof(JobNumberFile));
        }

        #region Constructors
		public JobNumberFile()
		{
            // A new instance starts with key -1 rather than 0; Insert replaces it with the id
            // returned by the insert procedure.
            nJobNumberFileUID = -1;
        }
        #endregion

        #region Non-Database Properties
        /// <summary>
        /// The three non-database properties are hidden from both Json.NET and JavaScriptSerializer
        /// output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override string TableName
        {
            get { return "JobNumberFiles"; }
        }
        [System.Web.Script.Serialization.ScriptIgnore()]
        [Newtonsoft.Json.JsonIgnore()]
        public override string PrimaryKeyName
        {
            get { return "nJobNumberFileUID"; }
        }
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override decimal PrimaryKey
        {
            // Same value as nJobNumberFileUID, exposed under the base class's generic name.
            get { return nJobNumberFileUID; }
        }
        #endregion

        #region Database Access Methods
        public static decimal GetNewUID()
        {
            using (bravator.Models.NorbetraWebDataContext db = new bravator.Models.NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
            string newId = "";
            // The procedure writes the next id as a string into newId through the ref parameter;
            // decimal.Parse turns "1042" into 1042m and throws FormatException if the text is not
            // numeric.
            db.spl_NextUID("JobNumberFiles", "", false, ref newId);
          
            return decimal.Parse(newId);
        }

        /// <summary>
        /// Return a JobNumberFile by the Primary Key
        /// </summary>
        public static JobNumberFile Retrieve(decimal id)
        {
            using (bravator.Models.NorbetraWebDataContext db = new bravator.Models.NorbetraWebDataContext())
            {
                // Returns null when no row has this key, because the result goes through
                // FirstOrDefault.
                return Retrieve(id, db);
            }
        }
        internal static JobNumberFile Retrieve(decimal id, NorbetraWebDataContext db )
        {
            return db.spl_JobNumberFiles_RETRIEVE(id).FirstOrDefault();
        }


        public static IQueryable< JobNumberFile> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // The context is disposed as soon as this returns, which works only because the
                // inner overload has already materialized the rows.
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<JobNumberFile> GetList(bool includeInactive, NorbetraWebDataContext db )
        {
           // ToList runs the procedure while the context is open; the returned IQueryable wraps an
           // in-memory list, so further Where or Select calls on it run in memory, not in SQL.
           // includeInactive true is sent as 1, false as 0.
           return db.spl_JobNumberFiles_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
        }
        public static IEnumerable<JobNumberFile> GetList(Expression<Func<JobNumberFile, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Unlike the procedure-based list, this overload lets LINQ to SQL translate the predicate
        /// into SQL against the mapped table.
        /// </summary>
        internal static IEnumerable<JobNumberFile> GetList(Expression<Func<JobNumberFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                return db.JobNumberFiles.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Without includeInactive a row must have lDeleted equal to 0 and lActive not
                // equal to 0: a row with lActive 2 and lDeleted 0 is kept; one with lActive 1 and
                // lDeleted 1 is dropped. ToList materializes before the caller's context is
                // disposed.
                return db.JobNumberFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList(); 
            }
        }

        /// <summary>
        /// The add stamp must come first so that nAddFacilityUID and nAddUserUID hold their stamped
        /// values when passed; the time columns are not passed to the procedure.
        /// </summary>
        internal override decimal Insert(Models.NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);

            decimal? newId = 0;

            db.spl_JobNumberFiles_INSERT( 
                nJobNumberUID, 
                nFileUID, 
                lPrivate, 
                lActive, 
                lDeleted, 
                lApproved, 
                lAdded, 
                nAddFacilityUID, 
                nAddUserUID, 
                nImportUID, 
                ref newId);

            // Writing the new id back keeps PrimaryKey in step with the inserted row; newId.Value
            // throws InvalidOperationException if the procedure leaves the output null.
            nJobNumberFileUID = newId.Value;
            return newId.Value;
		}
		internal override bool Update(Models.NorbetraWebDataContext db)
		{
            // Stamps nUpdateFacilityUID and nUpdateUserUID before they are sent, so they must not
            // be read for the procedure call before this line.
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_JobNumberFiles_UPDATE(
                nJobNumberFileUID, 
                nJobNumberUID, 
                nFileUID, 
                lPrivate, 
                lActive, 
                lDeleted, 
                lApproved, 
                lAdded, 
                nUpdateFacilityUID, 
                nUpdateUserUID, 
                nImportUID
                );

            // Returns true once the procedure call completes without an exception; no result from
            // the procedure is examined.
            return true;
		}
		/// <summary>
		/// Delete does not call UpdateControlFields, so it sends whatever update user and facility
		/// values the object holds at the time. The byte code returned is whatever the procedure
		/// puts in its output; .Value throws if that output is null.
		/// </summary>
		internal override byte Delete(Models.NorbetraWebDataContext db)
		{
            byte? deleteResult = 0;
            db.spl_JobNumberFiles_DELETE(nJobNumberFileUID, nUpdateUserUID, nUpdateFacilityUID, ref deleteResult);


            return deleteResult.Value;
		}
		#endregion



        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency comparisons.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nJobNumberFileUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nJobNumberFileUID
		{
			get
			{
				return this._nJobNumberFileUID;
			}
			set
			{
                // Assigning the value already held raises neither notification; otherwise the
                // changing notification fires before the field is written and the changed
                // notification after, naming the property.
                if ((this._nJobNumberFileUID != value))
				{
					this.SendPropertyChanging();
					this._nJobNumberFileUID = value;
					this.SendPropertyChanged("nJobNumberFileUID");
				}
			}
		}
		
		/// <summary>
		/// The ForeignKey helper attribute records the related entity name, its table and its key
		/// column for this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nJobNumberUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [bravator.Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        [System.ComponentModel.DataAnnotations.Required()]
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
					this.SendPropertyChanging();
					this._nJobNumberUID = value;
					this.SendPropertyChanged("nJobNumberUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFileUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrivate", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public int lPrivate
		{
			get
			{
				return this._lPrivate;
			}
			set
			{
				if ((this._lPrivate != value))
				{
					this.SendPropertyChanging();
					this._lPrivate = value;
					this.SendPropertyChanged("lPrivate");
				}
			}
		}
		
		/// <summary>
		/// The list filter tests this flag together with lDeleted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
        [System.ComponentModel.DataAnnotations.Required()]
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
		/// Nullable comparison is lifted: null replaced by null raises nothing, while null replaced
		/// by a date, or the reverse, raises both notifications.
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
		/// Optional column, not marked Required; its current value is passed on both insert and
		/// update.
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
        /// Links through nJobNumberUID on both sides. The setter only stores the object: it neither
        /// updates nJobNumberUID nor raises notifications, and the property is hidden from both
        /// serializers and from editor member lists.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="JobNumber_JobNumberFile", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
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
		
		/// <summary>
		/// Same pattern as JobNumber, keyed on nFileUID; assigning a File here leaves nFileUID
		/// unchanged, so the foreign key column must be set separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_JobNumberFile", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public File File
		{
			get
			{
				return this._File;
			}
			set
			{
				this._File = value;
			}
		}
	}
}
#pragma warning restore 1591
