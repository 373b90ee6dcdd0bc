/*
 * Maps one row of the dbo.TemplateItems table to a LINQ to SQL entity and gives it static lookups
 * and instance writes that run through stored procedures on a NorbetraWebDataContext. Each public
 * static method opens its own context, delegates to an internal overload that takes a context, and
 * disposes the context on return, so callers that already hold a context can share it by using the
 * internal overloads. Insert, Update and Delete are overrides called with a context; the first two
 * run UpdateControlFields before the procedure call. Every column setter raises change
 * notifications only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using Newtonsoft.Json;

namespace bravator.Models
{
    [global::System.Data.Services.Common.DataServiceKeyAttribute("nTemplateItemUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.TemplateItems")]
    public class TemplateItem : MetTrackModel
    {
        /// <summary>
        /// Backing fields named by the Storage setting of each column attribute, so LINQ to SQL
        /// fills them directly when it materializes rows and does not go through the property
        /// setters.
        /// </summary>
        private decimal _nTemplateItemUID;
        private decimal _nFileUID;
        private string _cReadingName;
        private string _cStepNumber;
        private string _cMinimum;
        private string _cMaximum;
        private string _cNominal;
        private string _cItemNote;
        private string _cMeasurementType;
        private Nullable<int> _nOrder;
        private int _lHeader;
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
        private File _File;

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this table metadata out of both Json.NET and
        /// JavaScriptSerializer output, so only column values are serialized.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override string TableName
        {
            get {
                // Bare table name without the dbo schema prefix that the class-level
                // TableAttribute uses.
                return "TemplateItems";
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override string PrimaryKeyName
        {
            get {
                // Must match the name of the key property below and the key named in the
                // DataServiceKeyAttribute on the class.
                return "nTemplateItemUID";
            }
        }

        [Newtonsoft.Json.JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        public override decimal PrimaryKey
        {
            get {
                // Exposes the key through the base type as a decimal, so generic code can read it
                // without knowing this class; it is -1 until Insert assigns the stored value.
                return nTemplateItemUID;
            }
        }

        // Preassign an empty ID
        public TemplateItem()
        {
            // -1 marks an object not yet stored; Insert replaces it with the key the insert
            // procedure returns, e.g. -1 becomes the new row's key after a successful insert.
            this.nTemplateItemUID = -1;
        }

        static TemplateItem()
        {
            // Registering the metadata-type description provider makes TypeDescriptor-based
            // consumers, such as DataAnnotations validation, also see attributes declared on any
            // associated metadata class, not only those written here. It runs once, before first
            // use of the type.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(TemplateItem)), typeof(TemplateItem));
        }

        #region Helpers

        #region Extra Methods

        // Get a new UID for this object
        public static decimal GetNewUID()
        {
            // The context lives only for this one call; the parsed decimal is returned after it is
            // disposed, which is fine because nothing lazy is left pending.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string sNextUID = "";
            // The key is produced by the spl_NextUID stored procedure and comes back as a string
            // through the ref parameter.
            db.spl_NextUID("TemplateItems", "", false, ref sNextUID);
            // decimal.Parse uses the current culture and throws FormatException if the procedure's
            // output is not a number.
            return decimal.Parse(sNextUID);
        }

        // Fetches a single item
        public static TemplateItem Retrieve(decimal id)
        {
            // Disposes the context after the single row is fetched; the returned object no longer
            // has a live context, so related objects such as File must already be loaded or will
            // not load later.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static TemplateItem Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check for null rather than expect an exception.
            return db.spl_TemplateItems_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Returns a queryable that can be used to fetch the full list of TemplateItems
        /// </summary>
        /// <param name="includeInactive">Wether to include inactive/deleted items</param>
        public static IQueryable<TemplateItem> GetList(bool includeInactive = false)
        {
            // Returning an IQueryable from inside a using block only works because the internal
            // overload has already materialized the rows; further LINQ operators on the result run
            // in memory, not against the database.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<TemplateItem> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the stored procedure and buffers all rows before AsQueryable wraps them,
            // so the result stays usable after the context is disposed. The flag is passed to the
            // procedure as 1 or 0, and which rows count as inactive is decided inside the
            // procedure, not here.
            return (from ob in db.spl_TemplateItems_LIST(includeInactive ? 1 : 0).ToList()
                    select ob).AsQueryable();
        }

        /// <summary>
        /// Return a list of TemplateItem objects filtered by the specified expression. This is basically an alias for Queryable.Where().ToList()
        /// </summary>
        /// <param name="predicate">A lamdba expression, e.g. "ob => ob.Active == true"</param>
        public static IEnumerable<TemplateItem> GetList(Expression<Func<TemplateItem, bool>> predicate, bool includeInactive = false)
        {
            // The predicate is evaluated and the list fully built inside the using block, so the
            // returned sequence does not depend on the disposed context.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<TemplateItem> GetList(Expression<Func<TemplateItem, bool>> predicate,
                                                        bool includeInactive, NorbetraWebDataContext db)
        {
            // Unlike the flag-only overload, this one queries the mapped table directly, so the
            // predicate is translated to SQL and may only use members and calls that LINQ to SQL
            // can translate.
            if (includeInactive)
            {
                return (from ob in db.TemplateItems.Where(predicate)
                        select ob).ToList();
            }
            // Without includeInactive a row is kept only if lDeleted is exactly 0 and lActive is
            // anything but 0; for example lActive 1 with lDeleted 0 is kept, lActive 1 with
            // lDeleted 1 is dropped, and lActive 2 with lDeleted 0 is kept.
            return (from ob in db.TemplateItems.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                    select ob).ToList();
        }
        #endregion

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // UpdateControlFields runs before the arguments are read, so any control field it
            // changes on this object is what the insert procedure receives.
            UpdateControlFields(db, StampType.AddStamp);
            // Holds the procedure's output key; if the procedure leaves it null, the .Value reads
            // below throw InvalidOperationException.
            decimal? newUID = 0;
            // Only the add-side facility and user are passed; the key, the update-side fields and
            // the time columns are not sent, so whatever the table stores for them is decided by
            // the procedure.
            db.spl_TemplateItems_INSERT(nFileUID,
                                      cReadingName,
                                      cStepNumber,
                                      cMinimum,
                                      cMaximum,
                                      cNominal,
                                      cItemNote,
                                      cMeasurementType,
                                      nOrder,
                                      lHeader,
                                      lActive,
                                      lDeleted,
                                      lApproved,
                                      lAdded,
                                      nAddFacilityUID,
                                      nAddUserUID,
                                      nImportUID,
                                      ref newUID);
            // Writing the returned key back onto the object lets later Update or Delete calls on
            // the same instance target the row just created.
            nTemplateItemUID = newUID.Value;
            return newUID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Uses the update stamp type, so it runs before the update procedure reads
            // nUpdateFacilityUID and nUpdateUserUID from this object.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The row is identified by nTemplateItemUID, so calling this on an object still
            // holding -1 targets no stored row; the add-side fields and times are not sent and so
            // are not changed by this call.
            db.spl_TemplateItems_UPDATE(nTemplateItemUID,
                                      nFileUID,
                                      cReadingName,
                                      cStepNumber,
                                      cMinimum,
                                      cMaximum,
                                      cNominal,
                                      cItemNote,
                                      cMeasurementType,
                                      nOrder,
                                      lHeader,
                                      lActive,
                                      lDeleted,
                                      lApproved,
                                      lAdded,
                                      nUpdateFacilityUID,
                                      nUpdateUserUID,
                                      nImportUID);
            // Returns true whenever the procedure call returns; any failure shows up only as an
            // exception thrown from the call above.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure reports its outcome through this output byte, which is returned as is;
            // .Value throws if the procedure leaves it null.
            byte? updateResult = 0;
            // No UpdateControlFields call precedes this, so nUpdateUserUID and nUpdateFacilityUID
            // must already hold the values the delete procedure should record.
            db.spl_TemplateItems_DELETE(nTemplateItemUID, nUpdateUserUID, nUpdateFacilityUID, ref updateResult);
            return updateResult.Value;
        }

        #endregion

        #region Columns

        /// <summary>
        /// UpdateCheck.Never keeps the key out of optimistic concurrency checks, and IsPrimaryKey
        /// makes it the identity LINQ to SQL uses to track the object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nTemplateItemUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [Required]
        public decimal nTemplateItemUID
        {
            get
            {
                return this._nTemplateItemUID;
            }
            set
            {
                // The equality check skips notifications when the same value is assigned again, so
                // change tracking does not mark the object dirty for no change.
                if ((this._nTemplateItemUID != value))
                {
                    // Changing is raised before the field is written and Changed after, the order
                    // LINQ to SQL change tracking expects for recording the original value.
                    this.SendPropertyChanging();
                    this._nTemplateItemUID = value;
                    this.SendPropertyChanged("nTemplateItemUID");
                }
            }
        }

        /// <summary>
        /// ForeignKey ties this column to nFileUID in the Files table; the File association below
        /// uses the same column as ThisKey.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFileUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("File", "Files", "nFileUID")]
        [Required]
        public decimal nFileUID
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
        /// StringLength(50) mirrors NVarChar(50), so DataAnnotations validation rejects a
        /// 51-character value before it reaches the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cReadingName", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cReadingName
        {
            get
            {
                return this._cReadingName;
            }
            set
            {
                // String != compares by value and ordinal characters, so null to empty string
                // counts as a change but assigning an equal string does not.
                if ((this._cReadingName != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingName = value;
                    this.SendPropertyChanged("cReadingName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cStepNumber", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cStepNumber
        {
            get
            {
                return this._cStepNumber;
            }
            set
            {
                if ((this._cStepNumber != value))
                {
                    this.SendPropertyChanging();
                    this._cStepNumber = value;
                    this.SendPropertyChanged("cStepNumber");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cMinimum", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cMinimum
        {
            get
            {
                return this._cMinimum;
            }
            set
            {
                if ((this._cMinimum != value))
                {
                    this.SendPropertyChanging();
                    this._cMinimum = value;
                    this.SendPropertyChanged("cMinimum");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cMaximum", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cMaximum
        {
            get
            {
                return this._cMaximum;
            }
            set
            {
                if ((this._cMaximum != value))
                {
                    this.SendPropertyChanging();
                    this._cMaximum = value;
                    this.SendPropertyChanged("cMaximum");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cNominal", DbType = "NVarChar(50)")]
        [StringLength(50)]
        public string cNominal
        {
            get
            {
                return this._cNominal;
            }
            set
            {
                if ((this._cNominal != value))
                {
                    this.SendPropertyChanging();
                    this._cNominal = value;
                    this.SendPropertyChanged("cNominal");
                }
            }
        }

        /// <summary>
        /// Allows 100 characters, twice the limit of the other text columns, matching its
        /// NVarChar(100) type.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cItemNote", DbType = "NVarChar(100)")]
        [StringLength(100)]
        public string cItemNote
        {
            get
            {
                return this._cItemNote;
            }
            set
            {
                if ((this._cItemNote != value))
                {
                    this.SendPropertyChanging();
                    this._cItemNote = value;
                    this.SendPropertyChanged("cItemNote");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings = true lets an empty string pass validation while null still fails,
        /// matching the NOT NULL column that accepts empty text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cMeasurementType", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
        [StringLength(10)]
        [Required(AllowEmptyStrings = true)]
        public string cMeasurementType
        {
            get
            {
                return this._cMeasurementType;
            }
            set
            {
                if ((this._cMeasurementType != value))
                {
                    this.SendPropertyChanging();
                    this._cMeasurementType = value;
                    this.SendPropertyChanged("cMeasurementType");
                }
            }
        }

        /// <summary>
        /// Nullable so a row can have no order value; the DbType has no NOT NULL, unlike the flag
        /// columns below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nOrder", DbType = "Int")]
        public Nullable<int> nOrder
        {
            get
            {
                return this._nOrder;
            }
            set
            {
                // Lifted nullable comparison treats null versus 5 as different and null versus
                // null as equal, so clearing an already-null order raises nothing.
                if ((this._nOrder != value))
                {
                    this.SendPropertyChanging();
                    this._nOrder = value;
                    this.SendPropertyChanged("nOrder");
                }
            }
        }

        /// <summary>
        /// Stored as an int flag rather than a bit; the code here only tests it against values in
        /// GetList for lActive and lDeleted, not for this column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lHeader", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lHeader
        {
            get
            {
                return this._lHeader;
            }
            set
            {
                if ((this._lHeader != value))
                {
                    this.SendPropertyChanging();
                    this._lHeader = value;
                    this.SendPropertyChanged("lHeader");
                }
            }
        }

        /// <summary>
        /// Overrides a base member, so base-class code reads this flag through the override;
        /// GetList treats any nonzero value as active.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// GetList without includeInactive keeps only rows where this is exactly 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Passed to the insert procedure, while the update-side facility and user go to update and
        /// delete instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// Never passed to any stored procedure here, so its stored value comes only from the
        /// database side.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Like tAddTime, this is read back from rows but not sent to the update procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// NOT NULL but never passed to any procedure shown; it is filled when rows are
        /// materialized.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Nullable unlike the other time columns, so a row may carry no value here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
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
        /// Optional; sent to both insert and update, so setting it to null on an existing object
        /// clears the stored value on the next Update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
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

        #endregion
        #region Children

        /// <summary>
        /// Links this item to its parent File through nFileUID on both sides; IsForeignKey marks
        /// this class as the child end of the relationship.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "File_TemplateItem", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [JsonIgnore()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public File File
        {
            get
            {
                return this._File;
            }
            // The setter only stores the reference: it raises no change notifications and does not
            // copy the File's key into nFileUID, so assigning a different File leaves nFileUID and
            // the stored row unchanged until nFileUID itself is set.
            set {
                this._File = value;
            }
        }
        #endregion
    }
}
