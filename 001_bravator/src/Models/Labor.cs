/*
 * Maps one row of the dbo.Labor table to an object, and reads and writes it through stored
 * procedures on a NorbetraWebDataContext. Each public static method opens and disposes its own
 * context, then hands off to an internal overload that takes a context, so callers that already
 * hold a context can share it across several calls. Insert and Update call UpdateControlFields
 * before running their procedure, and Insert writes the generated key back onto the object.
 * Validate adds field errors to the MVC model state before running the base validation.
 * CalculateLaborRate picks a rate from the call sheet or the facility, then derives nCost from it
 * through GetCost.
 */
using System;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Linq;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.Services.Common;
using Newtonsoft.Json;

namespace bravator.Models
{
	/// <summary>
	/// Table binds the class to dbo.Labor for LINQ to SQL. MetadataType points the validation
	/// attributes at Labor_Metadata. DataServiceKey names nLaborUID as the entity key for data
	/// services.
	/// </summary>
	[Table(Name = "dbo.Labor")]
	[MetadataType(typeof(Labor_Metadata))]
	[DataServiceKey("nLaborUID")] 
	public class Labor : MetTrackModel
	{
		/// <summary>
		/// These are the backing fields for the mapped columns. Each Column attribute's Storage
		/// names one of them, so LINQ to SQL fills the field directly when it materializes a row
		/// and does not go through the setter.
		/// </summary>
		private decimal _nLaborUID;
		private decimal? _nCallSheetUID;
		private decimal _nUserUID;
		private decimal? _nJobNumberUID;
		private decimal? _nCost;
		private decimal? _nRate;
		private decimal? _nCategoryUID;
		private decimal? _nSubCategoryUID;
		private string _cLaborAccount;
		private decimal? _nDuration;
		private DateTime? _tStartTime;
		private DateTime? _tEndTime;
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
		
		/// <summary>
		/// These association targets are plain fields, not EntityRef, so nothing is loaded on
		/// demand. They hold only what has been assigned to them.
		/// </summary>
		private JobNumber _JobNumber;
		
		private User _User;
		
		private Category _Category;
		
		private CallSheet _CallSheet;
		
		private SubCategory _SubCategory;

		static Labor()
		{
			// TypeDescriptor does not read MetadataType by itself. Registering this provider lets
			// TypeDescriptor-based validation see the attributes declared on Labor_Metadata.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Labor)), typeof(Labor));
		}
		public Labor()
		{
            // New instances start with -1 as the key instead of 0. Insert overwrites it with the
            // key returned by the insert procedure.
            nLaborUID = -1;
        }

		/// <summary>
		/// These three overrides give the base model the table name, the key column name and the
		/// key value. The JsonIgnore and ScriptIgnore attributes keep them out of serialized
		/// output.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "Labor";
			}
		}

		[JsonIgnore]
		[ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nLaborUID";
            }
        }

		[JsonIgnore]
		[ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nLaborUID;
            }
        }

		#region static methods

		/// <summary>
		/// Opens a short-lived context only to ask for the next key, and disposes it before
		/// returning.
		/// </summary>
		public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
				return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string UID = "";
            // The procedure returns the key as a string through the ref argument. Decimal.Parse
            // throws FormatException if that string is empty or not numeric.
            db.spl_NextUID("Labor", "", false, ref UID);
            return Decimal.Parse(UID);
        }

		public static Labor Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            } 
        }

		internal static Labor Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row matches the id, so callers must check for
            // null.
            return (from ob in db.spl_Labor_RETRIEVE(id) select ob).FirstOrDefault();
        }

		/// <summary>
        /// Returns a list of Labor.
        /// </summary>
        /// <returns>a list of Labor</returns>
        public static IQueryable<Labor> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db); 
            }
        }

		internal static IQueryable<Labor> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The includeInactive flag is passed to the procedure as 1 or 0. ToList loads the rows
            // while the context is still open, because the public overload disposes it on return.
            // AsQueryable then works on that in-memory list, so any later filters run in memory,
            // not in SQL.
            return (from ob in db.spl_Labor_LIST(includeInactive ? 1 : 0) select ob).ToList().AsQueryable();
        }

		public static IEnumerable<Labor> GetList(Expression<Func<Labor, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);   
            }
        }

		/// <summary>
		/// The predicate is translated to SQL, so it may only use members LINQ to SQL can
		/// translate. Unless includeInactive is set, a row is kept only if lDeleted is 0 and
		/// lActive is nonzero. For example, lActive 1 with lDeleted 0 is kept, while lActive 0 is
		/// dropped. ToList loads the rows before the caller's using block disposes the context.
		/// </summary>
		internal static IEnumerable<Labor> GetList(Expression<Func<Labor, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.Labor.Where(predicate).Select(ob => ob).ToList();
            else
                return db.Labor.Where(predicate).Where(w=>w.lDeleted==0 && w.lActive!=0).Select(ob => ob).ToList();
        }

		#endregion

		#region Database CRUD Methods.

		#region Insert

		internal override decimal Insert(NorbetraWebDataContext db)
        {
			// Runs before the procedure call, so any control fields it stamps are already set when
			// they are passed as arguments below.
			UpdateControlFields(db, StampType.AddStamp);
            decimal? retVal = 0;

            db.spl_Labor_INSERT(this.nCallSheetUID, this.nUserUID, this.nJobNumberUID, this.nCost, this.nRate, this.nCategoryUID, this.nSubCategoryUID, this.cLaborAccount, this.nDuration, this.tStartTime, this.tEndTime, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref retVal);

            // The new key comes back through retVal and is copied onto this instance, so later
            // Update or Delete calls target the inserted row. If the procedure leaves retVal null,
            // .Value throws InvalidOperationException.
            this.nLaborUID = retVal.Value;
            return retVal.Value;
        }

		#endregion

		#region Update

		internal override bool Update(NorbetraWebDataContext db)
        {
			// The update stamp is applied first, so the nUpdateFacilityUID and nUpdateUserUID
			// passed below are those current after stamping.
			UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Labor_UPDATE(this.nLaborUID, this.nCallSheetUID, this.nUserUID, this.nJobNumberUID, this.nCost, this.nRate, this.nCategoryUID, this.nSubCategoryUID, this.cLaborAccount, this.nDuration, this.tStartTime, this.tEndTime, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

            // Always returns true. A failure in the procedure shows up only as an exception from
            // the call above.
            return true;
        }
		#endregion

		#region Delete

		internal override byte Delete(NorbetraWebDataContext db)
        {
			byte? retVal = 0;

            // Delete applies no stamp of its own. The update user and facility sent are whatever
            // values the instance holds. The byte result is the procedure's own return code, and
            // .Value throws if the procedure leaves it null.
            db.spl_Labor_DELETE(this.nLaborUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref retVal );

            return retVal.Value;
        }

		#endregion

		#endregion
		
		/// <summary>
		/// Every mapped setter follows the same steps: compare, SendPropertyChanging, assign,
		/// SendPropertyChanged. Assigning the value a property already holds raises no
		/// notification. UpdateCheck.Never leaves the key out of concurrency checks.
		/// </summary>
		[Required()]
		[Column(Storage="_nLaborUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public decimal nLaborUID
		{
			get
			{
				return this._nLaborUID;
			}
			set
			{
				if ((this._nLaborUID != value))
				{
					this.SendPropertyChanging();
					this._nLaborUID = value;
					this.SendPropertyChanged("nLaborUID");
				}
			}
		}
		
		[ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		[Column(Storage="_nCallSheetUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetUID = value;
					this.SendPropertyChanged("nCallSheetUID");
				}
			}
		}

		[Required()]
		[ForeignKey("User", "Users", "nUserUID")]
		[Column(Storage="_nUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nUserUID
		{
			get
			{
				return this._nUserUID;
			}
			set
			{
				if ((this._nUserUID != value))
				{
					this.SendPropertyChanging();
					this._nUserUID = value;
					this.SendPropertyChanged("nUserUID");
				}
			}
		}
		
		[ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
		[Column(Storage="_nJobNumberUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nJobNumberUID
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
		
		/// <summary>
		/// nCost can be set directly, but CalculateLaborRate replaces it with the value from
		/// GetCost.
		/// </summary>
		[Column(Storage="_nCost", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					this.SendPropertyChanging();
					this._nCost = value;
					this.SendPropertyChanged("nCost");
				}
			}
		}
		
		[Column(Storage="_nRate", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nRate
		{
			get
			{
				return this._nRate;
			}
			set
			{
				if ((this._nRate != value))
				{
					this.SendPropertyChanging();
					this._nRate = value;
					this.SendPropertyChanged("nRate");
				}
			}
		}
		
		[ForeignKey("Category", "Category", "nCategoryUID")]
		[Column(Storage="_nCategoryUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nCategoryUID
		{
			get
			{
				return this._nCategoryUID;
			}
			set
			{
				if ((this._nCategoryUID != value))
				{
					this.SendPropertyChanging();
					this._nCategoryUID = value;
					this.SendPropertyChanged("nCategoryUID");
				}
			}
		}
		
		[ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
		[Column(Storage="_nSubCategoryUID", DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nSubCategoryUID
		{
			get
			{
				return this._nSubCategoryUID;
			}
			set
			{
				if ((this._nSubCategoryUID != value))
				{
					this.SendPropertyChanging();
					this._nSubCategoryUID = value;
					this.SendPropertyChanged("nSubCategoryUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, so longer text fails validation before
		/// it reaches the database.
		/// </summary>
		[StringLength(50)]
		[Column(Storage="_cLaborAccount", DbType="NVarChar(50)", CanBeNull=true)]
		public string cLaborAccount
		{
			get
			{
				return this._cLaborAccount;
			}
			set
			{
				if ((this._cLaborAccount != value))
				{
					this.SendPropertyChanging();
					this._cLaborAccount = value;
					this.SendPropertyChanged("cLaborAccount");
				}
			}
		}
		
		[Column(Storage="_nDuration", DbType="Decimal(18,2)", CanBeNull=true)]
		public decimal? nDuration
		{
			get
			{
				return this._nDuration;
			}
			set
			{
				if ((this._nDuration != value))
				{
					this.SendPropertyChanging();
					this._nDuration = value;
					this.SendPropertyChanged("nDuration");
				}
			}
		}
		
		[Column(Storage="_tStartTime", DbType="DateTime", CanBeNull=true)]
		public DateTime? tStartTime
		{
			get
			{
				return this._tStartTime;
			}
			set
			{
				if ((this._tStartTime != value))
				{
					this.SendPropertyChanging();
					this._tStartTime = value;
					this.SendPropertyChanged("tStartTime");
				}
			}
		}
		
		[Column(Storage="_tEndTime", DbType="DateTime", CanBeNull=true)]
		public DateTime? tEndTime
		{
			get
			{
				return this._tEndTime;
			}
			set
			{
				if ((this._tEndTime != value))
				{
					this.SendPropertyChanging();
					this._tEndTime = value;
					this.SendPropertyChanged("tEndTime");
				}
			}
		}
		
		/// <summary>
		/// The flag is stored as an int, not a bool. The GetList filter treats any nonzero value as
		/// active.
		/// </summary>
		[Required()]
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
		
		/// <summary>
		/// The GetList filter counts only the value 0 as not deleted.
		/// </summary>
		[Required()]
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
		
		[Required()]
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
		
		[Required()]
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
		
		[Required()]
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
		
		[Required()]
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
		
		[Required()]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		
		[Required()]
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
		
		[Required()]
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
		
		[Required()]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		[Required()]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		
		/// <summary>
		/// The setter only stores the reference and does not change nJobNumberUID. Assigning a
		/// different JobNumber leaves the foreign key that is written to the database unchanged.
		/// The same holds for the other associations below.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="JobNumber_Labor", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true)]
		[ScriptIgnore()]
		[JsonIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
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
		
		[System.Data.Linq.Mapping.Association(Name="User_Labor", Storage="_User", ThisKey="nUserUID", OtherKey="nUserUID", IsForeignKey=true)]
		[ScriptIgnore()]
		[JsonIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public User User
		{
			get
			{
				return this._User;
			}
			set
			{
				this._User = value;
			}
		}
		
		[System.Data.Linq.Mapping.Association(Name="Category_Labor", Storage="_Category", ThisKey="nCategoryUID", OtherKey="nCategoryUID", IsForeignKey=true)]
		[ScriptIgnore()]
		[JsonIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Category Category
		{
			get
			{
				return this._Category;
			}
			set
			{
				this._Category = value;
			}
		}
		
		[System.Data.Linq.Mapping.Association(Name="CallSheet_Labor", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
		[ScriptIgnore()]
		[JsonIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public CallSheet CallSheet
		{
			get
			{
				return this._CallSheet;
			}
			set
			{
				this._CallSheet = value;
			}
		}
		
		[System.Data.Linq.Mapping.Association(Name="SubCategory_Labor", Storage="_SubCategory", ThisKey="nSubCategoryUID", OtherKey="nSubCategoryUID", IsForeignKey=true)]
		[ScriptIgnore()]
		[JsonIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public SubCategory SubCategory
		{
			get
			{
				return this._SubCategory;
			}
			set
			{
				this._SubCategory = value;
			}
		}

        public string AuditDisplay
        {
            get
            {
                // Returns an empty string instead of null when no labor account is set.
                return cLaborAccount ?? string.Empty;
            }
        }

        public int lShowNoCharge
        {
            get
            {
                // Returns 1 only when nCost has a value of zero or less. For example, 0 or -5
                // gives 1, while 12.50 gives 0. A null nCost gives 0.
                if ((this.nCost <= 0) && this.nCost.HasValue)
                    return 1;
                else
                    return 0;
            }
        }
        /// <summary>
        /// This property has no Column attribute, so it is never stored with the row. It lives only
        /// on the instance and makes GetCost return 0.
        /// </summary>
        public int lNoCharge { get; set; }

		public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
		{
            // A job number is required only while Funding.IsActive() is true. Otherwise a null
            // nJobNumberUID passes.
            if (Funding.IsActive())
            {
                if (!this.nJobNumberUID.HasValue)
                    state.AddModelError("nJobNumberUID", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
            }

            // Start times up to 360 seconds (six minutes) past the current UTC clock are accepted.
            // A null start time passes, because a lifted comparison with null is false. The value
            // is compared against UtcNow, so it is judged as a UTC time.
            if (this.tStartTime > DateTime.UtcNow.AddSeconds(360))
                state.AddModelError("tStartTime", L.__("CANNOT_BE_IN_THE_FUTURE_MSG"));

            // The duration must be above 0 and at most 24. For example, 24 passes, 24.5 and 0 each
            // add an error, and a null duration adds neither.
            if (this.nDuration > 24 && this.nDuration.HasValue)
                state.AddModelError("nDuration", L.__("CANNOT_BE_MORE_THAN_24_HOURS_MSG"));
            else if (this.nDuration <= 0 && this.nDuration.HasValue)
                state.AddModelError("nDuration", L.__("MUST_BE_GREATER_THAN_0_MSG"));

			// The checks above run first, so their errors sit in the model state alongside any
			// errors the base validation adds.
			this.Validate(state, formData); 
		}

        public void CalculateLaborRate()
        {
            using (var _db = new NorbetraWebDataContext())
            {
                // Without a call sheet, the rate is nRate1 of the current user's active facility.
                // With one, the rate comes from that call sheet. Either result is converted to
                // decimal.
                if (!nCallSheetUID.HasValue)
                    nRate = Convert.ToDecimal(Funding.GetFacilityRate(NorbetraUser.CurrentUser.ActiveFacility, Funding.FacilityRate.nRate1));
                else
                    nRate = Convert.ToDecimal(Funding.GetCallSheetRate(nCallSheetUID.Value));

                // Runs after nRate is assigned, so the cost uses the rate just chosen.
                nCost = GetCost ();
            }
        }

        /// <summary>
        /// Returns 0 whenever lNoCharge is nonzero. Otherwise it returns rate times duration, with
        /// 0 when either value is null. For example, rate 45.50 and duration 2.5 give 113.75, and
        /// rate 45.50 with a null duration gives 0.
        /// </summary>
        public decimal GetCost()
        {
            if (this.lNoCharge != 0)
                return 0;

            var _Cost = nRate * nDuration;
            return _Cost.HasValue ? _Cost.Value : 0;
        }

		/// <summary>
		/// Attributes here are matched to Labor properties by name, and the declared property types
		/// here are not used for that match. The Required attributes therefore apply to nUserUID,
		/// nDuration and tStartTime on Labor.
		/// </summary>
		public class Labor_Metadata
		{
			[Required()]
			public decimal? nUserUID { get; set; }
			[Required()]
			public int nDuration { get; set; }
			[Required()]
			public DateTime tStartTime { get; set; }
		}
	}
}
