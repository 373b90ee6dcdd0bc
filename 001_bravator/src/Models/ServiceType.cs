/*
 * Maps the dbo.ServiceTypes table to an entity and wraps its stored procedures for key allocation,
 * retrieval, listing, insert, update and delete. Each public static helper opens and disposes its
 * own NorbetraWebDataContext and hands off to an internal overload that takes a caller's context,
 * so work already inside a context can reuse it. Insert and Update stamp the control fields
 * through UpdateControlFields before the procedure call, and Insert writes the generated key back
 * onto the instance. Validate adds a duplicate-name check after the base validation, and
 * IsCalibration classifies service type names by matching text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(bravator.Models.ServiceType_MetaData))]
    [System.Data.Services.Common.DataServiceKey("nServiceTypeUID")]
	[System.Data.Linq.Mapping.Table(Name="dbo.ServiceTypes")]
    public partial class ServiceType : MetTrackModel
    {
        /// <summary>
        /// Runs once, before the type is first used, and registers the associated metadata provider
        /// so that TypeDescriptor-based consumers also see the attributes declared on
        /// ServiceType_MetaData, not only on this class.
        /// </summary>
        static ServiceType()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ServiceType)), typeof(ServiceType));

        }

		/// <summary>
		/// Backing fields for the mapped columns; each ColumnAttribute names its field in the
		/// Storage string, so renaming a field means updating that string too.
		/// </summary>
		private decimal _nServiceTypeUID;	
		private string _cServiceName;	
		private string _cServiceType;	
		private int _lRecalled;	
		private string _mNotes;	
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
        /// A key of -1 marks an instance that has not been saved; Insert replaces it with the key
        /// the insert procedure returns.
        /// </summary>
        public ServiceType()
        {
			nServiceTypeUID = -1;	
        }

        /// <summary>
        /// Both serializer attributes are needed because ScriptIgnore is read by
        /// JavaScriptSerializer and JsonIgnore by Newtonsoft.Json.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get
            {
                return "ServiceTypes";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nServiceTypeUID";
            }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nServiceTypeUID;
            }
        }

        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                return GetNewUID(dataContext);
            }
        }

        /// <summary>
        /// The procedure writes the next key as text into myUID through the ref argument; if that
        /// text is not a decimal number, Parse throws FormatException.
        /// </summary>
        static internal decimal GetNewUID(NorbetraWebDataContext db)
        {
            var myUID = "";
            db.spl_NextUID("ServiceTypes", "", false, ref myUID);
            return Decimal.Parse(myUID);
        }

        /// <summary>
        /// The entity comes out of FirstOrDefault already loaded, so it can still be used after the
        /// using block disposes the context.
        /// </summary>
        public static ServiceType Retrieve(decimal id)
        {
            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                return Retrieve(id, dataContext);
            }
        }

        internal static ServiceType Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Returns null when the procedure yields no row for the id.
            return db.spl_ServiceTypes_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload runs the procedure and loads the rows with ToList before
        /// AsQueryable, so the result can still be queried after the context is disposed; any
        /// further Where runs in memory, not as SQL.
        /// </summary>
        public static IQueryable<ServiceType> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, dataContext);
            }
        }

        internal static IQueryable<ServiceType> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The procedure takes an int flag, so true is passed as 1 and false as 0.
            return db.spl_ServiceTypes_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        public static IEnumerable<ServiceType> GetList(Expression<Func<ServiceType, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext dataContext = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, dataContext);
            }
        }

        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL translates it into SQL against the
        /// table instead of going through the list procedure.
        /// </summary>
        internal static IEnumerable<ServiceType> GetList(Expression<Func<ServiceType, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var objects = from ob in db.ServiceTypes.Where(predicate)
                              select ob;


                return objects.ToList<ServiceType>();
            }
            else
            {
                // Without includeInactive, only rows with lDeleted equal to 0 and a nonzero
                // lActive are kept; for example lActive 2 with lDeleted 0 passes, while lActive 1
                // with lDeleted 1 is dropped.
                var objects = from ob in db.ServiceTypes.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                              select ob;


                // ToList runs the query while the context is still open, which the public overload
                // needs because it disposes the context as soon as this returns.
                return objects.ToList<ServiceType>();
            }
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping comes first so that the add fields passed to the procedure below already
            // hold their new values.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? result = 0;
                db.spl_ServiceTypes_INSERT(cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
			// The key is copied back so that later Update or Delete calls on this instance target
			// the new row; result.Value throws InvalidOperationException if the procedure leaves
			// the key null.
			nServiceTypeUID = result.Value;
            return result.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
			// The update stamp must be set before the call because nUpdateFacilityUID and
			// nUpdateUserUID are sent to the procedure.
			this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ServiceTypes_UPDATE(nServiceTypeUID, cServiceName, cServiceType, lRecalled, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call completes; failures reach the caller only
            // as exceptions.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // The update user and facility are not re-stamped here, so they carry whatever values
            // the instance last held; the procedure reports its outcome through the ref byte.
            db.spl_ServiceTypes_DELETE(this.nServiceTypeUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key column out of LINQ to SQL's optimistic concurrency
        /// comparison.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nServiceTypeUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
		public decimal nServiceTypeUID
		{
			get
			{
				return this._nServiceTypeUID;
			}
			set
			{
				// The setter raises no notifications when the new value equals the current one;
				// the same pattern holds for every mapped property below.
				if ((this._nServiceTypeUID != value))
				{
                    this.SendPropertyChanging();
					this._nServiceTypeUID = value;
                    this.SendPropertyChanged("nServiceTypeUID");
				}
			}
		}


        /// <summary>
        /// AllowEmptyStrings lets an empty name pass the Required check while null still fails, and
        /// StringLength(50) matches the NVarChar(50) column.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cServiceName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cServiceName
		{
			get
			{
				return this._cServiceName;
			}
			set
			{
				if ((this._cServiceName != value))
				{
                    this.SendPropertyChanging();
					this._cServiceName = value;
                    this.SendPropertyChanged("cServiceName");
				}
			}
		}


        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cServiceType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
		public string cServiceType
		{
			get
			{
				return this._cServiceType;
			}
			set
			{
				if ((this._cServiceType != value))
				{
                    this.SendPropertyChanging();
					this._cServiceType = value;
                    this.SendPropertyChanged("cServiceType");
				}
			}
		}


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lRecalled", DbType="Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
		public int lRecalled
		{
			get
			{
				return this._lRecalled;
			}
			set
			{
				if ((this._lRecalled != value))
				{
                    this.SendPropertyChanging();
					this._lRecalled = value;
                    this.SendPropertyChanged("lRecalled");
				}
			}
		}


        /// <summary>
        /// The only nullable text column and the only one without validation attributes, so null is
        /// accepted and its length is bounded only by NVarChar(MAX).
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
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


        /// <summary>
        /// Stored as an int flag; the inactive filter in GetList treats 0 as inactive and any other
        /// value as active.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]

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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull = false)]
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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]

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


        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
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


        /// <summary>
        /// Nullable comparison is lifted, so setting null over null raises nothing, while changing
        /// between null and a date raises both notifications.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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


        /// <summary>
        /// Unlike the other control fields this is not an override; it is passed to both the insert
        /// and the update procedure.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// Joins the two fields with two spaces; a name of "Pump" and a type of "Repair" give "Pump
        /// Repair", and a null field contributes nothing.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cServiceName + "  " + cServiceType;
            }
        }

        /// <summary>
        /// The base checks run first, and the database lookup is skipped when they have already
        /// failed.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            base.Validate(state);
            if (!state.IsValid) return;
            decimal id = 0;
            // If the key is absent or not a number, id stays 0 and the record is handled as new.
            if (state.ContainsKey("nServiceTypeUID")) Decimal.TryParse(state["nServiceTypeUID"].Value.AttemptedValue, out id);
            // For an existing record, the stored row is loaded so the posted name can be compared
            // against the saved one.
            ServiceType ob = id > 0 ? ServiceType.Retrieve(id, db) : new ServiceType();

            //Duplicate name
            bool checkSerivceName = (id == 0 || (state.ContainsKey("cServiceName") && state["cServiceName"].Value.AttemptedValue != ob.cServiceName));
            // The check runs for new records, or when the posted name differs from the stored one
            // under ordinal, case-sensitive comparison; renaming "pump" to "Pump" therefore
            // triggers it.
            if (checkSerivceName)
            {
                string sServiceName = state["cServiceName"].Value.AttemptedValue;
                // The list is loaded with the include flag set to 0 and then filtered in memory;
                // excluding the record's own id stops an edit from matching itself, and names are
                // matched case-insensitively.
                ServiceType duplicate  = ServiceType.GetList(false, db).Where(w => w.nServiceTypeUID != id && w.cServiceName.Equals(sServiceName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                // The error is keyed to cServiceName so that it attaches to that field's entry in
                // the model state.
                if(duplicate != null)
                    state.AddModelError("cServiceName", L.__("THIS_SERVICE_NAME_ALREADY_EXISTS_MSG"));
            }
        }



        /// <summary>
        /// Determine if a service type is for calibration (if true, it is).
        /// </summary>
        /// <param name="serviceType">the name of the service type</param>
        /// <param name="anyRecallable">If true, then a scheduled (but not unscheduled) service type counts too</param>
        public static bool IsCalibration(string serviceType, bool anyRecallable = false)
        {
            // A null name is never treated as calibration.
            if (serviceType == null) return false;
            // In this mode the matches are case-insensitive substrings, and the calibration test
            // comes first: "Unscheduled Calibration" is true, "Scheduled Maintenance" is true, and
            // "Unscheduled Repair" is false, even though "unscheduled" contains "scheduled".
            if (anyRecallable)
            {
                if (serviceType.IndexOf("calibration", StringComparison.OrdinalIgnoreCase) >= 0) return true;
                if (serviceType.IndexOf("scheduled", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (serviceType.IndexOf("unscheduled", StringComparison.OrdinalIgnoreCase) >= 0) return false;
                    else return true;
                }
                else return false;
            }
            else
            {
                // Only a whole-string match counts here, compared case-insensitively under the
                // current culture: "CALIBRATION" is true, while "Annual Calibration" is false.
                if (String.Compare(serviceType, "calibration", true) == 0) return true;
                return false;
            }
        }
    }
}
