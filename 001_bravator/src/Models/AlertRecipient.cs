/*
 * Maps one row of dbo.AlertRecipients, which links a contact to an alert with an email type, onto
 * a LINQ to SQL entity built on MetTrackModel. Each public static lookup opens its own
 * NorbetraWebDataContext and hands off to an internal overload that takes a context, so a caller
 * that already holds a context can reuse it. Insert, Update and Delete first stamp the control
 * fields through the base class and then call stored procedures. Column setters raise change
 * notifications only when the value actually differs. AuditDisplay loads the linked Alert and
 * Contact on demand and caches them in the association fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using bravator.Helpers;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace bravator.Models {
    [Table(Name = "dbo.AlertRecipients")]
    [System.Data.Services.Common.DataServiceKey("nAlertRecipientUID")]
    public class AlertRecipient : MetTrackModel {

        /// <summary>
        /// Builds a display string from the linked alert's and contact's own AuditDisplay values,
        /// joined by two spaces. For example, "Alert X" and "Jones" give "Alert X  Jones".
        /// </summary>
        public string AuditDisplay {
            get {
                // A value of 0 or -1 on either key means the link is not set yet, so there is
                // nothing to describe and no lookup is attempted.
                if (this.nAlertUID <= 0 || this.nContactUID <= 0) {
                    return string.Empty;
                }
                // A lookup runs only when the association is still empty, so an already attached
                // Alert or Contact is reused and repeat calls skip the query. The fetched object
                // is kept in the association field for later reads.
                if (this.Alert == null) {
                    this.Alert = Alert.Retrieve(this.nAlertUID);
                }
                if (this.Contact == null) {
                    this.Contact = Contact.Retrieve(this.nContactUID);
                }
                return this.Alert.AuditDisplay + "  " + this.Contact.AuditDisplay;
            }
        }
        
        /// <summary>
        /// Runs once per AppDomain, before the type is first used. It registers a description
        /// provider so TypeDescriptor-based consumers also see the attributes declared on any
        /// metadata class linked to AlertRecipient.
        /// </summary>
        static AlertRecipient() {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertRecipient)), typeof(AlertRecipient));
        }

        /// <summary>
        /// The key starts at -1 to mark an unsaved record, and Insert later replaces it with the id
        /// the insert procedure returns.
        /// </summary>
        public AlertRecipient() : base() {
            nAlertRecipientUID = -1;
        }


        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey are hidden from both the script and Json.NET
        /// serializers, so serialized output carries only the mapped columns.
        /// </summary>
        [ScriptIgnore]
		[JsonIgnore]
        public override string TableName { get { return "AlertRecipients"; } }
        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName { get { return "nAlertRecipientUID"; } }
        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey { get { return this.nAlertRecipientUID; } }

        // STATIC METHODS

        public static decimal GetNewUID() {
            // The context is disposed when the using block ends. The internal overload is there so
            // several calls can share one caller-owned context.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return AlertRecipient.GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db) {
            string maxValue = "";
            // The procedure writes the next id for the AlertRecipients table back through the ref
            // string. Decimal.Parse throws a FormatException if that text is not numeric.
            db.spl_NextUID("AlertRecipients", "", false, ref maxValue);
            return Decimal.Parse(maxValue);
        }

        public static AlertRecipient Retrieve(decimal id) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return AlertRecipient.Retrieve(id, db);
            }
        }
        /// <summary>
        /// FirstOrDefault returns null when the procedure yields no row for the id.
        /// </summary>
        internal static AlertRecipient Retrieve(decimal id, NorbetraWebDataContext db) {
            return db.spl_AlertRecipients_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<AlertRecipient> GetList(bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return AlertRecipient.GetList(includeInactive, db);
            }
        }
        internal static IQueryable<AlertRecipient> GetList(bool includeInactive, NorbetraWebDataContext db) {
            // The flag is sent to the procedure as 1 or 0. ToList runs the procedure while the
            // context is still open, so the public overload can dispose it safely. The IQueryable
            // that comes back is in memory, so any further LINQ filtering runs on the client.
            return (db.spl_AlertRecipients_LIST(includeInactive ? 1 : 0).ToList()).AsQueryable();
        }

        public static IEnumerable<AlertRecipient> GetList(Expression<Func<AlertRecipient, bool>> predicate, bool includeInactive = false) {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) {
                return AlertRecipient.GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Unlike the procedure-based GetList, this overload queries the table directly. The
        /// predicate is applied to the database query, so it must be an expression LINQ to SQL can
        /// translate. ToList runs the query before the caller's context is disposed.
        /// </summary>
        internal static IEnumerable<AlertRecipient> GetList(Expression<Func<AlertRecipient, bool>> predicate, bool includeInactive, NorbetraWebDataContext db) {
            if (includeInactive) {
                return (from ob in db.AlertRecipients.Where(predicate) select ob).ToList();
            } else {
                // Without includeInactive, a row is kept only if lDeleted is 0 and lActive is
                // nonzero. For example, lActive 2 with lDeleted 0 is kept, but lActive 1 with
                // lDeleted 1 is dropped.
                return (from ob in db.AlertRecipients.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
            }
        }


        #region "CRUD"

        internal override decimal Insert(NorbetraWebDataContext db) {
            // The add stamp must be applied first so that lAdded, nAddFacilityUID and nAddUserUID
            // hold current values when they are passed to the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? newAlertUID = 0;

            db.spl_AlertRecipients_INSERT(
                this.nContactUID,
                this.nAlertUID,
            this.cEmailType,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref newAlertUID
            );
            // The new id comes back through the ref parameter. Setting it through the property
            // raises change notifications, and from then on the object reports its saved key as
            // PrimaryKey.
            this.nAlertRecipientUID = newAlertUID.Value;
            return newAlertUID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db) {
            // The update stamp fills in nUpdateFacilityUID and nUpdateUserUID before they are
            // sent. The add-side stamp fields are not passed to this procedure.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_AlertRecipients_UPDATE(
                this.nAlertRecipientUID,
                this.nContactUID,
                this.nAlertUID,
            this.cEmailType,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID
            );

            // Returns true whenever the procedure call does not throw. The number of rows affected
            // is not checked.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db) {
            byte? retValue = 0;
            // The deleting user and facility are passed with the key, and the procedure's byte
            // result is returned unchanged to the caller.
            db.spl_AlertRecipients_DELETE(this.nAlertRecipientUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref retValue);
            return retValue.Value;
        }
        #endregion

        /// <summary>
        /// Every column setter follows the same pattern: compare, call SendPropertyChanging, write
        /// the backing field, then call SendPropertyChanged. Assigning a value equal to the current
        /// one raises no notification.
        /// </summary>
        [Column(Storage = "_nAlertRecipientUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nAlertRecipientUID {
            get {
                return this._nAlertRecipientUID;
            }
            set {
                if ((this._nAlertRecipientUID != value)) {
                    this.SendPropertyChanging();
                    this._nAlertRecipientUID = value;
                    this.SendPropertyChanged("nAlertRecipientUID");
                }
            }
        }

        /// <summary>
        /// Both link keys are NOT NULL decimals. AuditDisplay treats a value of zero or below as
        /// not set.
        /// </summary>
        [ForeignKeyAttribute("Contact", "Contacts", "nContactUID")]
        [Column(Storage = "_nContactUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)] // is a real foreign key
        [Required]
        public decimal nContactUID {
            get {
                return this._nContactUID;
            }
            set {
                if ((this._nContactUID != value)) {
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        [Column(Storage = "_nAlertUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKeyAttribute("Alert", "Alerts", "nAlertUID")]
        public decimal nAlertUID {
            get {
                return this._nAlertUID;
            }
            set {
                if ((this._nAlertUID != value)) {
                    this.SendPropertyChanging();
                    this._nAlertUID = value;
                    this.SendPropertyChanged("nAlertUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets validation accept an empty string but not null. StringLength(50)
        /// matches the NVarChar(50) column.
        /// </summary>
        [Column(Storage = "_cEmailType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string cEmailType {
            get {
                return this._cEmailType;
            }
            set {
                if ((this._cEmailType != value)) {
                    this.SendPropertyChanging();
                    this._cEmailType = value;
                    this.SendPropertyChanged("cEmailType");
                }
            }
        }

        /// <summary>
        /// The l-prefixed flags are ints, not bools. The predicate GetList treats any nonzero
        /// lActive as active and only lDeleted equal to 0 as not deleted.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// tAddTime, tUpdateTime and tMobileTime are not passed to the insert or update procedures.
        /// They are filled only when a row is read back.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// This is the one nullable timestamp. The lifted != treats null against null as equal, so
        /// clearing an already null value raises no notification.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime {
            get {
                return this._tSystemUpdateTime;
            }
            set {
                if ((this._tSystemUpdateTime != value)) {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// nImportUID is optional and is passed as-is to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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



        #region "ASSOCIATIONS"
        /// <summary>
        /// The association setters write their field directly, with no change notification, and do
        /// not touch nAlertUID or nContactUID. Assigning a different Alert or Contact leaves the
        /// stored keys unchanged. Both associations are hidden from serializers and editor
        /// browsing.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name="Alert_AlertRecipient", Storage="_Alert", ThisKey="nAlertUID", OtherKey="nAlertUID", IsForeignKey=true)]
        public Alert Alert {
            get {
                return this._Alert;
            }
            set {
				this._Alert = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name="Contact_AlertRecipient", Storage="_Contact", ThisKey="nContactUID", OtherKey="nContactUID", IsForeignKey=true)]
        public Contact Contact {
            get {
                return this._Contact;
            }
            set {
				this._Contact = value;
            }
        }

        /// <summary>
        /// Backing fields named by the Storage values in the Column attributes. LINQ to SQL fills
        /// these directly when it materializes a row, so the setters and their notifications do not
        /// run on load.
        /// </summary>
        private decimal _nAlertRecipientUID;

        private decimal _nContactUID;

        private decimal _nAlertUID;

        private string _cEmailType;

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

        private Nullable<decimal> _nImportUID;

        /// <summary>
        /// Cache fields for the associations, filled by AuditDisplay or by LINQ to SQL loading.
        /// They are null until one of those sets them.
        /// </summary>
        private Alert _Alert;

        private Contact _Contact;

        #endregion

    }

}
