/*
 * Maps one row of dbo.AvailableConfigTableColumns, which links a ConfigTable key, an optional
 * UCIData key and a column name, and wraps its database calls. Each static read comes in two
 * overloads: the public one opens a NorbetraWebDataContext, calls the internal one with it, and
 * disposes the context, so results are materialized before returning. Insert, Update and Delete
 * take a caller-supplied context and first stamp control fields where needed, then pass the
 * property values to the context's spl_ calls. Mapped properties raise change notifications only
 * on real changes, which lets the data context track edits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using bravator.Helpers;


namespace bravator.Models
{
    /// <summary>
    /// The same column name serves as the data-service key and as the LINQ to SQL primary key, so
    /// both layers identify a row by one value.
    /// </summary>
    [DataServiceKey("nAvailableConfigTableColumnUID")]
    [Table(Name = "dbo." + "AvailableConfigTableColumns")]
    public class AvailableConfigTableColumn : MetTrackModel
    {
        /// <summary>
        /// Registers an associated-metadata provider once per type, so TypeDescriptor-based
        /// validation also sees data-annotation attributes declared on a linked metadata class.
        /// </summary>
        static AvailableConfigTableColumn()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AvailableConfigTableColumn)), typeof(AvailableConfigTableColumn));
        }

        /// <summary>
        /// The key starts at -1 and stays there until Insert overwrites it with the value the
        /// insert call returns.
        /// </summary>
        public AvailableConfigTableColumn()
        {
            this.nAvailableConfigTableColumnUID = decimal.MinusOne;
        }

        /// <summary>
        /// Kept out of both JSON and JavaScriptSerializer output, so clients never receive the
        /// table name.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "AvailableConfigTableColumns";
            }
        }

        [global::Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nAvailableConfigTableColumnUID";
            }
        }

        /// <summary>
        /// Reads the backing key property directly, so before Insert it reports -1 from the
        /// constructor.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return this.nAvailableConfigTableColumnUID;
            }
        }

        /// <summary>
        /// Opens and disposes its own context; use the internal overload to draw the number inside
        /// an existing context or transaction.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return AvailableConfigTableColumn.GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string guid = "";
            // The next identifier comes back as text through the ref argument and is parsed as a
            // decimal; a non-numeric reply makes decimal.Parse throw FormatException.
            db.spl_NextUID("AvailableConfigTableColumns",
                "",
                false,
                ref guid);

            return decimal.Parse(guid);
        }

        public static AvailableConfigTableColumn Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return AvailableConfigTableColumn.Retrieve(id, db);
        }

        /// <summary>
        /// Takes the first row of the retrieve call, so an unknown id yields null rather than an
        /// exception.
        /// </summary>
        internal static AvailableConfigTableColumn Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_AvailableConfigTableColumns_RETRIEVE(id)
                .FirstOrDefault();
        }

        public static IQueryable<AvailableConfigTableColumn> GetList(
            bool includeInactive = false)
        {
            // The context is disposed on return, which is safe only because the internal overload
            // has already copied the rows into a list.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return AvailableConfigTableColumn.GetList(includeInactive, db);
        }

        internal static IQueryable<AvailableConfigTableColumn> GetList(
            bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag is passed as 1 or 0; ToList runs the query now, and AsQueryable only wraps
            // the in-memory list, so later LINQ operators run in memory, not in SQL.
            return db.spl_AvailableConfigTableColumns_LIST(includeInactive ? 1 : 0)
                .ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the list overload above, the predicate is applied to the mapped table, so it must
        /// be translatable to SQL.
        /// </summary>
        public static IEnumerable<AvailableConfigTableColumn> GetList(
            Expression<Func<AvailableConfigTableColumn, bool>> predicate,
            bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                return AvailableConfigTableColumn.GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<AvailableConfigTableColumn> GetList(
            Expression<Func<AvailableConfigTableColumn, bool>> predicate,
            bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive false a row is kept only when lDeleted is 0 and lActive is
            // nonzero; for example lActive 2 still counts as active, and lDeleted 1 hides the row
            // even if active.
            if (includeInactive)
                return db.AvailableConfigTableColumns.Where(predicate)
                    .Select(ob => ob)
                    .ToList();
            else
                return db.AvailableConfigTableColumns.Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob)
                    .ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping must come before the insert call, because the add user, facility and other
            // control fields it sets are among the values sent.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Receives the generated key through the ref argument; if the call leaves it null, the
            // Value read below throws InvalidOperationException.
            decimal? nAvailableConfigTableColumnUID = 0;
            db.spl_AvailableConfigTableColumns_INSERT(
                this.nConfigTableUID,
                this.nUCIDataUID,
                this.cTableColumnName,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref nAvailableConfigTableColumnUID);
            // Storing the new key on the object makes PrimaryKey and later Update or Delete calls
            // target the inserted row.
            this.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID.Value;
            return nAvailableConfigTableColumnUID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Update sends the update-side user and facility, not the add-side ones, so stamping
            // must run first for those values to be current.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_AvailableConfigTableColumns_UPDATE(
                this.nAvailableConfigTableColumnUID,
                this.nConfigTableUID,
                this.nUCIDataUID,
                this.cTableColumnName,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID
                );
            // Returns true once the call completes; any failure surfaces only as an exception from
            // the call.
            return true;
        }

        /// <summary>
        /// Deletion is keyed by nAvailableConfigTableColumnUID and records the update user and
        /// facility; the byte result comes back through the ref argument and is returned unchanged.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = System.Convert.ToByte(0);
            db.spl_AvailableConfigTableColumns_DELETE(
                this.nAvailableConfigTableColumnUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref result);
            return result.Value;
        }

        /// <summary>
        /// Backing fields are named in each Column attribute's Storage, so LINQ to SQL loads rows
        /// into them directly without running the property setters or their notifications.
        /// </summary>
        private decimal _nAvailableConfigTableColumnUID;

        private decimal _nConfigTableUID;

        /// <summary>
        /// Nullable because the UCIData link is optional, matching the nullable column.
        /// </summary>
        private System.Nullable<decimal> _nUCIDataUID;

        private string _cTableColumnName;

        /// <summary>
        /// The four l-prefixed fields are integer flags; GetList treats zero as false and any
        /// nonzero value as true.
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
        /// Association targets for UCIData and ConfigTable; they are set independently of the key
        /// fields above.
        /// </summary>
        private UCIData _UCIData;

        private ConfigTable _ConfigTable;
        
        [Required]
        [Column(Storage="_nAvailableConfigTableColumnUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public decimal nAvailableConfigTableColumnUID
        {
            get
            {
                return this._nAvailableConfigTableColumnUID;
            }
            // Raises SendPropertyChanging before the store and SendPropertyChanged with the
            // property name after, and only when the value differs, so assigning the same key
            // causes no notification; the other mapped setters follow the same pattern.
            set
            {
                if ((this._nAvailableConfigTableColumnUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAvailableConfigTableColumnUID = value;
                    this.SendPropertyChanged("nAvailableConfigTableColumnUID");
                }
            }
        }
        
        /// <summary>
        /// The foreign-key attribute names the related type, its table and the shared key column,
        /// tying nConfigTableUID to ConfigTables.
        /// </summary>
        [ForeignKey("ConfigTable", "ConfigTables", "nConfigTableUID")]
        [Column(Storage="_nConfigTableUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
        public decimal nConfigTableUID
        {
            get
            {
                return this._nConfigTableUID;
            }
            set
            {
                if ((this._nConfigTableUID != value))
                {
                    this.SendPropertyChanging();
                    this._nConfigTableUID = value;
                    this.SendPropertyChanged("nConfigTableUID");
                }
            }
        }
        
        [ForeignKey("UCIData", "UCIData", "nUCIDataUID")]
        [Column(Storage="_nUCIDataUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public System.Nullable<decimal> nUCIDataUID
        {
            get
            {
                return this._nUCIDataUID;
            }
            set
            {
                // Lifted nullable comparison: null to null counts as equal and sends nothing,
                // while null to 5 or 5 to null counts as a change.
                if ((this._nUCIDataUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUCIDataUID = value;
                    this.SendPropertyChanged("nUCIDataUID");
                }
            }
        }
        
        /// <summary>
        /// AllowEmptyStrings lets an empty name pass Required while null still fails; the 128 limit
        /// matches the NVarChar(128) column.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(128)]
        [Column(Storage="_cTableColumnName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
        public string cTableColumnName
        {
            get
            {
                return this._cTableColumnName;
            }
            set
            {
                if ((this._cTableColumnName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableColumnName = value;
                    this.SendPropertyChanged("cTableColumnName");
                }
            }
        }
        
        /// <summary>
        /// Overrides a base member, so shared base logic such as the GetList filters and
        /// control-field stamping reads these values through this property.
        /// </summary>
        [Required]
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
        
        [Required]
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
        
        [Required]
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
        
        [Required]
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
        
        [Required]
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
        
        [Required]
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
        
        [Required]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        [Required]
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
        
        [Required]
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
        
        [Required]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        
        [Required]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// The only nullable control timestamp; unlike tAddTime and tUpdateTime it may stay unset.
        /// </summary>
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
        /// Passed to insert and update unchanged; Insert and Update never set it themselves.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
        /// Hidden from serializers and the editor; the setter only stores the object and does not
        /// change nUCIDataUID, so the key must be set separately.
        /// </summary>
        [global::Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="UCIData_AvailableConfigTableColumn", Storage="_UCIData", ThisKey="nUCIDataUID", OtherKey="nUCIDataUID", IsForeignKey=true)]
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
        
        /// <summary>
        /// Same pattern as UCIData: assigning ConfigTable does not update nConfigTableUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="ConfigTable_AvailableConfigTableColumn", Storage="_ConfigTable", ThisKey="nConfigTableUID", OtherKey="nConfigTableUID", IsForeignKey=true)]
        [global::Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ConfigTable ConfigTable
        {
            get
            {
                return this._ConfigTable;
            }
            set
            {
                this._ConfigTable = value;
            }
        }
    }
}
