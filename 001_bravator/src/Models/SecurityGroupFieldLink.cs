/*
 * Maps rows of dbo.SecurityGroupFieldLinks through LINQ to SQL, each row pairing a SecurityGroup
 * id with a UCIData id plus status flags and audit stamps. Every public static helper opens its
 * own NorbetraWebDataContext, disposes it on return and hands the work to an internal overload
 * that takes a caller's context. Reads go through retrieve and list stored procedures or a LINQ
 * predicate query. Insert, Update and Delete call stamping first where they need it and then the
 * matching stored procedure. Column setters raise changing and changed notifications through the
 * base class only when the new value differs from the stored one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using System.Collections.Generic;


namespace bravator.Models {
    [Table(Name="dbo.SecurityGroupFieldLinks")]
    [System.Data.Services.Common.DataServiceKey("nSecurityGroupFieldLinkUID")]
    public class SecurityGroupFieldLink : MetTrackModel
    {
        /// <summary>
        /// Primary key backing field; it holds -1 from the constructor until Insert writes back the
        /// id the insert procedure returns.
        /// </summary>
        private decimal _nSecurityGroupFieldLinkUID;
        private decimal _nSecurityGroupUID;
        private decimal _nUCIDataUID;
        /// <summary>
        /// The int flags below are tested as numbers, not booleans: the predicate GetList treats
        /// lDeleted == 0 together with any nonzero lActive as a live row.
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
        /// Association backing fields; their setters assign directly, without notifications.
        /// </summary>
        private SecurityGroup _SecurityGroup;
        private UCIData _UCIData;

        /// <summary>
        /// Registers a metadata-type description provider so that attributes from any associated
        /// metadata class are merged into what TypeDescriptor reports for this type.
        /// </summary>
        static SecurityGroupFieldLink()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(SecurityGroupFieldLink)), typeof(SecurityGroupFieldLink));
        }

        /// <summary>
        /// -1 marks an object that has not been inserted yet.
        /// </summary>
        public SecurityGroupFieldLink()
        {
            nSecurityGroupFieldLinkUID = -1;
        }

        /// <summary>
        /// Hidden from both JavaScriptSerializer and Json.NET output, so only the mapped columns
        /// are serialized.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName { get { return "SecurityGroupFieldLinks"; } }
        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName { get { return "nSecurityGroupFieldLinkUID"; } }
        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey { get { return _nSecurityGroupFieldLinkUID; } }

        /// <summary>
        /// The context is disposed on return, which is fine because the result is a plain decimal.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }


        /// <summary>
        /// The stored procedure hands the new id back as text through the ref argument;
        /// decimal.Parse uses the current culture and throws FormatException if that text is not a
        /// number.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string pliUID = "";
            db.spl_NextUID("SecurityGroupFieldLinks", "", false, ref pliUID);
            return decimal.Parse(pliUID);
        }


        public static SecurityGroupFieldLink Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }


        /// <summary>
        /// FirstOrDefault yields null when no row has the given id, so callers must check for null.
        /// </summary>
        internal static SecurityGroupFieldLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_SecurityGroupFieldLinks_RETRIEVE(id).FirstOrDefault();
        }


        /// <summary>
        /// The returned IQueryable wraps an already filled list, so further operators run in
        /// memory, not as SQL, and still work after the context is disposed.
        /// </summary>
        public static IQueryable<SecurityGroupFieldLink> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }


        internal static IQueryable<SecurityGroupFieldLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0; ToList forces execution while
            // the context is still open.
            return db.spl_SecurityGroupFieldLinks_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }


        public static IEnumerable<SecurityGroupFieldLink> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupFieldLink, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }


        /// <summary>
        /// The predicate is translated to SQL by LINQ to SQL, so it may only use members and calls
        /// that translate; ToList materializes the results before the caller's context can be
        /// disposed.
        /// </summary>
        internal static IEnumerable<SecurityGroupFieldLink> GetList(System.Linq.Expressions.Expression<Func<SecurityGroupFieldLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.SecurityGroupFieldLinks.Where(predicate).Select(ob => ob).ToList();

            // Example: a row with lDeleted 0 and lActive 2 is kept, while a row with lDeleted 1 is
            // dropped whatever lActive holds.
            return db.SecurityGroupFieldLinks.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        
        /// <summary>
        /// Stamps, inserts through the stored procedure and writes the new key back onto this
        /// object.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {

            // Runs before the procedure call so any audit fields it sets are included in the
            // arguments below.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Starts at 0 and is overwritten through ref; the (decimal) casts below throw
            // InvalidOperationException if the procedure leaves it null.
            decimal? pliUID = 0;

            // None of the time columns are passed; only the flags, the two link ids, the add-audit
            // ids and nImportUID go to the procedure.
            db.spl_SecurityGroupFieldLinks_INSERT(nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref pliUID);
            // Stored on the object, replacing -1, so that later Update or Delete calls target the
            // new row.
            nSecurityGroupFieldLinkUID = (decimal)pliUID;
            return (decimal)pliUID;
        }


        /// <summary>
        /// Returns true whenever the procedure call does not throw; nothing from the procedure is
        /// read back.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Sends the key, both link ids, the flags, the update-audit ids and nImportUID; the
            // add-audit values are not sent.
            db.spl_SecurityGroupFieldLinks_UPDATE(nSecurityGroupFieldLinkUID, nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }


        /// <summary>
        /// The procedure's byte result comes back through ref; casting a null result throws
        /// InvalidOperationException.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? plReturn = 0;
            db.spl_SecurityGroupFieldLinks_DELETE(nSecurityGroupFieldLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref plReturn);
            return (byte)plReturn;
        }



        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic concurrency comparisons.
        /// </summary>
        [Column(Storage="_nSecurityGroupFieldLinkUID", DbType="decimal NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required]
        public decimal nSecurityGroupFieldLinkUID
        {
            get
            {
                return this._nSecurityGroupFieldLinkUID;
            }
            set
            {
                // The equality guard means assigning the same value raises no notifications.
                if ((this._nSecurityGroupFieldLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSecurityGroupFieldLinkUID = value;
                    this.SendPropertyChanged("nSecurityGroupFieldLinkUID");
                }
            }
        }

        /// <summary>
        /// Links this column to SecurityGroups by nSecurityGroupUID, the same key pair the
        /// SecurityGroup association below joins on.
        /// </summary>
        [ForeignKeyAttribute("SecurityGroup", "SecurityGroups", "nSecurityGroupUID")]
        [Column(Storage="_nSecurityGroupUID", DbType="decimal NOT NULL", CanBeNull=false)]
        [Required]
        public decimal nSecurityGroupUID
        {
            get
            {
                return this._nSecurityGroupUID;
            }
            set
            {
                if ((this._nSecurityGroupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSecurityGroupUID = value;
                    this.SendPropertyChanged("nSecurityGroupUID");
                }
            }
        }

        /// <summary>
        /// Links this column to UCIData by nUCIDataUID, matching the UCIData association below.
        /// </summary>
        [ForeignKeyAttribute("UCIData", "UCIData", "nUCIDataUID")]
        [Column(Storage = "_nUCIDataUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nUCIDataUID
        {
            get
            {
                return this._nUCIDataUID;
            }
            set
            {
                if ((this._nUCIDataUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUCIDataUID = value;
                    this.SendPropertyChanged("nUCIDataUID");
                }
            }
        }

        /// <summary>
        /// Overrides the base member; Insert, Update and the predicate GetList all read this int.
        /// </summary>
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
        public override int lActive {
            get {
                return this._lActive;
            }
            set {
                if ((this._lActive != value)) {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }
        /// <summary>
        /// Rows with a nonzero value here are left out of the predicate GetList unless
        /// includeInactive is true.
        /// </summary>
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
        public override int lDeleted {
            get {
                return this._lDeleted;
            }
            set {
                if ((this._lDeleted != value)) {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
        public override int lApproved {
            get {
                return this._lApproved;
            }
            set {
                if ((this._lApproved != value)) {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
        public override int lAdded {
            get {
                return this._lAdded;
            }
            set {
                if ((this._lAdded != value)) {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        [Column(Storage="_nAddFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
        [Required]
        public override decimal nAddFacilityUID {
            get {
                return this._nAddFacilityUID;
            }
            set {
                if ((this._nAddFacilityUID != value)) {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage="_nAddUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
        [Required]
        public override decimal nAddUserUID {
            get {
                return this._nAddUserUID;
            }
            set {
                if ((this._nAddUserUID != value)) {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Not passed by Insert, so its value depends on what the stamping and the database set.
        /// </summary>
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
        public override System.DateTime tAddTime {
            get {
                return this._tAddTime;
            }
            set {
                if ((this._tAddTime != value)) {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        [Column(Storage="_nUpdateFacilityUID", DbType="decimal NOT NULL", CanBeNull=false)]
        [Required]
        public override decimal nUpdateFacilityUID {
            get {
                return this._nUpdateFacilityUID;
            }
            set {
                if ((this._nUpdateFacilityUID != value)) {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Column(Storage="_nUpdateUserUID", DbType="decimal NOT NULL", CanBeNull=false)]
        [Required]
        public override decimal nUpdateUserUID {
            get {
                return this._nUpdateUserUID;
            }
            set {
                if ((this._nUpdateUserUID != value)) {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        /// <summary>
        /// Not passed by Update either; only the update user and facility ids are sent.
        /// </summary>
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
        public override System.DateTime tUpdateTime {
            get {
                return this._tUpdateTime;
            }
            set {
                if ((this._tUpdateTime != value)) {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
        public override System.DateTime tMobileTime {
            get {
                return this._tMobileTime;
            }
            set {
                if ((this._tMobileTime != value)) {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// Nullable comparison treats null to null as equal, so clearing an already null value
        /// raises no notifications.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime {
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
        /// Not an override, unlike the audit columns; both Insert and Update pass it through, null
        /// included.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nImportUID {
            get {
                return this._nImportUID;
            }
            set {
                if ((this._nImportUID != value)) {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Joins nSecurityGroupUID on this row to the same column on SecurityGroup, with this side
        /// as the foreign-key holder. The setter only stores the reference and does not change
        /// nSecurityGroupUID, so the key must be set on its own.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="SecurityGroup_SecurityGroupFieldLink", Storage="_SecurityGroup", ThisKey="nSecurityGroupUID", OtherKey="nSecurityGroupUID", IsForeignKey=true)]
        [JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public SecurityGroup SecurityGroup
        {
            get
            {
                return this._SecurityGroup;
            }
            set
            {
                this._SecurityGroup = value;
            }
        }


        /// <summary>
        /// Joins on nUCIDataUID in the same way; assigning a different UCIData object leaves
        /// nUCIDataUID unchanged, and the attributes keep it out of JSON and editor listings.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "UCIData_SecurityGroupFieldLink", Storage = "_UCIData", ThisKey = "nUCIDataUID", OtherKey = "nUCIDataUID", IsForeignKey = true)]
        [JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public UCIData UCIData
        {
            get
            {
                return this._UCIData;
            }
            set
            {
                this._UCIData = value;
            }
        }
    }

}
