using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// Links a facility to a contact.
    /// </summary>
    [Table(Name = "dbo.FacilityContactLink")]
    [DataServiceKey("nFacilityContactLinkUID")]
    public class FacilityContactLink : MetTrackModel
    {
        public FacilityContactLink()
        {
            // -1 marks an object that has not been saved yet. Save() tells new rows from existing
            // ones by this key, and keys from the database are positive whole numbers.
            nFacilityContactLinkUID = -1;
        }

        #region Interface Properties

        /// <summary>
        /// These attributes keep the override out of both the MVC JavaScriptSerializer output and
        /// the Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            // This is the table name without the dbo schema; the Table attribute carries the full
            // name.
            get { return "FacilityContactLink"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            // This must match the mapped key property and the DataServiceKey name exactly, since
            // it is given as a literal string.
            get { return "nFacilityContactLinkUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get { return nFacilityContactLinkUID; }
        }

        #endregion

        #region Model Properties

        private decimal _nFacilityContactLinkUID;

        [Required]
        [Column(Storage = "_nFacilityContactLinkUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nFacilityContactLinkUID
        {
            get { return this._nFacilityContactLinkUID; }
            set
            {
                // Change notifications fire only when the value actually differs.
                // SendPropertyChanging must come before the field is written so that LINQ to SQL
                // change tracking can record the original value. The other mapped setters follow
                // the same order.
                if ((this._nFacilityContactLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFacilityContactLinkUID = value;
                    this.SendPropertyChanged("nFacilityContactLinkUID");
                }
            }
        }

        private decimal _nFacilityUID;

        [Required]
        [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal nFacilityUID
        {
            get { return this._nFacilityUID; }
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

        private decimal _nContactUID;

        [Required]
        [Column(Storage = "_nContactUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Contact", "Contacts", "nContactUID")]
        public decimal nContactUID
        {
            get { return this._nContactUID; }
            set
            {
                if ((this._nContactUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        private int _nStartOffset;

        [Required]
        [Column(Storage = "_nStartOffset", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nStartOffset
        {
            get { return this._nStartOffset; }
            set
            {
                if ((this._nStartOffset != value))
                {
                    this.SendPropertyChanging();
                    this._nStartOffset = value;
                    this.SendPropertyChanged("nStartOffset");
                }
            }
        }

        private int _nEndOffset;

        [Required]
        [Column(Storage = "_nEndOffset", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nEndOffset
        {
            get { return this._nEndOffset; }
            set
            {
                if ((this._nEndOffset != value))
                {
                    this.SendPropertyChanging();
                    this._nEndOffset = value;
                    this.SendPropertyChanged("nEndOffset");
                }
            }
        }

        private string _cGroup;

        [StringLength(50)]
        [Column(Storage = "_cGroup", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cGroup
        {
            get { return this._cGroup; }
            set
            {
                // This is an ordinary string comparison, so null and "" count as different values
                // and switching between them raises change events. The column allows null, and
                // StringLength(50) matches NVarChar(50).
                if ((this._cGroup != value))
                {
                    this.SendPropertyChanging();
                    this._cGroup = value;
                    this.SendPropertyChanged("cGroup");
                }
            }
        }

        private int _lEnableRecall;

        [Required]
        [Column(Storage = "_lEnableRecall", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lEnableRecall
        {
            get { return this._lEnableRecall; }
            set
            {
                if ((this._lEnableRecall != value))
                {
                    this.SendPropertyChanging();
                    this._lEnableRecall = value;
                    this.SendPropertyChanged("lEnableRecall");
                }
            }
        }

        private int _lActive;
        
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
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

        private int _lDeleted;
        
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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

        private int _lApproved;
        
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return this._lApproved; }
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

        private int _lAdded;

        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return this._lAdded; }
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

        private decimal _nAddFacilityUID;

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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

        private decimal _nAddUserUID;
        
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return this._nAddUserUID; }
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

        private DateTime _tAddTime;

        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get { return this._tAddTime; }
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

        private decimal _nUpdateFacilityUID;
        
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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

        private decimal _nUpdateUserUID;

        [Required]
		[Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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

        private DateTime _tUpdateTime;

        [Required]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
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

        private DateTime _tMobileTime;

        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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

        private Nullable<DateTime> _tSystemUpdateTime;

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                // Nullable comparison: going from null to a value, or back, counts as a change;
                // two nulls are equal.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        private Nullable<decimal> _nImportUID;

        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID
        {
            get { return this._nImportUID; }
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

        #endregion

        static FacilityContactLink()
        {
            // This registers the class's metadata type with TypeDescriptor, so that validation and
            // binding see the DataAnnotations attributes declared there. It runs once per
            // AppDomain, before the first use of the type.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(FacilityContactLink)), typeof(FacilityContactLink));
        }

        #region Model Static Methods

        /// <summary>
        /// Get a new primary key for this table which can be used on a 
        /// disconnected row.
        /// </summary>
        /// <returns>The new primary key</returns>
        /// <remarks>
        /// There is not guarentee that this UID won't be used before it is
        /// actually inserted. 
        /// 
        /// This creates and removes a DataContext
        /// </remarks>
        public static decimal GetNewUID()
        {
            // This opens a short-lived context just for the key call; the internal overload lets
            // callers reuse their own context.
            using (var db = new NorbetraWebDataContext())
            {
                return (GetNewUID(db));
            }
        }

        /// <summary>
        /// Get a new primary key for this table which can be used on a 
        /// disconnected row.
        /// </summary>
        /// <param name="db">
        /// The <see cref="DataContext"/> used to create this row
        /// </param>
        /// <returns>The new primary key</returns>
        /// <remarks>
        /// There is not guarentee that this UID won't be used before it is
        /// actually inserted. 
        /// </remarks>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string keyValue = "";
            // The procedure returns the key as text through the ref parameter. decimal.Parse uses
            // the current culture and throws if the text is empty or not numeric. Nothing reserves
            // the key, so two callers may be given values that collide before either row is
            // inserted.
            db.spl_NextUID("FacilityContactLink", "", false, ref keyValue);
            return (decimal.Parse(keyValue));
        }

        /// <summary>
        /// Retrieve a single model object defined by it's primary key
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <returns>The data model if one was found, otherwise <c>null</c></returns>
        /// <remarks>
        /// This creates and removes a DataContext
        /// </remarks>
        public static FacilityContactLink Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return (Retrieve(id, db));
            }
        }

        /// <summary>
        /// Retrieve a single model object defined by it's primary key
        /// </summary>
        /// <param name="id">The primary key</param>
        /// <param name="db">
        /// The <see cref="NorbetraWebDataContext"/> used to retrieve this row
        /// </param>
        /// <returns>The data model if one was found, otherwise <c>null</c></returns>
        internal static FacilityContactLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row matches the id; the caller has to check for
            // this.
            return (db.spl_FacilityContactLink_RETRIEVE(id).FirstOrDefault());
        }

        /// <summary>
        /// Retrieve a list of facility contact links
        /// </summary>
        /// <param name="includeInactive">
        /// If <b>true</b> inactive records are also included
        /// </param>
        /// <returns>A list of models</returns>
        /// <remarks>
        /// This creates and removes a DataContext
        /// </remarks>
        public static IQueryable<FacilityContactLink> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return (GetList(includeInactive, db));
            }
        }

        /// <summary>
        /// Retrieve a list of facility contact links
        /// </summary>
        /// <param name="includeInactive">
        /// If <b>true</b> inactive records are also included
        /// </param>
        /// <param name="db">
        /// The <see cref="NorbetraWebDataContext"/> used to query this table
        /// </param>
        /// <returns>A list of models</returns>
        internal static IQueryable<FacilityContactLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList materialises the procedure result before AsQueryable wraps it. Without it,
            // the public overload would return a sequence tied to a DataContext it has already
            // disposed. Any further Where or OrderBy on the returned IQueryable runs in memory,
            // not in SQL.
            return (db.spl_FacilityContactLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable());
        }

        /// <summary>
        /// Get a list of items filtered by criteria and checks for deleted
        /// </summary>
        /// <param name="predicate">Search criteria</param>
        /// <param name="includeInactive">
        /// If <b>true</b> inactive records are also included
        /// </param>
        /// <returns>
        /// A list of models, empty if no models are found
        /// </returns>
        /// <remarks>
        /// This creates and removes a DataContext
        /// </remarks>
        public static IEnumerable<FacilityContactLink> GetList
        (
            Expression<Func<FacilityContactLink, bool>> predicate,
            bool includeInactive = false
        )
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return (GetList(predicate, includeInactive, db));
            }
        }

        /// <summary>
        /// Get a list of items filtered by criteria and checks for deleted
        /// </summary>
        /// <param name="predicate">Search criteria</param>
        /// <param name="includeInactive">
        /// If <b>true</b> inactive records are also included
        /// </param>
        /// <param name="db">
        /// The <see cref="DataContext"/> used to query this table
        /// </param>
        /// <returns>
        /// A list of models, empty if no models are found
        /// </returns>
        internal static IEnumerable<FacilityContactLink> GetList
        (
            Expression<Func<FacilityContactLink, bool>> predicate,
            bool includeInactive,
            NorbetraWebDataContext db
        )
        {
            /*---
             * Too much db transfer when using the generic methods
             */
            if (includeInactive)
            {
                // With includeInactive set, only the caller's predicate applies, so deleted rows
                // come back as well as inactive ones. ToList runs the query while db is still
                // open; the public overload disposes the context right after this returns.
                return
                (
                    from ob in
                        db.FacilityContactLink.Where(predicate)
                    select ob
                ).ToList();
            }
            else
            {
                // Inactive rows are filtered out here, in addition to the caller's predicate: a
                // row is kept only when lDeleted is 0 and lActive is non-zero. Because these are
                // Int flags, any non-zero lActive counts as active, while lDeleted must be exactly
                // 0. Both Where calls are composed on the table query before ToList, so the filter
                // runs in the database and only matching rows are transferred.
                return
                (
                    from ob in
                        db.FacilityContactLink.Where(predicate)
                        .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob
                ).ToList();
            }
        }

        #endregion

        #region Model Instance Methods

        /// <summary>
        /// Called by Save() when this is a new model object
        /// </summary>
        /// <param name="db">
        /// The DataContext used to query the datastore
        /// </param>
        /// <returns>The new primary key of this object</returns>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            /*---
             * Update the time and user stamp fields
             */
            UpdateControlFields(db, StampType.AddStamp);

            //---Params in order call the SP fully
            decimal? oNewKey = 0;
            // The arguments are passed by position, so their order must match the procedure's
            // parameter list exactly. Swapping two values of the same type, such as nStartOffset
            // and nEndOffset, would still compile but would store the wrong data. The update-stamp
            // and time fields are not sent; only the add facility and user go in here.
            db.spl_FacilityContactLink_INSERT
            (
                nFacilityUID,
                nContactUID,
                nStartOffset,
                nEndOffset,
                cGroup,
                lEnableRecall,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nAddFacilityUID,
                nAddUserUID,
                nImportUID,
                ref oNewKey
            );
            // The stored procedure, not GetNewUID, assigns the key on insert. The instance takes
            // that key so that PrimaryKey reflects the stored row after Save. If the procedure
            // leaves oNewKey null, .Value throws InvalidOperationException and the key is not
            // changed.
            nFacilityContactLinkUID = oNewKey.Value;
            return (oNewKey.Value);
        }

        /// <summary>
        /// Called by Save() when this is a existing model object
        /// </summary>
        /// <param name="db">
        /// The DataContext used to query the datastore
        /// </param>
        /// <returns><c>true</c> once the update has been sent</returns>
        internal override bool Update(NorbetraWebDataContext db)
        {
            /*---
             * Update the time and user stamp fields
             */
            UpdateControlFields(db, StampType.UpdateStamp);

            //---Params in order call the SP fully
            db.spl_FacilityContactLink_UPDATE
            (
                nFacilityContactLinkUID,
                nFacilityUID,
                nContactUID,
                nStartOffset,
                nEndOffset,
                cGroup,
                lEnableRecall,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nUpdateFacilityUID,
                nUpdateUserUID,
                nImportUID
            );
            // This always returns true once the call completes; a failure inside the procedure
            // shows up only as an exception.
            return (true);
        }

        /// <summary>
        /// Called when this model object is deleted
        /// </summary>
        /// <param name="db">
        /// The DataContext used to query the datastore
        /// </param>
        /// <returns>
        /// The delete action reported by the stored procedure
        /// </returns>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // The procedure receives the current update user and facility, so these should already
            // be set on the instance before Delete is called. If the procedure leaves result null,
            // .Value throws.
            db.spl_FacilityContactLink_DELETE(nFacilityContactLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return (result.Value);
        }

        #endregion

        #region Foreign Relationships

        private Facility _Facility;

        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_FacilityContactLink", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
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

        private Contact _Contact;

        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Contact_FacilityContactLink", Storage = "_Contact", ThisKey = "nContactUID", OtherKey = "nContactUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Contact Contact
        {
            get
            {
                return this._Contact;
            }
            set
            {
                this._Contact = value;
            }
        }

        #endregion
    }
}
