/*
 * Maps one row of the dbo.Facilities table for LINQ to SQL and wraps the stored procedures that
 * create, read, list, update and delete those rows. The static GetNewUID, Retrieve and GetList
 * methods each come as a public overload that opens and disposes its own NorbetraWebDataContext,
 * and an internal overload that takes a caller's context so several calls can share one. Insert
 * and Update first stamp control fields through the base class's UpdateControlFields, then pass
 * the columns positionally to a stored procedure. Insert then copies the key the procedure returns
 * into nFacilityUID. Computed properties such as CategoryDescription, Parent and TotalAssets run a
 * fresh database query on every read, and GetCyclicalChildren walks Parent links to detect a loop
 * in the facility hierarchy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// MetadataType points validation and display attributes at Facility_MetaData. The static
    /// constructor below registers the same link with TypeDescriptor, so code that reads attributes
    /// through TypeDescriptor sees the metadata class's attributes as well as those declared here.
    /// </summary>
    [MetadataType(typeof(Facility_MetaData))]
    [System.Data.Services.Common.DataServiceKey("nFacilityUID")]
    [Table(Name = "dbo.Facilities")]
    public class Facility: MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. The Column attributes below name these fields
        /// through Storage, so LINQ to SQL writes them directly when it materializes a row, without
        /// going through the setters or raising change events.
        /// </summary>
        private decimal _nFacilityUID;
        private decimal? _nCategoryUID;
        private decimal? _nSubCategoryUID;
        private decimal? _nParentFacilityUID;
        private decimal? _nRate1;
        private decimal? _nRate2;
        private decimal? _nRate3;
        private decimal? _nTaxRate;
        private string _cFacilityName;
        private string _cFacilityType;
        private string _cFacilityNumber;
        private string _cFacilityWebSite;
        private string _cTaxNumber;
        private string _cIndustryCode;
        private string _cCompanyCode;
        private string _cDivision;
        private string _cDistrict;
        private string _cAccountNumber;
        private string _cFedNumber;
        /// <summary>
        /// Nullable Int columns. Insert and Update pass them to the procedures as they are, so null
        /// stays null rather than becoming 0.
        /// </summary>
        private int? _lManufacturer;
        private int? _lCustomer;
        private int? _lSubContractor;
        private int? _lLab;
        private int? _lHandHeldUse;
        private int? _lNoRecall;
        private int? _lNoTax;
        private int? _lInspectionRate;
        private string _mNotes;
        /// <summary>
        /// Non-nullable flags. The filtering code in this class treats lDeleted == 0 and lActive !=
        /// 0 as a live row.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        /// <summary>
        /// None of the four time fields is sent by Insert or Update; they only receive values read
        /// back from a row or set by other code.
        /// </summary>
        private System.DateTime _tAddTime;
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        private System.DateTime _tUpdateTime;
        private System.DateTime _tMobileTime;
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private decimal? _nImportUID;
        /// <summary>
        /// Association targets. Their setters only store the object: they neither raise change
        /// events nor update the matching key property.
        /// </summary>
        private Facility _ParentFacility;
        private Category _Category;
        private SubCategory _SubCategory;

        /// <summary>
        /// A static constructor runs once, before the first use of the type, so the metadata
        /// provider is registered before any validation or TypeDescriptor lookup on Facility.
        /// </summary>
        static Facility(){
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Facility)), typeof(Facility));
        }
        public Facility()
        {
            // A new instance starts with key -1 until Insert overwrites it with the key the
            // procedure returns. GetCyclicalChildren relies on keys <= 0 to stop its walk, and
            // Parent returns such a blank instance for a facility with no parent.
            nFacilityUID = -1;
        }
        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey override base members so shared base-class code
        /// can address this table generically. All three are hidden from both JSON serializers.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName { get { return "Facilities"; } }
        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName { get { return "nFacilityUID"; } }
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nFacilityUID; } }
 
        /// <summary>
        /// Gets a new UID for an object.
        /// Use this UID ONLY when creating a new object.
        /// </summary>
        /// <returns>UID</returns>
        public static decimal GetNewUID()
        {
            // The context is disposed as soon as the key is returned. This is safe because a
            // decimal carries no reference back to the context.
            using (var db = (new NorbetraWebDataContext()))
                return GetNewUID(db);
        }
        /// <summary>
        /// Gets a new UID for an object.
        /// Use this UID ONLY when creating a new object.
        /// </summary>
        /// <returns>UID</returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next key as text into uid through the ref argument; the
            // initial assignment only satisfies C#'s definite-assignment rule for ref arguments.
            string uid = "";
            db.spl_NextUID("Facilities", "", false, ref uid);
            // decimal.Parse throws a FormatException if the text written back is not a number. It
            // uses the current culture.
            return decimal.Parse(uid);
        }
        public static Facility Retrieve(decimal id)
        {
            // Retrieve is called inside the using block, and FirstOrDefault enumerates the
            // procedure result there. The entity is therefore fully read before the context is
            // disposed.
            using (var db = (new NorbetraWebDataContext())){
                return Retrieve(id, db);
            }
        }
        internal static Facility Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row matches id, so callers must handle a null
            // Facility.
            return db.spl_Facilities_RETRIEVE(id).FirstOrDefault();
        }
        public static IQueryable<Facility> GetList(bool includeInactive = false)
        {
            // Returning past the using block works only because the internal overload has already
            // copied the rows into a list.
            using (var db = (new NorbetraWebDataContext()))
                return GetList(includeInactive, db);
        }
        internal static IQueryable<Facility> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The procedure takes an int flag, so the bool is mapped to 1 or 0. ToList reads every
            // row now, and AsQueryable wraps the in-memory list. Any further Where or OrderBy a
            // caller adds is therefore evaluated in memory, not in SQL.
            return db.spl_Facilities_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }
        public static IEnumerable<Facility> GetList(Expression<Func<Facility,bool>> predicate, bool includeInactive = false)
        {
            using (var db = (new NorbetraWebDataContext()))
                return GetList(predicate, includeInactive, db);
        }
        /// <summary>
        /// Unlike the procedure-based overload, this one queries the mapped Facilities table
        /// directly. LINQ to SQL translates the predicate into SQL, so the expression may use only
        /// members and calls that it can translate.
        /// </summary>
        internal static IEnumerable<Facility> GetList(Expression<Func<Facility, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true, the predicate is the only filter, so deleted and inactive
            // rows are returned too.
            if (includeInactive)
            {
                return (from ob in db.Facilities.Where(predicate) select ob).ToList();
            }
            else
            {
                // The live-row filter is added to the same SQL query. For example, a row with
                // lActive = 2 and lDeleted = 0 passes, while lActive = 0 or lDeleted = 1 excludes
                // it. ToList runs the query before the public overload disposes the context.
                return (from ob in db.Facilities.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
            }
        }
        /// <summary>
        /// Saves this object as a new row and returns the new key. GetNewUID is not involved: the
        /// key comes back from the insert procedure itself.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping happens before the argument list is built, so the add-stamp values
            // UpdateControlFields sets are the ones the procedure receives.
            UpdateControlFields(db, StampType.AddStamp);
            // Receives the new key through the ref parameter. The starting 0 is always replaced by
            // whatever the procedure writes.
            decimal? nFacilityUID = 0;
            // Arguments are positional and must stay in the procedure's parameter order; a
            // reordering that keeps the types compatible would store values in the wrong columns
            // without an error. The key, the time fields and the update-stamp pair are not sent.
            db.spl_Facilities_INSERT( this.nCategoryUID, this.nSubCategoryUID, this.nParentFacilityUID, this.nRate1, this.nRate2, this.nRate3, this.nTaxRate, this.cFacilityName, this.cFacilityType, this.cFacilityNumber, this.cFacilityWebSite, this.cTaxNumber, this.cIndustryCode, this.cCompanyCode, this.cDivision, this.cDistrict, this.cAccountNumber, this.cFedNumber, this.lManufacturer, this.lCustomer, this.lSubContractor, this.lLab, this.lHandHeldUse, this.lNoRecall, this.lNoTax, this.lInspectionRate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nFacilityUID);
            // Writing through the property raises the change events, and later Update and Delete
            // calls use this key. .Value throws InvalidOperationException if the procedure leaves
            // the output null.
            this.nFacilityUID = nFacilityUID.Value;
            return nFacilityUID.Value; 
        }
        /// <summary>
        /// Writes every editable column back to the row identified by nFacilityUID. Call it only
        /// after Insert or Retrieve has given the object a real key.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // The update stamp is applied before the argument list is read, so nUpdateFacilityUID
            // and nUpdateUserUID below carry the stamped values.
            UpdateControlFields(db, StampType.UpdateStamp);
            decimal PKID = this.nFacilityUID;
            // Same positional order as Insert, with the key first and the update-stamp pair in
            // place of the add-stamp pair.
            db.spl_Facilities_UPDATE( PKID, this.nCategoryUID, this.nSubCategoryUID, this.nParentFacilityUID, this.nRate1, this.nRate2, this.nRate3, this.nTaxRate, this.cFacilityName, this.cFacilityType, this.cFacilityNumber, this.cFacilityWebSite, this.cTaxNumber, this.cIndustryCode, this.cCompanyCode, this.cDivision, this.cDistrict, this.cAccountNumber, this.cFedNumber, this.lManufacturer, this.lCustomer, this.lSubContractor, this.lLab, this.lHandHeldUse, this.lNoRecall, this.lNoTax, this.lInspectionRate, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is always true; a failed procedure call surfaces only as an exception
            // thrown by the call above.
            return true;
        }
        /// <summary>
        /// Delete does not call UpdateControlFields, so the update-stamp values passed here are
        /// whatever the object last held.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure reports its outcome in this byte through the ref argument. The
            // starting 0 is replaced by the procedure's value.
            byte? _result = 0;
            db.spl_Facilities_DELETE(this.nFacilityUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref _result);
            // .Value throws InvalidOperationException if the procedure leaves the output null.
            // Otherwise the byte is returned unchanged for the caller to interpret.
            return _result.Value;
        }
        /// <summary>
        /// The primary key column. UpdateCheck.Never keeps it out of LINQ to SQL's optimistic
        /// concurrency comparison, and Required makes model validation demand a value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required]
        public decimal nFacilityUID
        {
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				// Every mapped setter follows the same pattern. Assigning an equal value raises
				// nothing. Otherwise the changing event is raised before the field is written and
				// the changed event after, and the string literal passed must match the property
				// name if the property is renamed.
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}

        /// <summary>
        /// Like the other nullable keys, null means no related row, and the comparison in the
        /// setter treats null and null as equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCategoryUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("Category", "Category", "nCategoryUID")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSubCategoryUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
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
        /// A self-reference to another facility's nFacilityUID forms the hierarchy that Parent and
        /// GetCyclicalChildren walk. Nothing here stops it from pointing at the facility itself or
        /// forming a loop.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nParentFacilityUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal? nParentFacilityUID
        {
            get
            {
                return this._nParentFacilityUID;
            }
            set
            {
                if ((this._nParentFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nParentFacilityUID = value;
                    this.SendPropertyChanged("nParentFacilityUID");
                }
            }
        }

        /// <summary>
        /// Decimal(18,4) allows 14 digits before the point and 4 after, so a rate such as
        /// 12345678901234.5678 is the widest that fits.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nRate1", DbType="Decimal(18,4)", CanBeNull=true)]
        public decimal? nRate1
        {
            get
            {
                return this._nRate1;
            }
            set
            {
                if ((this._nRate1 != value))
                {
                    this.SendPropertyChanging();
                    this._nRate1 = value;
                    this.SendPropertyChanged("nRate1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nRate2", DbType="Decimal(18,4)", CanBeNull=true)]
        public decimal? nRate2
        {
            get
            {
                return this._nRate2;
            }
            set
            {
                if ((this._nRate2 != value))
                {
                    this.SendPropertyChanging();
                    this._nRate2 = value;
                    this.SendPropertyChanged("nRate2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nRate3", DbType="Decimal(18,4)", CanBeNull=true)]
        public decimal? nRate3
        {
            get
            {
                return this._nRate3;
            }
            set
            {
                if ((this._nRate3 != value))
                {
                    this.SendPropertyChanging();
                    this._nRate3 = value;
                    this.SendPropertyChanged("nRate3");
                }
            }
        }

        /// <summary>
        /// Decimal(12,3) leaves 9 digits before the point and 3 after, a smaller range than the
        /// three rate columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTaxRate", DbType="Decimal(12,3)", CanBeNull=true)]
        public decimal? nTaxRate
        {
            get
            {
                return this._nTaxRate;
            }
            set
            {
                if ((this._nTaxRate != value))
                {
                    this.SendPropertyChanging();
                    this._nTaxRate = value;
                    this.SendPropertyChanged("nTaxRate");
                }
            }
        }

        /// <summary>
        /// StringLength(100) matches NVarChar(100), so model validation can reject a longer name
        /// before it reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFacilityName", DbType="NVarChar(100)", CanBeNull=true)]
        [StringLength(100)]
        public string cFacilityName
        {
            get
            {
                return this._cFacilityName;
            }
            set
            {
                if ((this._cFacilityName != value))
                {
                    this.SendPropertyChanging();
                    this._cFacilityName = value;
                    this.SendPropertyChanged("cFacilityName");
                }
            }
        }

        /// <summary>
        /// The other text columns repeat this pairing at 50 characters: the StringLength value must
        /// be kept in step with the NVarChar size if either changes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFacilityType", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cFacilityType
        {
            get
            {
                return this._cFacilityType;
            }
            set
            {
                if ((this._cFacilityType != value))
                {
                    this.SendPropertyChanging();
                    this._cFacilityType = value;
                    this.SendPropertyChanged("cFacilityType");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFacilityNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cFacilityNumber
        {
            get
            {
                return this._cFacilityNumber;
            }
            set
            {
                if ((this._cFacilityNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cFacilityNumber = value;
                    this.SendPropertyChanged("cFacilityNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFacilityWebSite", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cFacilityWebSite
        {
            get
            {
                return this._cFacilityWebSite;
            }
            set
            {
                if ((this._cFacilityWebSite != value))
                {
                    this.SendPropertyChanging();
                    this._cFacilityWebSite = value;
                    this.SendPropertyChanged("cFacilityWebSite");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTaxNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cTaxNumber
        {
            get
            {
                return this._cTaxNumber;
            }
            set
            {
                if ((this._cTaxNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cTaxNumber = value;
                    this.SendPropertyChanged("cTaxNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cIndustryCode", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cIndustryCode
        {
            get
            {
                return this._cIndustryCode;
            }
            set
            {
                if ((this._cIndustryCode != value))
                {
                    this.SendPropertyChanging();
                    this._cIndustryCode = value;
                    this.SendPropertyChanged("cIndustryCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCompanyCode", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cCompanyCode
        {
            get
            {
                return this._cCompanyCode;
            }
            set
            {
                if ((this._cCompanyCode != value))
                {
                    this.SendPropertyChanging();
                    this._cCompanyCode = value;
                    this.SendPropertyChanged("cCompanyCode");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDivision", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cDivision
        {
            get
            {
                return this._cDivision;
            }
            set
            {
                if ((this._cDivision != value))
                {
                    this.SendPropertyChanging();
                    this._cDivision = value;
                    this.SendPropertyChanged("cDivision");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDistrict", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cDistrict
        {
            get
            {
                return this._cDistrict;
            }
            set
            {
                if ((this._cDistrict != value))
                {
                    this.SendPropertyChanging();
                    this._cDistrict = value;
                    this.SendPropertyChanged("cDistrict");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAccountNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cAccountNumber
        {
            get
            {
                return this._cAccountNumber;
            }
            set
            {
                if ((this._cAccountNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cAccountNumber = value;
                    this.SendPropertyChanged("cAccountNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFedNumber", DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
        public string cFedNumber
        {
            get
            {
                return this._cFedNumber;
            }
            set
            {
                if ((this._cFedNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cFedNumber = value;
                    this.SendPropertyChanged("cFedNumber");
                }
            }
        }

        /// <summary>
        /// As with the other nullable Int columns here, no range is enforced in this class; any int
        /// or null is accepted and sent on.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lManufacturer", DbType="Int", CanBeNull=true)]
        public int? lManufacturer
        {
            get
            {
                return this._lManufacturer;
            }
            set
            {
                if ((this._lManufacturer != value))
                {
                    this.SendPropertyChanging();
                    this._lManufacturer = value;
                    this.SendPropertyChanged("lManufacturer");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lCustomer", DbType="Int", CanBeNull=true)]
        public int? lCustomer
        {
            get
            {
                return this._lCustomer;
            }
            set
            {
                if ((this._lCustomer != value))
                {
                    this.SendPropertyChanging();
                    this._lCustomer = value;
                    this.SendPropertyChanged("lCustomer");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSubContractor", DbType="Int", CanBeNull=true)]
        public int? lSubContractor
        {
            get
            {
                return this._lSubContractor;
            }
            set
            {
                if ((this._lSubContractor != value))
                {
                    this.SendPropertyChanging();
                    this._lSubContractor = value;
                    this.SendPropertyChanged("lSubContractor");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lLab", DbType="Int", CanBeNull=true)]
        public int? lLab
        {
            get
            {
                return this._lLab;
            }
            set
            {
                if ((this._lLab != value))
                {
                    this.SendPropertyChanging();
                    this._lLab = value;
                    this.SendPropertyChanged("lLab");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHandHeldUse", DbType="Int", CanBeNull=true)]
        public int? lHandHeldUse
        {
            get
            {
                return this._lHandHeldUse;
            }
            set
            {
                if ((this._lHandHeldUse != value))
                {
                    this.SendPropertyChanging();
                    this._lHandHeldUse = value;
                    this.SendPropertyChanged("lHandHeldUse");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoRecall", DbType="Int", CanBeNull=true)]
        public int? lNoRecall
        {
            get
            {
                return this._lNoRecall;
            }
            set
            {
                if ((this._lNoRecall != value))
                {
                    this.SendPropertyChanging();
                    this._lNoRecall = value;
                    this.SendPropertyChanged("lNoRecall");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lNoTax", DbType="Int", CanBeNull=true)]
        public int? lNoTax
        {
            get
            {
                return this._lNoTax;
            }
            set
            {
                if ((this._lNoTax != value))
                {
                    this.SendPropertyChanging();
                    this._lNoTax = value;
                    this.SendPropertyChanged("lNoTax");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lInspectionRate", DbType="Int", CanBeNull=true)]
        public int? lInspectionRate
        {
            get
            {
                return this._lInspectionRate;
            }
            set
            {
                if ((this._lInspectionRate != value))
                {
                    this.SendPropertyChanging();
                    this._lInspectionRate = value;
                    this.SendPropertyChanged("lInspectionRate");
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) has no practical length cap, which is why this column has no StringLength
        /// attribute.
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

        /// <summary>
        /// Overrides a base-class member so shared code can read the flag. Any nonzero value counts
        /// as active in this class's filters, not only 1.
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

        /// <summary>
        /// Only 0 counts as not deleted in GetList and GetAssetCount; any other value hides the row
        /// there.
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

        /// <summary>
        /// Insert sends this field and nAddUserUID; Update sends the update-stamp pair instead, so
        /// these two are not rewritten after the row exists.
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

        /// <summary>
        /// Non-nullable and Required. Because neither procedure call in this class sends it, its
        /// value on a new object stays whatever the base class or caller assigned.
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

        /// <summary>
        /// Update sends this field and nUpdateUserUID, and Delete sends both without restamping
        /// them first.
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

        /// <summary>
        /// NOT NULL in the mapping, yet never sent by Insert or Update in this class.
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

        /// <summary>
        /// The only nullable control time. A row with no value maps to null rather than a default
        /// DateTime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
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
        /// Sent by both Insert and Update, so whatever value the object holds is written back on
        /// every save.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
        /// Links nParentFacilityUID to the parent's nFacilityUID. It is hidden from serializers,
        /// which would otherwise follow parent links, and from IntelliSense; Parent below fetches
        /// the parent by key instead of using this field.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_Facility", Storage="_ParentFacility", ThisKey="nParentFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
        [ScriptIgnore, JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility ParentFacility
        {
            get
            {
                return this._ParentFacility;
            }
            set
            {
                this._ParentFacility = value;
            }
        }

        /// <summary>
        /// As with ParentFacility, assigning here does not change nCategoryUID, so a save still
        /// sends the old key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Facility", Storage="_Category", ThisKey="nCategoryUID", OtherKey="nCategoryUID", IsForeignKey=true)]
        [ScriptIgnore, JsonIgnore]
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

        /// <summary>
        /// Assigning here does not change nSubCategoryUID, and only the key property is sent on
        /// save.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="SubCategory_Facility", Storage="_SubCategory", ThisKey="nSubCategoryUID", OtherKey="nSubCategoryUID", IsForeignKey=true)]
        [ScriptIgnore, JsonIgnore]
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

        /// <summary>
        /// Label used for audit display: the name if it is not null, else the number, else an empty
        /// string. For example, name null and number "F-7" gives "F-7". An empty name is not null,
        /// so it is returned as is.
        /// </summary>
        public string AuditDisplay
        {
            get { return this.cFacilityName ?? this.cFacilityNumber ?? String.Empty; }
        }
        public string CategoryDescription
        {
            get
            {
                // A null key returns an empty string without touching the database. Otherwise
                // every read runs a Category.Retrieve query.
                if (this.nCategoryUID == null) return "";
                return bravator.Models.Category.Retrieve(this.nCategoryUID.Value).cDescription;
            }
        }
        public string SubCategoryDescription
        {
            get
            {
                // Same rule as CategoryDescription: a null key gives "" with no query, and
                // otherwise each read runs SubCategory.Retrieve.
                if (this.nSubCategoryUID == null) return "";
                return bravator.Models.SubCategory.Retrieve(this.nSubCategoryUID.Value).cDescription;
            }
        }

        /// <summary>
        /// Validates posted data into state. The db and formData arguments are not used here.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        { 
            // The check runs only when the posted data contained a cFacilityName entry. If the
            // field was not posted at all, no error is added here; if it was posted empty, the
            // localized message is attached to that field.
            if(state.ContainsKey("cFacilityName") && string.IsNullOrEmpty(state["cFacilityName"].Value.AttemptedValue))
            {
                state.AddModelError("cFacilityName", L.__("YOU_CANNOT_SUPPLY_BLANK_FACILITY_NAME_MSG"));
            } 
            // Calls the base validation overload that takes the state and null, so base-class
            // checks still run after the name check, whether or not an error was added.
            base.Validate(state, null);
        }


        /// <summary>
        /// Each read opens a context and runs a COUNT query, so reading it for every row in a list
        /// costs one query per row.
        /// </summary>
        public int TotalAssets
        {
            get { return GetAssetCount(); }
        }

        /// <summary>
        /// Hidden from serializers because each read queries the database and can walk an
        /// arbitrarily long chain.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public Facility Parent
        {
            get
            {
                // With no parent key, this returns a new blank Facility with key -1 rather than
                // null. GetCyclicalChildren uses that key to detect the top of the chain. Retrieve
                // can still return null when the stored key matches no row.
                if (this.nParentFacilityUID == null)
                    return new Facility();
                else
                    return Facility.Retrieve(decimal.Parse(nParentFacilityUID.Value.ToString()));
            }
        }

        /// <summary>
        /// Counts live assets linked to this facility with the same live-row rule as GetList,
        /// evaluated as one SQL COUNT. The context is disposed before the count is returned.
        /// </summary>
        private int GetAssetCount()
        {
            int TempInt;
            using(var db = new NorbetraWebDataContext()){
                TempInt = db.Assets.Count(assets => assets.lDeleted == 0 &&
                                                               assets.lActive != 0 &&
                                                               assets.nFacilityUID == this.nFacilityUID);
            }
            return TempInt;
        }

        /// <summary>
        /// Walks upward from current through Parent, recording each key. It returns the first
        /// facility reached whose key was already seen, which is where a loop in the hierarchy
        /// closes. It returns null when the chain ends or the step budget runs out.
        /// </summary>
        public static Facility GetCyclicalChildren(Facility current)
        {
            // The post-decrement test checks 100, 99, ..., 1 as true and 0 as false, so the loop
            // body runs at most 101 times. A loop longer than that is reported as no loop.
            int maximumRetries = 100;
            List<decimal> loopedUIDs = new List<decimal>();
            Facility cyclicalParent = null;
            do
            {
                // Trace for A(1) → B(2) → A: the walk records 1, moves to B, records 2, and moves
                // to A. Key 1 is already in the list, so A is returned.
                if(loopedUIDs.Contains(current.nFacilityUID)){
                    cyclicalParent = current;
                    break;
                }
                
                loopedUIDs.Add(current.nFacilityUID);
                // Each step runs a Retrieve query. The condition below evaluates the new current's
                // Parent again, which runs another query for that row.
                current = current.Parent;
                
                // Ends the walk with no loop found. A root's Parent is the blank key -1 instance,
                // so the walk stops on the following step when current is that blank object. A
                // parent key that matches no row makes current null and also stops the walk.
                if(current == null || current.Parent == null || current.nFacilityUID <= 0){
                    break;
                }
            } while(maximumRetries-- > 0);
            // Null means no loop was detected within the budget; otherwise it is the facility at
            // which the chain revisits a key.
            return cyclicalParent;
        }
    }
}
