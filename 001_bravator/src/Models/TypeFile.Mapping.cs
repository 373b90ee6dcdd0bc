/*
 * Declares the LINQ to SQL mapping half of the partial TypeFile class, binding each property to a
 * column of dbo.TypeFiles and linking each row to one Type and one File through two foreign keys.
 * Every scalar property follows the same pattern: a private backing field named after it, a getter
 * that returns the field, and a setter that, only when the new value differs, calls
 * SendPropertyChanging, stores the value and calls SendPropertyChanged with the property's name.
 * Many properties override members of the base class, so code written against the base type reads
 * and writes these columns. The Type and File navigation properties are plain field wrappers with
 * no notifications.
 */
using System;

using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using System.Web.Script.Serialization;
using Newtonsoft.Json;

using bravator.Helpers;

namespace bravator.Models
{
    [Table(Name = "dbo.TypeFiles")]
    public partial class TypeFile
    {
        #region Fields
        /// <summary>
        /// Backing fields named in each Column attribute's Storage setting; LINQ to SQL reads and
        /// writes these fields directly when loading rows, so materializing an entity does not go
        /// through the setters.
        /// </summary>
        private Decimal _nTypeFileUID;
        private Decimal _nTypeUID;
        private Decimal _nFileUID;
        /// <summary>
        /// The l-prefixed values are stored as Int NOT NULL; the predicate form of GetList treats
        /// lDeleted == 0 and lActive != 0 as an active row, so any nonzero lActive counts as true
        /// there.
        /// </summary>
        private int _lPrivate;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private Decimal _nAddFacilityUID;
        private Decimal _nAddUserUID;
        private DateTime _tAddTime;
        private Decimal _nUpdateFacilityUID;
        private Decimal _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        /// <summary>
        /// Only these two fields are nullable, matching the two columns mapped with CanBeNull =
        /// true.
        /// </summary>
        private Nullable<DateTime> _tSystemUpdateTime;
        private Nullable<Decimal> _nImportUID;
        /// <summary>
        /// Hold the associated entities; nothing in these accessors keeps them in step with
        /// nTypeUID and nFileUID.
        /// </summary>
        private Type _Type;
        private File _File;
        #endregion

        #region Members
        /// <summary>
        /// Primary key as Decimal(18,0), so a whole number of up to 18 digits; IsDbGenerated =
        /// false means LINQ to SQL does not expect the database to fill it on insert, and
        /// UpdateCheck.Never keeps it out of optimistic-concurrency comparisons.
        /// </summary>
        [Column(Storage = "_nTypeFileUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, IsDbGenerated = false, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public Decimal nTypeFileUID
        {
            get
            {
                return this._nTypeFileUID;
            }
            set
            {
                // The equality guard means assigning the current value again raises no
                // notifications, so only real changes are reported.
                if ((this._nTypeFileUID != value))
                {
                    // Changing is raised before the field is overwritten so listeners can still
                    // read the old value, then Changed afterwards with the property name as a
                    // string, which has to match the property exactly.
                    this.SendPropertyChanging();
                    this._nTypeFileUID = value;
                    this.SendPropertyChanged("nTypeFileUID");
                }
            }
        }

        /// <summary>
        /// This key is also the ThisKey of the Type association below; setting it does not load or
        /// replace the Type property.
        /// </summary>
        [ForeignKey("Type", "Types", "nTypeUID")]
        [Column(Storage = "_nTypeUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public Decimal nTypeUID
        {
            get
            {
                return this._nTypeUID;
            }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Foreign key to Files, joined by the File association below; as with nTypeUID, changing
        /// it leaves the File property as it was.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage = "_nFileUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public Decimal nFileUID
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
        /// lPrivate is the one flag here that is not an override, so it is reachable only through
        /// TypeFile itself.
        /// </summary>
        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Overrides a base-class member, so code holding a base reference reads and writes this
        /// column; the mapping attributes sit on the override.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add and update facility/user pairs go to different stored procedures in TypeFile.cs:
        /// the add pair only on insert, the update pair on update and delete.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override Decimal nAddFacilityUID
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

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override Decimal nAddUserUID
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
        /// tAddTime, tUpdateTime and tMobileTime are mapped here but are not among the arguments of
        /// the insert or update procedure calls in TypeFile.cs.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override Decimal nUpdateFacilityUID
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
        
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public override Decimal nUpdateUserUID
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

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [Required]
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
        /// Nullable column; comparing two Nullable&lt;DateTime&gt; values is lifted, so null
        /// against null counts as equal and raises nothing, while null against a date, or a date
        /// against null, counts as a change.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<DateTime> tSystemUpdateTime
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
        /// Nullable Decimal(18,0) with the same lifted comparison; its value is sent to both the
        /// insert and the update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<Decimal> nImportUID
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
        /// Joins this row's nTypeUID to Type.nTypeUID; ScriptIgnore and JsonIgnore keep the related
        /// entity out of JavaScriptSerializer and Json.NET output, and EditorBrowsable Never hides
        /// it from IntelliSense.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Type_TypeFile", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        public Type Type
        {
            get
            {
                return this._Type;
            }
            // Assigns the field directly, without the change notifications the scalar setters
            // raise and without updating nTypeUID.
            set
            {
                this._Type = value;
            }
        }

        /// <summary>
        /// Same arrangement as Type, joining nFileUID to File.nFileUID and hidden from both
        /// serializers and IntelliSense.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "File_TypeFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]		
        public File File
        {
            get
            {
                return this._File;
            }
            // As with Type, the setter only stores the reference and leaves nFileUID untouched.
            set
            {
                this._File = value;
            }
        }

        #endregion
    }
}
