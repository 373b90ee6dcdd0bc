/*
 * Maps one row of dbo.CallSheetPartsLink, which ties a call sheet to a part with a job number,
 * used date, quantity, cost, status flags and add/update stamps, onto a LINQ to SQL entity built
 * on MetTrackModel. The static Retrieve, GetList and GetNewUID methods either open and dispose
 * their own NorbetraWebDataContext or use one the caller passes in. Reads go through stored
 * procedures, or through the mapped table when a predicate is given. Writes go through the Insert,
 * Update and Delete overrides, which call stored procedures; Insert and Update first stamp the
 * control fields. Validate checks this row's own rules before handing off to the base class, and
 * AuditDisplay loads the related call sheet and part on demand to build its text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// LINQ to SQL binds the class to dbo.CallSheetPartsLink, and DataServiceKey names the key for
    /// data services. MetadataType takes extra validation attributes from CallSheetPart_MetaData,
    /// and the static constructor below registers them.
    /// </summary>
    [Table(Name="dbo.CallSheetPartsLink")]
    [DataServiceKey("nCallSheetPartLinkUID")]
    [MetadataType(typeof(CallSheetPart_MetaData))]
    public class CallSheetPartsLink : MetTrackModel
    {
        /// <summary>
        /// Each Column attribute names one of these fields as its Storage, so LINQ to SQL fills the
        /// field directly when loading a row and skips the setter and its change notifications.
        /// </summary>
        private decimal _nCallSheetPartLinkUID;
        
        private decimal _nCallSheetUID;
        
        private decimal _nPartUID;
        
        /// <summary>
        /// This is the only optional foreign key. Validate makes it required while funding is
        /// active.
        /// </summary>
        private System.Nullable<decimal> _nJobNumberUID;
        
        private System.DateTime _tUsedDate;
        
        private int _nQuantity;
        
        private decimal _nCost;
        
        /// <summary>
        /// These int flags decide visibility: the predicate overload of GetList keeps only rows
        /// with lDeleted == 0 and lActive != 0 unless inactive rows are requested.
        /// </summary>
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
        /// The association caches below are not serialized. AuditDisplay fills Part and CallSheet
        /// when they are still null.
        /// </summary>
        private JobNumber _JobNumber;
        
        private Part _Part;

        private CallSheet _CallSheet;

        public string AuditDisplay
        {
            get
            {
                // An id of 0 or -1 is not yet set (the constructor gives the link's own key -1), so no
                // lookup is tried for a record that does not exist yet.
                if (nCallSheetUID <= 0 || nPartUID <= 0)
                {
                    return string.Empty;
                }

                // A call sheet the caller has already attached is reused, which saves a database
                // round trip. The same holds for Part below.
                if (CallSheet == null)
                {
                    CallSheet = Models.CallSheet.Retrieve(nCallSheetUID);
                }
                if (Part == null)
                {
                    Part = Models.Part.Retrieve(nPartUID);
                }
                // The two display texts are joined with two spaces, so "A" and "B" give "A  B".
                return CallSheet.AuditDisplay + "  " + Part.AuditDisplay;
            }
        }

        /// <summary>
        /// Only the first failing check is reported, because each one returns at once. A missing
        /// job number therefore hides a future-date error, and base validation runs only when both
        /// local checks pass.
        /// </summary>
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            if (Helpers.Funding.IsActive()) 
            {
                if (this.nJobNumberUID == null)
                {
                    state.AddModelError("nJobNumberUID", L.__("THIS_VALUE_IS_REQUIRED_MSG"));
                    return;
                }
            }
            // This allows up to one day past the current local time. At 10:00 on Tuesday, a used
            // date of Wednesday 09:59 passes and Wednesday 10:01 fails.
            if (tUsedDate > DateTime.Now.AddDays(1))
            {
                state.AddModelError("tUsedDate", L.__("DATE_CANNOT_BE_IN_THE_FUTURE_ERROR_MESSAGE"));
                return;
            }         
            base.Validate(db, state, formData);
        }

        /// <summary>
        /// Sets nCost to the part's item price alone, without multiplying by nQuantity. A null
        /// price gives 0. The part is looked up again each time, and the Part property is left
        /// unchanged.
        /// </summary>
        public void CalculateCost()
        {
            var p = Part.Retrieve(this.nPartUID);
            this.nCost = p.nItemPrice ?? 0;
        }

        /// <summary>
        /// Runs once, before the type is first used. It lets TypeDescriptor-based consumers such as
        /// MVC model validation see the attributes declared on CallSheetPart_MetaData.
        /// </summary>
        static CallSheetPartsLink()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetPartsLink)), typeof(CallSheetPartsLink));
        }

        /// <summary>
        /// The key of -1 marks an unsaved row. Insert replaces it with the key the database
        /// returns.
        /// </summary>
        public CallSheetPartsLink()
        {
            nCallSheetPartLinkUID = -1;
        }

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep this bookkeeping out of both JavaScriptSerializer and
        /// Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "CallSheetPartsLink"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetPartLinkUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get { return nCallSheetPartLinkUID; }
        }

        /// <summary>
        /// The public overloads own and dispose their context. The internal overloads let one
        /// caller run several operations against a shared context.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// The stored procedure returns the next key as text through the ref argument.
        /// decimal.Parse throws if that text is not a number.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUID = "";
            db.spl_NextUID("CallSheetPartsLink", "", false, ref newUID);
            return decimal.Parse(newUID);
        }

        public static CallSheetPartsLink Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static CallSheetPartsLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row has this key.
            return db.spl_CallSheetPartsLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context is disposed on return, so this relies on the internal overload having
        /// already copied the results into memory.
        /// </summary>
        public static IQueryable<CallSheetPartsLink> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// ToList runs the procedure at once, so the IQueryable returned is backed by an in-memory
        /// list and still works after the context is gone. The flag is passed to the procedure as 1
        /// or 0.
        /// </summary>
        internal static IQueryable<CallSheetPartsLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            return db.spl_CallSheetPartsLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<CallSheetPartsLink> GetList(Expression<Func<CallSheetPartsLink, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the overloads above, this one queries the mapped table, so the predicate and the
        /// active/deleted filter are translated into SQL. ToList makes the query run before a
        /// caller-owned context can be disposed.
        /// </summary>
        internal static IEnumerable<CallSheetPartsLink> GetList(Expression<Func<CallSheetPartsLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                return (from ob in db.CallSheetPartsLink.Where(predicate)
                        select ob).ToList();
            }
            return (from ob in db.CallSheetPartsLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob).ToList();
        }

        /// <summary>
        /// The add stamp is applied first so the values passed to the procedure are current. The
        /// new key comes back through the ref argument and is written onto this object so later
        /// Update or Delete calls target the new row. newUID.Value throws if the procedure leaves
        /// it null.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            decimal? newUID = 0;
            db.spl_CallSheetPartsLink_INSERT(nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID);
            nCallSheetPartLinkUID = newUID.Value;
            return newUID.Value;
        }

        /// <summary>
        /// Stamps the update fields and then writes every editable column by key. The result is
        /// always true, whatever the procedure did.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetPartsLink_UPDATE(nCallSheetPartLinkUID, nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp is applied here, so the user and facility sent are whatever this object holds
        /// from its last stamp or load. The byte result is returned exactly as the procedure sets
        /// it.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            db.spl_CallSheetPartsLink_DELETE(nCallSheetPartLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }

        /// <summary>
        /// Every column property follows this pattern: the setter does nothing when the value is
        /// unchanged. Otherwise SendPropertyChanging runs before the field changes and
        /// SendPropertyChanged after, so change tracking can record the original value.
        /// </summary>
        [Column(Storage = "_nCallSheetPartLinkUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nCallSheetPartLinkUID
        {
            get { return _nCallSheetPartLinkUID; }
            set
            {
                if (_nCallSheetPartLinkUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetPartLinkUID = value;
                    SendPropertyChanged("nCallSheetPartLinkUID");
                }
            }
        }

        /// <summary>
        /// This column is required at both the model and the database level. AuditDisplay and the
        /// validation logic treat a value of 0 or less as unset.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        public decimal nCallSheetUID
        {
            get { return _nCallSheetUID; }
            set
            {
                if (_nCallSheetUID != value)
                {
                    SendPropertyChanging();
                    _nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        [Helpers.ForeignKey("Part", "Parts", "nPartUID")]
        [Required]
        [Column(Storage = "_nPartUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nPartUID
        {
            get { return _nPartUID; }
            set
            {
                if (_nPartUID != value)
                {
                    SendPropertyChanging();
                    _nPartUID = value;
                    SendPropertyChanged("nPartUID");
                }
            }
        }

        /// <summary>
        /// Nullable both here and in the database, so a row may have no job number when funding is
        /// inactive.
        /// </summary>
        [Column(Storage = "_nJobNumberUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        public System.Nullable<decimal> nJobNumberUID
        {
            get { return _nJobNumberUID; }
            set
            {
                if (_nJobNumberUID != value)
                {
                    SendPropertyChanging();
                    _nJobNumberUID = value;
                    SendPropertyChanged("nJobNumberUID");
                }
            }
        }

        /// <summary>
        /// Required here and again on the metadata class. Validate also rejects dates more than a
        /// day ahead.
        /// </summary>
        [Column(Storage = "_tUsedDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public System.DateTime tUsedDate
        {
            get { return _tUsedDate; }
            set
            {
                if (_tUsedDate != value)
                {
                    SendPropertyChanging();
                    _tUsedDate = value;
                    SendPropertyChanged("tUsedDate");
                }
            }
        }

        /// <summary>
        /// Stored as given. Nothing in this class checks its sign, and CalculateCost does not use
        /// it.
        /// </summary>
        [Required]
        [Column(Storage = "_nQuantity", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nQuantity
        {
            get { return _nQuantity; }
            set
            {
                if (_nQuantity != value)
                {
                    SendPropertyChanging();
                    _nQuantity = value;
                    SendPropertyChanged("nQuantity");
                }
            }
        }

        /// <summary>
        /// The database keeps two decimal places. CalculateCost copies the part's item price into
        /// this field.
        /// </summary>
        [Required]
        [Column(Storage = "_nCost", DbType = "Decimal(18,2) NOT NULL", CanBeNull = false)]
        public decimal nCost
        {
            get { return _nCost; }
            set
            {
                if (_nCost != value)
                {
                    SendPropertyChanging();
                    _nCost = value;
                    SendPropertyChanged("nCost");
                }
            }
        }

        /// <summary>
        /// This flag, lDeleted, lApproved and lAdded override members of MetTrackModel and are sent
        /// to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    SendPropertyChanging();
                    _lActive = value;
                    SendPropertyChanged("lActive");
                }
            }
        }

        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    SendPropertyChanging();
                    _lDeleted = value;
                    SendPropertyChanged("lDeleted");
                }
            }
        }

        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    SendPropertyChanging();
                    _lApproved = value;
                    SendPropertyChanged("lApproved");
                }
            }
        }

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    SendPropertyChanging();
                    _lAdded = value;
                    SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Only the add user and add facility are sent to the insert procedure. The update
        /// procedure receives the update pair instead.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nAddFacilityUID = value;
                    SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    SendPropertyChanging();
                    _nAddUserUID = value;
                    SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// This value is not passed to the insert or update procedures.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    SendPropertyChanging();
                    _tAddTime = value;
                    SendPropertyChanged("tAddTime");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateFacilityUID = value;
                    SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    SendPropertyChanging();
                    _nUpdateUserUID = value;
                    SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Like tAddTime, this value is not among the procedure arguments, so the database sets or
        /// keeps it on its own.
        /// </summary>
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override System.DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tUpdateTime = value;
                    SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// This value is read and written through the mapping but never passed to the insert or
        /// update procedures.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    SendPropertyChanging();
                    _tMobileTime = value;
                    SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// This is the only nullable audit time. It is also left out of the procedure calls.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    SendPropertyChanging();
                    _tSystemUpdateTime = value;
                    SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Sent on both insert and update, so a value set here persists through later saves.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    SendPropertyChanging();
                    _nImportUID = value;
                    SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// EditorBrowsable(Never) hides this from IntelliSense. Unlike the column setters, the
        /// setter stores the object with no change notification and does not touch nJobNumberUID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_CallSheetPartsLink", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
        [JsonIgnore]
        [ScriptIgnore]
        public JobNumber JobNumber
        {
            get { return _JobNumber; }
            set { _JobNumber = value; }
        }

        /// <summary>
        /// Assigning this does not change nPartUID. AuditDisplay fills it lazily from nPartUID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Part_CallSheetPartsLink", Storage = "_Part", ThisKey = "nPartUID", OtherKey = "nPartUID", IsForeignKey = true)]
        [ScriptIgnore]
        public Part Part
        {
            get { return _Part; }
            set { _Part = value; }
        }

        /// <summary>
        /// Filled lazily by AuditDisplay from nCallSheetUID. Assigning it leaves the key unchanged.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetPartsLink", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CallSheet CallSheet
        {
            get { return _CallSheet; }
            set { _CallSheet = value; }
        }
    }

    /// <summary>
    /// Only the attributes on this class matter: each property's name must match a property on
    /// CallSheetPartsLink for its attributes to be applied there.
    /// </summary>
    public class CallSheetPart_MetaData 
    {
        [Required]
        public DateTime tUsedDate { get; set; }
    }
}
