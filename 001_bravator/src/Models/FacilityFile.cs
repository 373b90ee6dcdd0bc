/*
 * Maps rows of dbo.FacilityFiles, each linking a facility key to a file key with integer flags and
 * add/update stamps, for LINQ to SQL and the MetTrackModel base class. Every public static helper
 * opens its own NorbetraWebDataContext and passes it to an internal overload, so callers that
 * already hold a context can share it. Reads go through the retrieve and list procedures, or
 * through a LINQ query on db.FacilityFiles when a predicate is supplied. Insert and Update call
 * UpdateControlFields first and then hand the properties to a stored procedure. Insert copies the
 * key the procedure returns back onto the object.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.ComponentModel;
    using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using bravator.Helpers;
	
	/// <summary>
	/// DataServiceKey names the key property for WCF Data Services, and Table binds the class to
	/// dbo.FacilityFiles for LINQ to SQL.
	/// </summary>
	[DataServiceKey("nFacilityFileUID")]
	[Table(Name="dbo.FacilityFiles")]
	public class FacilityFile : MetTrackModel
	{
		private decimal _nFacilityFileUID;
		
		private decimal _nFacilityUID;
		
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
		
		/// <summary>
		/// Nullable and left out of the INSERT and UPDATE procedure arguments, as are tAddTime,
		/// tUpdateTime and tMobileTime.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;

		/// <summary>
		/// Nullable and passed to both the insert and the update procedure, so null goes through as
		/// a database null.
		/// </summary>
		private System.Nullable<decimal> _nImportUID;

	    /// <summary>
	    /// Plain references behind the association properties. Nothing in this class loads them;
	    /// they hold whatever was last assigned.
	    /// </summary>
	    private Facility _Facility;
	   
		private File _File;

        /// <summary>
        /// Registers AssociatedMetadataTypeTypeDescriptionProvider so that TypeDescriptor-based
        /// validation also sees attributes from any MetadataType buddy class declared for
        /// FacilityFile.
        /// </summary>
        static FacilityFile()
        {
            TypeDescriptor.AddProvider(new
                AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityFile)),
                typeof(FacilityFile));
        }

		public FacilityFile() 
		{
			// The key starts at -1 instead of the field default of 0 and keeps that value until
			// Insert writes the procedure's key. Because -1 differs from 0, the setter raises
			// change notifications here.
			this.nFacilityFileUID = new decimal(-1);
		}

        /// <summary>
        /// These base-class overrides carry JsonIgnore and ScriptIgnore, so neither Json.NET nor
        /// JavaScriptSerializer writes them out with the column data.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
		public override string TableName
		{
            get { return "FacilityFiles"; }
		}

        [JsonIgnore]
        [ScriptIgnore]
		public override string PrimaryKeyName
		{
			get { return "nFacilityFileUID"; }
		}

        [JsonIgnore]
        [ScriptIgnore]
		public override decimal PrimaryKey
		{
			get { return this.nFacilityFileUID; }
		}


        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetNewUID(db);
        }

        /// <summary>
        /// The procedure writes the next key as text into result through the ref argument.
        /// Decimal.Parse then converts it and throws if the text is not a number.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string result = "";
            db.spl_NextUID("FacilityFiles", "", false, ref result);
            return Decimal.Parse(result);
        }

        public static FacilityFile Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return Retrieve(id, db);

        }

        /// <summary>
        /// FirstOrDefault returns null when the procedure yields no row for id.
        /// </summary>
        internal static FacilityFile Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_FacilityFiles_RETRIEVE(id).FirstOrDefault<FacilityFile>();
        }

        public static IQueryable<FacilityFile> GetList(bool includeInactive= false)
        {
            // The context is disposed as soon as this returns. The internal overload therefore has
            // to finish reading rows before it hands back its result.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetList(includeInactive, db);
        }

        internal static IQueryable<FacilityFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The bool becomes the procedure's int switch (true gives 1, false gives 0). ToList
            // reads every row while the context is still open, and AsQueryable then runs any
            // further query in memory.
            return db.spl_FacilityFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<FacilityFile>();
        }

        public static IEnumerable<FacilityFile> GetList(Expression<Func<FacilityFile, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<FacilityFile> GetList(Expression<Func<FacilityFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            IQueryable<FacilityFile> query;
            // In both branches the predicate is translated to SQL, so it may use only members that
            // LINQ to SQL can translate. ToList runs the query before the context is disposed.
            if (includeInactive)
            {
                query = from ob in db.FacilityFiles.Where(predicate) select ob;
                return query.ToList();
            }
            else
            {
                // Keeps a row only if lDeleted is 0 and lActive is nonzero. For example, lActive =
                // 2 with lDeleted = 0 is kept, while lActive = 1 with lDeleted = 1 is dropped.
                query = from ob in db.FacilityFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;
                return query.ToList();
            }
        }

        internal override decimal Insert(NorbetraWebDataContext db)
		{
            // Stamping comes before the procedure call, so the add facility and add user values
            // passed below are the freshly stamped ones.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? rv = new decimal(0);
            db.spl_FacilityFiles_INSERT(this.nFacilityUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID,this.nImportUID, ref rv);
            // rv starts at 0, but the procedure's output replaces it. The cast throws
            // InvalidOperationException if the procedure leaves rv null.
            this.nFacilityFileUID = (decimal)rv;
            return (decimal)rv;
		}

        internal override bool Update(NorbetraWebDataContext db)
		{
            // Stamps the update fields before they are passed as nUpdateFacilityUID and
            // nUpdateUserUID.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_FacilityFiles_UPDATE(this.nFacilityFileUID, this.nFacilityUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call returns without throwing. No count of
            // affected rows is read.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
		{
            byte? rv = 0;
            // No stamping happens here. The update user and facility sent are whatever values the
            // object already holds. The procedure's byte output becomes the return value.
            db.spl_FacilityFiles_DELETE(this.nFacilityFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref rv);
            return (byte)rv;
        }

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Required]
		[Column(Storage="_nFacilityFileUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nFacilityFileUID
		{
			get
			{
				return this._nFacilityFileUID;
			}
			set
			{
				// The value is compared before notifying, so assigning the current value raises no
				// change events. Every column setter below follows this pattern.
				if ((this._nFacilityFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityFileUID = value;
					this.SendPropertyChanged("nFacilityFileUID");
				}
			}
		}

		[Required]
		[Column(Storage="_nFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public decimal nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}

		[Required]
		[Column(Storage="_nFileUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [ForeignKey("File", "Files", "nFileUID")]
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

		/// <summary>
		/// Unlike the flags after it, lPrivate does not override a base member, so only this
		/// table's own code reads it.
		/// </summary>
		[Required]
		[Column(Storage="_lPrivate", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// lActive and lDeleted are the two columns the predicate overload of GetList filters on
		/// when includeInactive is false.
		/// </summary>
		[Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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

		[Required]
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

		[Required]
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

		[Required]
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

		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// Carries no Required attribute and is nullable, unlike the other time stamps.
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

		[Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
		/// Joins nFacilityUID to Facility.nFacilityUID. The setter only stores the reference: it
		/// raises no notifications and does not change nFacilityUID, so Insert and Update still
		/// send the old key after a new Facility is assigned.
		/// </summary>
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityFile", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
		[JsonIgnore]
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
		/// Joins nFileUID to File.nFileUID in the same way as Facility. Assigning a File leaves
		/// nFileUID, the value the procedures receive, unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "File_FacilityFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
		[JsonIgnore]
		public File File {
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
