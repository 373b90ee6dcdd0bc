/*
 * Maps the columns of the Contacts table onto Contact properties for LINQ to SQL, each backed by a
 * private field named in its Column Storage. Every column setter compares the new value with the
 * stored one and, only on a change, calls SendPropertyChanging before assigning and
 * SendPropertyChanged with the column name after. The control columns, lActive through
 * tSystemUpdateTime, override base class members. Two association properties link a contact to its
 * manager contact and to a user. A static constructor registers a metadata provider so attributes
 * declared on the nested metadata class are seen through TypeDescriptor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Web.Script.Serialization;
using bravator.Helpers;

namespace bravator.Models
{
    public partial class Contact
    {
        /// <summary>
        /// Backing fields. The Column attributes below name them as Storage, so LINQ to SQL fills
        /// them directly when loading rows, without running the setters or raising change events. A
        /// renamed field needs its Storage string changed too.
        /// </summary>
        private decimal _nContactUID;
        private decimal? _nManagerUID;
        private decimal? _nUserUID;
        private string _cFirstName;
        private string _cMiddleName;
        private string _cLastName;
        private string _cSuffix;
        private string _cDescription;
        private string _cType;
        private string _cPhone1;
        private string _cPhone2;
        private string _cExtension;
        private string _cFax;
        private string _mNotes;
        private string _cEmail1;
        private string _cEmail2;
        private string _cCellPhone;
        /// <summary>
        /// Int flags rather than bool. GetList in the table code treats a row as current when
        /// lDeleted is 0 and lActive is nonzero.
        /// </summary>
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
        /// Hold the related entities for the Manager and User associations; only those two
        /// properties read or write them.
        /// </summary>
        private Contact _Manager;
        private User _User;

        /// <summary>
        /// Runs once, before Contact is first used. It registers a provider that merges in the
        /// attributes of the class named in MetadataType, so TypeDescriptor-based validation sees
        /// the Required rule that Contact_MetaData declares on cEmail2.
        /// </summary>
        static Contact()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Contact)), typeof(Contact));
        }

        /// <summary>
        /// New contacts start with key -1, which marks them as not yet stored; Insert replaces it
        /// with the key the database returns. The field starts at 0, so this assignment passes the
        /// setter's guard and raises the change events.
        /// </summary>
        public Contact()
        {
            this.nContactUID = -1;
        }

        /// <summary>
        /// Primary key, Decimal(18,0), kept out of concurrency checks by UpdateCheck.Never. Decimal
        /// equality ignores scale, so setting 5.0 when 5 is stored raises no events and keeps the
        /// old value.
        /// </summary>
        [Required]
        [Column(Storage = "_nContactUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nContactUID
        {
            get { return this._nContactUID; }
            set
            {
                // Guard shared by every setter: an equal value returns without events, so
                // assigning the same data again does not report a change.
                if (this._nContactUID != value)
                {
                    // Changing is raised while the field still holds the old value, and Changed
                    // only after it holds the new one.
                    this.SendPropertyChanging();
                    this._nContactUID = value;
                    this.SendPropertyChanged("nContactUID");
                }
            }
        }

        /// <summary>
        /// Optional self reference: the manager is another Contact row matched on nContactUID, and
        /// null means no manager.
        /// </summary>
        [Column(Storage = "_nManagerUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Contact", "Contacts", "nContactUID")]
        public decimal? nManagerUID
        {
            get { return this._nManagerUID; }
            set
            {
                // Lifted comparison on decimal?: null to null counts as equal, null to 5 counts as
                // a change, and 5 to 5 counts as no change.
                if (this._nManagerUID != value)
                {
                    this.SendPropertyChanging();
                    this._nManagerUID = value;
                    this.SendPropertyChanged("nManagerUID");
                }
            }
        }

        /// <summary>
        /// Optional link to a User row; the User association below joins on this same column.
        /// </summary>
        [Column(Storage = "_nUserUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public decimal? nUserUID
        {
            get { return this._nUserUID; }
            set
            {
                if (this._nUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUserUID = value;
                    this.SendPropertyChanged("nUserUID");
                }
            }
        }

        /// <summary>
        /// StringLength is checked during model validation and NVarChar sets the column width; both
        /// limits are 50 characters here.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cFirstName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cFirstName
        {
            get { return this._cFirstName; }
            set
            {
                // String != compares content, so an equal string from another instance raises
                // nothing, while null versus an empty string counts as a change.
                if (this._cFirstName != value)
                {
                    this.SendPropertyChanging();
                    this._cFirstName = value;
                    this.SendPropertyChanged("cFirstName");
                }
            }
        }

        /// <summary>
        /// Same 50-character limit and change guard as cFirstName.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cMiddleName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cMiddleName
        {
            get { return this._cMiddleName; }
            set
            {
                if (this._cMiddleName != value)
                {
                    this.SendPropertyChanging();
                    this._cMiddleName = value;
                    this.SendPropertyChanged("cMiddleName");
                }
            }
        }

        /// <summary>
        /// FullName in Contacts.cs uses this value, treating null as an empty string.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cLastName", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cLastName
        {
            get { return this._cLastName; }
            set
            {
                if (this._cLastName != value)
                {
                    this.SendPropertyChanging();
                    this._cLastName = value;
                    this.SendPropertyChanged("cLastName");
                }
            }
        }

        /// <summary>
        /// The attribute order differs from its neighbours but has no effect; both limits are still
        /// 50.
        /// </summary>
        [Column(Storage = "_cSuffix", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cSuffix
        {
            get { return this._cSuffix; }
            set
            {
                if (this._cSuffix != value)
                {
                    this.SendPropertyChanging();
                    this._cSuffix = value;
                    this.SendPropertyChanged("cSuffix");
                }
            }
        }

        [StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDescription
        {
            get { return this._cDescription; }
            set
            {
                if (this._cDescription != value)
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// Free text of up to 50 characters; nothing here restricts it to a fixed set of values.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get { return this._cType; }
            set
            {
                if (this._cType != value)
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

        /// <summary>
        /// Phone numbers are stored as text, so leading zeros and formatting characters are kept as
        /// entered, within 50 characters.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cPhone1", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cPhone1
        {
            get { return this._cPhone1; }
            set
            {
                if (this._cPhone1 != value)
                {
                    this.SendPropertyChanging();
                    this._cPhone1 = value;
                    this.SendPropertyChanged("cPhone1");
                }
            }
        }

        [Column(Storage = "_cPhone2", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cPhone2
        {
            get { return this._cPhone2; }
            set
            {
                if (this._cPhone2 != value)
                {
                    this.SendPropertyChanging();
                    this._cPhone2 = value;
                    this.SendPropertyChanged("cPhone2");
                }
            }
        }

        /// <summary>
        /// The extension is a column of its own, separate from cPhone1 and cPhone2.
        /// </summary>
        [Column(Storage = "_cExtension", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cExtension
        {
            get { return this._cExtension; }
            set
            {
                if (this._cExtension != value)
                {
                    this.SendPropertyChanging();
                    this._cExtension = value;
                    this.SendPropertyChanged("cExtension");
                }
            }
        }

        [Column(Storage = "_cFax", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cFax
        {
            get { return this._cFax; }
            set
            {
                if (this._cFax != value)
                {
                    this.SendPropertyChanging();
                    this._cFax = value;
                    this.SendPropertyChanged("cFax");
                }
            }
        }

        /// <summary>
        /// Notes map to NVarChar(MAX) and carry no StringLength, so no length limit is checked
        /// before saving.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return this._mNotes; }
            set
            {
                if (this._mNotes != value)
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        /// <summary>
        /// Emails allow 100 characters, twice the other text columns. cEmail1 has no required or
        /// uniqueness rule here.
        /// </summary>
        [Column(Storage = "_cEmail1", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cEmail1
        {
            get { return this._cEmail1; }
            set
            {
                if (this._cEmail1 != value)
                {
                    this.SendPropertyChanging();
                    this._cEmail1 = value;
                    this.SendPropertyChanged("cEmail1");
                }
            }
        }

        /// <summary>
        /// cEmail2 gets the Required rule from the metadata class and the uniqueness check in
        /// Validate; its limit is also 100.
        /// </summary>
        [StringLength(100)]
        [Column(Storage = "_cEmail2", DbType = "NVarChar(100)", CanBeNull = true)]
        public string cEmail2
        {
            get { return this._cEmail2; }
            set
            {
                if (this._cEmail2 != value)
                {
                    this.SendPropertyChanging();
                    this._cEmail2 = value;
                    this.SendPropertyChanged("cEmail2");
                }
            }
        }

        [Column(Storage = "_cCellPhone", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cCellPhone
        {
            get { return this._cCellPhone; }
            set
            {
                if (this._cCellPhone != value)
                {
                    this.SendPropertyChanging();
                    this._cCellPhone = value;
                    this.SendPropertyChanged("cCellPhone");
                }
            }
        }

        /// <summary>
        /// The control columns from here on override members of MetTrackModel, so base class code
        /// reading lActive and the stamp fields gets these mapped values. All are NOT NULL except
        /// tSystemUpdateTime.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return this._lActive; }
            set
            {
                if (this._lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        /// <summary>
        /// Nonzero marks the row deleted; GetList without includeInactive keeps only rows where
        /// this is 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return this._lDeleted; }
            set
            {
                if (this._lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lApproved
        {
            get { return this._lApproved; }
            set
            {
                if (this._lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public override int lAdded
        {
            get { return this._lAdded; }
            set
            {
                if (this._lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        /// <summary>
        /// Add stamp. Insert calls UpdateControlFields with AddStamp before passing nAddFacilityUID
        /// and nAddUserUID to the stored procedure.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
            set
            {
                if (this._nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override decimal nAddUserUID
        {
            get { return this._nAddUserUID; }
            set
            {
                if (this._nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        /// <summary>
        /// Not among the values Insert passes to spl_Contacts_INSERT.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
            set
            {
                // DateTime != compares ticks only, so two values with the same ticks but a
                // different Kind count as equal and raise no events.
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        /// <summary>
        /// Update stamp. Update refreshes it through UpdateControlFields before passing it on, and
        /// Delete passes it as it stands.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
            set
            {
                if (this._nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
            set
            {
                if (this._nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
            set
            {
                if (this._tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        /// <summary>
        /// Not passed to the insert or update procedures, unlike the facility and user stamps.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
            set
            {
                if (this._tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        /// <summary>
        /// The only nullable control column; the lifted comparison treats null to null as
        /// unchanged.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                if (this._tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Optional, and passed as it stands to both the insert and update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return this._nImportUID; }
            set
            {
                if (this._nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// Self association: ThisKey nManagerUID points at another contact's nContactUID. It is
        /// ignored by both JSON serializers, which keeps a chain of managers out of the output, and
        /// hidden from IntelliSense. The setter only stores the reference; it raises no events and
        /// leaves nManagerUID as it is.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Contact_Contact", Storage = "_Manager", ThisKey = "nManagerUID", OtherKey = "nContactUID", IsForeignKey = true)]
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Contact Manager
        {
            get { return this._Manager; }
            set { this._Manager = value; }
        }

        /// <summary>
        /// Joins nUserUID on both sides to the User row. Like Manager, it is excluded from JSON
        /// output and set without events or any key update.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "User_Contact", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        public User User
        {
            get { return this._User; }
            set { this._User = value; }
        }
    }
}
