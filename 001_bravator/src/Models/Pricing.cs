/*
 * Maps the dbo.Pricing table to a LINQ to SQL entity: a price tied to a TypeProcedureDefault and a
 * Facility (plus an optional working facility), with effective and expire dates, status flags and
 * add/update stamp fields. Each public static helper opens its own NorbetraWebDataContext, hands
 * it to an internal overload and disposes it on return, so results are fully materialized first.
 * Key generation, retrieval, the flag-based list, insert, update and delete all go through stored
 * procedures; only the predicate list queries the table directly. Property setters raise change
 * notifications only when the value differs. Insert and Update stamp control fields through
 * UpdateControlFields before the procedure call.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.ComponentModel;


using bravator.Helpers;



namespace bravator.Models
{
	/// <summary>
	/// Validation attributes live on Pricing_MetaData rather than here; DataServiceKey names the
	/// key for data-service exposure, and Table binds the class to dbo.Pricing.
	/// </summary>
	[MetadataType(typeof(Pricing_MetaData))]
[DataServiceKey("nPricingUID")]

	[Table(Name="dbo.Pricing")]
	public class Pricing : MetTrackModel
	{
		/// <summary>
		/// Backing field for the primary key; the constructor seeds it with -1, and Insert
		/// overwrites it with the key the insert procedure returns.
		/// </summary>
		private decimal _nPricingUID;
		
		private decimal _nTypeProcedureDefaultUID;
		
		private decimal _nFacilityUID;
		
		/// <summary>
		/// Nullable because the working facility column allows NULL; the WorkingFacility
		/// association joins on it.
		/// </summary>
		private System.Nullable<decimal> _nWorkingFacilityUID;
		
		private decimal _nPrice;
		
		private System.DateTime _tEffectiveDate;
		
		private System.DateTime _tExpireDate;
		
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
		/// The three association fields are plain references; assigning them neither raises change
		/// notifications nor changes the matching UID fields.
		/// </summary>
		private Facility _Facility;
		
		private Facility _WorkingFacility;
		
		private TypeProcedureDefault _TypeProcedureDefault;

		/// <summary>
		/// Registers a description provider so TypeDescriptor-based readers see the attributes
		/// declared on Pricing_MetaData. Without it, those attributes appear only via
		/// MetadataType-aware code. A static constructor runs once per type before first use.
		/// </summary>
		static Pricing()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Pricing)), typeof(Pricing));
		}
    

		/// <summary>
		/// Setting the key through the property raises the changing/changed notifications like any
		/// other assignment.
		/// </summary>
		public Pricing()
		{
			nPricingUID = Decimal.MinusOne;
		}

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey carry both ignore attributes, so
        /// JavaScriptSerializer and Json.NET leave them out of serialized output.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore()]
        [JsonIgnore()]
        public override string TableName
        {
            get { return "Pricing";  }
        }

        [System.Web.Script.Serialization.ScriptIgnore()]
        [JsonIgnore()]
        public override string PrimaryKeyName
        {
            get { return "nPricingUID";  }
        }

        [System.Web.Script.Serialization.ScriptIgnore()]
        [JsonIgnore()]
        public override decimal PrimaryKey
        {
            get { return nPricingUID;  }
        }

        /// <summary>
        /// Opens a short-lived context just for the key request and disposes it when the overload
        /// returns.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Pricing.GetNewUID(db);
            }
        }
        /// <summary>
        /// spl_NextUID returns the next key as text through the ref argument; if it yields nothing
        /// parseable, Decimal.Parse throws FormatException.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string sTemp="";
            db.spl_NextUID("Pricing", "", false, ref sTemp);
            return Decimal.Parse(sTemp);
        }

       
        /// <summary>
        /// Returns null when the procedure yields no row, because FirstOrDefault is used.
        /// </summary>
        public static Pricing Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static Pricing Retrieve(decimal id, NorbetraWebDataContext db)
        {           
           return db.spl_Pricing_RETRIEVE(id).FirstOrDefault();                     
        }

        /// <summary>
        /// The internal overload calls ToList before the context is disposed. The returned
        /// IQueryable therefore wraps an in-memory list, and further operators run as LINQ to
        /// Objects, not SQL.
        /// </summary>
        public static IQueryable<Pricing> GetList(bool includeInactive=false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<Pricing> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
           // The flag is passed to the procedure as 1 or 0; which rows count as inactive is
           // decided inside the procedure, not here.
           return db.spl_Pricing_LIST((includeInactive?1:0)).ToList().AsQueryable();                     
        }
        
        /// <summary>
        /// Like the parameterless list, results are materialized inside the internal overload
        /// before the context is disposed.
        /// </summary>
        public static IEnumerable<Pricing> GetList(System.Linq.Expressions.Expression<Func<Pricing,bool>> predicate, bool includeInactive=false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Queries the mapped table directly, so the predicate is translated to SQL and must use
        /// only translatable expressions.
        /// </summary>
        internal static IEnumerable<Pricing> GetList(System.Linq.Expressions.Expression<Func<Pricing,bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                
                return db.Pricing.Where(predicate).Select(ob=>ob).ToList();   
            }
            else
            {
                
                // Keeps a row only when lDeleted is exactly 0 and lActive is any nonzero value.
                // For example, (lActive 1, lDeleted 0) is kept, while (1, 1) and (0, 0) are
                // dropped.
                return db.Pricing.Where(predicate).Where(w=>w.lDeleted==0 && w.lActive!=0).Select(ob=>ob).ToList();   
            }
        }


		
		/// <summary>
		/// Stamping must come first, because the add facility and user it sets are passed straight
		/// into the insert procedure.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);

			// This local shadows the property. The procedure fills it through the ref argument,
			// and .Value throws InvalidOperationException if it comes back null.
			decimal? nPricingUID = 0;
			// Of the stamp fields, only nAddFacilityUID and nAddUserUID are sent; the key is not
			// passed because the procedure assigns it.
			db.spl_Pricing_INSERT(this.nTypeProcedureDefaultUID, this.nFacilityUID, this.nWorkingFacilityUID, this.nPrice, this.tEffectiveDate, this.tExpireDate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nPricingUID);
			// Writes the generated key back to the instance so later Update or Delete calls
			// address the new row.
			this.nPricingUID = nPricingUID.Value;
			return nPricingUID.Value;
		}

		
		/// <summary>
		/// Stamps first so the update facility and user passed below are current.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db)
		{
		    UpdateControlFields(db, StampType.UpdateStamp);
			// Sends the full editable column set keyed by nPricingUID; the time stamp fields are
			// not among the arguments.
			db.spl_Pricing_UPDATE(this.nPricingUID, this.nTypeProcedureDefaultUID, this.nFacilityUID, this.nWorkingFacilityUID, this.nPrice, this.tEffectiveDate, this.tExpireDate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID); 			
			// The result is always true; a failure surfaces only as an exception from the
			// procedure call.
			return true;
		}

		
		/// <summary>
		/// No stamp is applied here, so the update user and facility passed are whatever the
		/// instance already holds.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db)
		{
			// The procedure reports its outcome through this code; .Value throws if it comes back
			// null.
			byte? nResultCode = 0;
			db.spl_Pricing_DELETE(this.nPricingUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nResultCode);
			return nResultCode.Value;
			
		}

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison.
		/// </summary>
		[Column(Storage="_nPricingUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[System.ComponentModel.DataAnnotations.Required()]
        public decimal nPricingUID
		{
			get
			{
				return this._nPricingUID;
			}
			set
			{
				// Every setter follows this pattern: compare, notify changing, assign, notify
				// changed. Assigning an equal value is a no-op and does not mark the entity dirty.
				if ((this._nPricingUID != value))
				{
					this.SendPropertyChanging();
					this._nPricingUID = value;
					this.SendPropertyChanged("nPricingUID");
				}
			}
		}

        [ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]

        [Column(Storage = "_nTypeProcedureDefaultUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nTypeProcedureDefaultUID
		{
			get
			{
				return this._nTypeProcedureDefaultUID;
			}
			set
			{
				if ((this._nTypeProcedureDefaultUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeProcedureDefaultUID = value;
					this.SendPropertyChanged("nTypeProcedureDefaultUID");
				}
			}
		}
		

        [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [System.ComponentModel.DataAnnotations.Required()]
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
		

        /// <summary>
        /// With the lifted != on Nullable, null against null compares equal, so clearing an
        /// already-null value sends no notification.
        /// </summary>
        [Column(Storage = "_nWorkingFacilityUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public System.Nullable<decimal> nWorkingFacilityUID
		{
			get
			{
				return this._nWorkingFacilityUID;
			}
			set
			{
				if ((this._nWorkingFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nWorkingFacilityUID = value;
					this.SendPropertyChanged("nWorkingFacilityUID");
				}
			}
		}

        /// <summary>
        /// The column holds two decimal places.
        /// </summary>
        [Column(Storage = "_nPrice", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nPrice
		{
			get
			{
				return this._nPrice;
			}
			set
			{
				if ((this._nPrice != value))
				{
					this.SendPropertyChanging();
					this._nPrice = value;
					this.SendPropertyChanged("nPrice");
				}
			}
		}

        [Column(Storage = "_tEffectiveDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.DateTime tEffectiveDate
		{
			get
			{
				return this._tEffectiveDate;
			}
			set
			{
				if ((this._tEffectiveDate != value))
				{
					this.SendPropertyChanging();
					this._tEffectiveDate = value;
					this.SendPropertyChanged("tEffectiveDate");
				}
			}
		}

        /// <summary>
        /// Nothing in this class checks that the expire date falls after the effective date.
        /// </summary>
        [Column(Storage = "_tExpireDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public System.DateTime tExpireDate
		{
			get
			{
				return this._tExpireDate;
			}
			set
			{
				if ((this._tExpireDate != value))
				{
					this.SendPropertyChanging();
					this._tExpireDate = value;
					this.SendPropertyChanged("tExpireDate");
				}
			}
		}

        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
		{
			get
			{
				return this._mNotes;
			}
			set
			{
				// String != compares contents, so assigning an equal string with different
				// identity sends no notification.
				if ((this._mNotes != value))
				{
					this.SendPropertyChanging();
					this._mNotes = value;
					this.SendPropertyChanged("mNotes");
				}
			}
		}

        /// <summary>
        /// The status flags are ints. The predicate list treats any nonzero lActive as active and
        /// only a zero lDeleted as not deleted.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
		
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// The add and update facility/user fields are overrides of base members, filled by
		/// UpdateControlFields according to the StampType.
		/// </summary>
		[Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are never passed to the insert,
		/// update or delete procedures.
		/// </summary>
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// The import UID is nullable and is sent on both insert and update.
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
				if ((this._nImportUID != value))
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		
		/// <summary>
		/// Joins nFacilityUID to Facility.nFacilityUID. Persistence sends the UID fields, so
		/// changing this reference alone does not change the stored facility.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Facility_Pricing", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore()]
        [ScriptIgnore()]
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
		/// Second association to Facility, this time through the nullable nWorkingFacilityUID.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Facility_Pricing1", Storage="_WorkingFacility", ThisKey="nWorkingFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore()]
        [ScriptIgnore()]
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
		/// Joins nTypeProcedureDefaultUID to the matching key on TypeProcedureDefault.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="TypeProcedureDefault_Pricing", Storage="_TypeProcedureDefault", ThisKey="nTypeProcedureDefaultUID", OtherKey="nTypeProcedureDefaultUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore()]
        [ScriptIgnore()]
        public TypeProcedureDefault TypeProcedureDefault
		{
			get
			{
				return this._TypeProcedureDefault;
			}
			set
			{
				this._TypeProcedureDefault = value;
			}
		}
		


        #region Custom Adds




        /// <summary>
        /// Delegates to the two-argument Validate with the same state and form data; the db
        /// argument is not passed on.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, System.Web.Mvc.ModelStateDictionary state, System.Web.Mvc.IValueProvider formData=null)
        {
            DateTime otEffectiveDateTest = this.tEffectiveDate;
            DateTime otExpireDateTest = this.tExpireDate;
            Validate(state, formData);
        }


        #endregion      
	
	}
}
#pragma warning restore 1591
