/*
 * Maps one row of the dbo.Parts table to an object and moves it to and from the database, mostly
 * through stored procedures on a NorbetraWebDataContext. The one exception is predicate filtering,
 * which uses a LINQ table query. Each public static method opens its own context, delegates to an
 * internal overload that takes a caller's context, and disposes the context on return, so every
 * result is fully read into memory before it leaves. Insert and Update first stamp the instance
 * with UpdateControlFields, then pass its field values positionally to their procedure. Each
 * column property setter compares the new value, signals the pending change, stores the value,
 * then signals the change by name.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Linq.Mapping;
    using System.Data.Services.Common;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Web.Script.Serialization;
    using Newtonsoft.Json;
    using bravator.Helpers;

    /// <summary>
    /// Represents a generic object within the application.  MetTrackModel includes 
    /// common methods.
    /// </summary>
    [Table(Name = "dbo.Parts")]
    [MetadataType(typeof(Part_MetaData))]
    [DataServiceKey("nPartUID")]
    public class Part : MetTrackModel
    {
        #region Constructors
        /// <summary>
        /// Registers the metadata type description provider for the class.
        /// </summary>
        static Part()
        {
            // The MetadataType attribute is not read by TypeDescriptor on its own. Registering
            // AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor-based consumers
            // see the attributes declared on Part_MetaData as if they sat on Part. A static
            // constructor runs once per AppDomain before the type is first used, so the provider
            // is added once rather than once per instance.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Part)), typeof(Part));
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public Part()
        {
            // The backing field starts at 0, so assigning -1 here is a real change and runs both
            // notification calls in the setter. Insert later overwrites this value with the key
            // returned by its procedure, so until then PrimaryKey reports -1 for a newly
            // constructed part.
            nPartUID = -1;
        }
        #endregion // Constructors

        #region Properties
        /// <summary>
        /// Gets the table name.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName { get { return "Parts"; } }

        /// <summary>
        /// Gets the friendly name of the primary key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPartUID"; } }

        /// <summary>
        /// Gets the primary key associated with the current instance.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            // Reads the same backing value as nPartUID. PrimaryKeyName and the DataServiceKey
            // attribute name this property by string, so renaming nPartUID requires changing both
            // strings, or lookups by key name stop matching.
            get { return this.nPartUID; }
        }
        #endregion // Properties

        #region Methods
        /// <summary>
        /// Gets the new UID.
        /// </summary>
        /// <returns>A decimal representing Primary Key</returns>
        public static decimal GetNewUID()
        {
            // The using block disposes the context when the method leaves, whether it returns
            // normally or throws. Only a decimal comes out of it, so nothing returned depends on
            // the disposed context.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Delegates to the internal overload, which lets a caller that already holds a
                // context get a key without opening a second one.
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Gets the new UID.
        /// </summary>
        /// <param name="db">The database context to apply in getting the new UID.</param>
        /// <returns>
        /// A decimal representing Primary Key.
        /// </returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // Holds the text the procedure writes back through its ref parameter. Whatever ends up
            // here is parsed below, so if it is not numeric text, the method throws instead of
            // returning a key.
            string newKey = "";
            // Passes the table name "Parts", the same string TableName returns. The new key comes
            // back as text through the ref argument rather than as a return value.
            db.spl_NextUID("Parts", "", false, ref newKey);
            // decimal.Parse uses the current thread's culture and throws a FormatException on
            // non-numeric text. Plain digits such as "1234" parse to 1234 under any culture, while
            // text with group or decimal separators depends on the culture in effect.
            return decimal.Parse(newKey);
        }

        /// <summary>
        /// Retrieves the specified parameters.
        /// </summary>
        /// <param name="id">The primary key to retrieve.</param>
        /// <returns>A Part retrieved from the database.</returns>
        public static Part Retrieve(decimal id)
        {
            // The context is disposed as this block exits, but the returned Part stays usable.
            // FirstOrDefault in the internal overload has already read the row into a Part object
            // before disposal.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Shares its lookup with the internal overload so both entry points return
                // identical results for the same id.
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Retrieves the specified part.
        /// </summary>
        /// <param name="id">The primary key of the Part to retrieve.</param>
        /// <param name="db">The database context to use in retrieving the Part.</param>
        /// <returns>A Part instance retrieved from the database.</returns>
        internal static Part Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so every
            // caller has to check for null before using the result. If the procedure returns
            // several rows, only the first is used and the rest are ignored.
            return db.spl_Parts_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of Part records from the database.
        /// </summary>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive].</param>
        /// <returns>List of Part currently in the database</returns>
        public static IQueryable<Part> GetList(bool includeInactive = false)
        {
            // As with Retrieve, disposal happens on return. That is possible only because the
            // internal overload copies all rows into a list first.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Returns the in-memory queryable built by the internal overload. Nothing queried
                // through it later touches the disposed context.
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Gets the list of Part records from the database.
        /// </summary>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive].</param>
        /// <param name="db">The database context to apply in retrieving the list.</param>
        /// <returns>List of Part currently in the database</returns>
        internal static IQueryable<Part> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and copies every row into memory while db is still open.
            // AsQueryable then only wraps that list, so any Where or OrderBy a caller adds
            // afterward runs in memory through LINQ to Objects, not as SQL. The flag reaches the
            // procedure as 1 for true and 0 for false.
            return db.spl_Parts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Gets the selected Part records from the database.
        /// </summary>
        /// <param name="predicate">The expression to apply in retrieving the list.</param>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive].</param>
        /// <returns>
        /// List of Part currently in the database
        /// </returns>
        public static IEnumerable<Part> GetList(Expression<Func<Part, bool>> predicate, bool includeInactive = false)
        {
            // The internal overload has already run ToList, so the context can be disposed as soon
            // as this returns.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Forwards the caller's expression unchanged. The expression is translated by the
                // context's provider inside the internal overload, not evaluated here.
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Gets the specified list of records from the database.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="includeInactive">if set to <c>true</c> [include inactive].</param>
        /// <param name="db">The database context to apply in retrieving the list.</param>
        /// <returns>A filtered list of parts.</returns>
        internal static IEnumerable<Part> GetList(Expression<Func<Part, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The two branches differ only in the active filter. With includeInactive set, every
            // row satisfying the predicate is returned, including rows whose lDeleted flag is
            // non-zero.
            if (includeInactive)
            {
                // The predicate is an expression tree that LINQ to SQL translates into SQL, so it
                // may only use members and methods the provider can translate. An arbitrary C#
                // method call inside it throws when ToList runs the query. The Select is an
                // identity projection. ToList executes the query while db is open.
                return db.Parts.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // A row is kept only when lDeleted is 0 and lActive is non-zero. For example,
                // lDeleted 0 with lActive 1 is kept; lDeleted 0 with lActive 0 is dropped;
                // lDeleted 1 with lActive 1 is dropped. The caller's predicate and this filter are
                // translated into the same SQL query, so filtering happens in the database.
                return db.Parts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            }
        }


        /// <summary>
        /// Inserts this instance into the database.
        /// </summary>
        /// <param name="db">The database context to apply in the insert.</param>
        /// <returns>The new primary key for the record added to the database.</returns>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping runs before the procedure call so that whatever UpdateControlFields sets on
            // this instance is among the values passed below. Moving this line after the call
            // would send the unstamped values.
            this.UpdateControlFields(db, StampType.AddStamp);

            // Declared nullable because a ref argument must match the parameter's declared type
            // exactly. The procedure writes the new key back into it.
            decimal? newKey = 0;

            // Arguments are positional and must follow the procedure's parameter order. Many
            // neighbours share a type, such as the string and decimal? fields, so swapping two of
            // them still compiles but writes values into the wrong columns. Only the add-side
            // audit ids are sent. nPartUID, the update user and facility ids, and the time columns
            // are not passed.
            db.spl_Parts_INSERT(
                this.nManufacturerUID,
                this.nCategoryUID,
                this.nInventoryByUID,
                this.cDescription,
                this.cPhysicalLocation,
                this.cSupplier,
                this.cStockNumber,
                this.cLastPurchaseAmount,
                this.cPartNumber,
                this.cLeadTime,
                this.cClass,
                this.cGroup,
                this.cFamily,
                this.cUOM,
                this.cCostmethod,
                this.cWeight,
                this.cShippingCode,
                this.nQuantityonhand,
                this.nItemCost,
                this.nForeignItemCost,
                this.nQuantityReOrder,
                this.nOrderLevel,
                this.nItemPrice,
                this.nSoldToDate,
                this.nSoldFromDate,
                this.nSoldLastYear,
                this.tLastDatePurchased,
                this.tSellFromDate,
                this.tActiveDate,
                this.tInventoryDate,
                this.lTaxable,
                this.lShippable,
                this.lNonTracked,
                this.lDiscontinued,
                this.mNotes,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID,
                ref newKey);

            // .Value throws an InvalidOperationException if the procedure returns a null key. The
            // key is written through the property setter, so the change notifications run and
            // PrimaryKey returns the new key from here on.
            this.nPartUID = newKey.Value;
            // Returns the same key that is now stored on the instance, so callers can use either
            // one.
            return newKey.Value;
        }

        /// <summary>
        /// Updates this instance in the database.
        /// </summary>
        /// <param name="db">The database context to apply in the update.</param>
        /// <returns>True or false, whether the update was successful.</returns>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // As in Insert, stamping must come before the call, here with UpdateStamp, so that the
            // values passed below include whatever it sets.
            this.UpdateControlFields(db, StampType.UpdateStamp);

            // Uses the same column order as the insert call, with two differences: nPartUID comes
            // first to identify the row, and the update facility and user ids take the place of
            // the add-side ones. The order must still match the procedure's parameters exactly.
            db.spl_Parts_UPDATE(
                this.nPartUID,
                this.nManufacturerUID,
                this.nCategoryUID,
                this.nInventoryByUID,
                this.cDescription,
                this.cPhysicalLocation,
                this.cSupplier,
                this.cStockNumber,
                this.cLastPurchaseAmount,
                this.cPartNumber,
                this.cLeadTime,
                this.cClass,
                this.cGroup,
                this.cFamily,
                this.cUOM,
                this.cCostmethod,
                this.cWeight,
                this.cShippingCode,
                this.nQuantityonhand,
                this.nItemCost,
                this.nForeignItemCost,
                this.nQuantityReOrder,
                this.nOrderLevel,
                this.nItemPrice,
                this.nSoldToDate,
                this.nSoldFromDate,
                this.nSoldLastYear,
                this.tLastDatePurchased,
                this.tSellFromDate,
                this.tActiveDate,
                this.tInventoryDate,
                this.lTaxable,
                this.lShippable,
                this.lNonTracked,
                this.lDiscontinued,
                this.mNotes,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);
            // The procedure's outcome is never read. Unless the call throws, true is returned
            // whatever the procedure did, so an exception is the only failure signal a caller
            // receives.
            return true;
        }

        /// <summary>
        /// Deletes the current instance from the database.
        /// </summary>
        /// <param name="db">The database context to use in deleting this instance.</param>
        /// <returns>A byte reflecting successful execution.</returns>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Nullable for the same exact-type rule on ref arguments. This method returns whatever
            // byte the procedure writes back without interpreting it.
            byte? result = 0;
            // No UpdateControlFields call runs first, so the user and facility ids passed are
            // those already on the instance. The argument order here is id, user, facility, which
            // is the reverse of the facility-then-user order in the update call.
            db.spl_Parts_DELETE(this.nPartUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            // .Value throws an InvalidOperationException if the procedure sets the output to null.
            return result.Value;
        }
        #endregion // Methods

        #region Column Definitions
        /// <summary>
        /// Gets or sets nPartUID, the primary key of the table.
        /// </summary>
        [Required]
        [Column(Storage = "_nPartUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        public decimal nPartUID
        {
            // UpdateCheck.Never keeps this column out of LINQ to SQL's optimistic concurrency
            // comparison, and IsPrimaryKey marks it as the row identity for mapping.
            get
            {
                return this._nPartUID;
            }
            set
            {
                // Equal values skip both notifications, so reassigning the current key does
                // nothing. Decimal equality is numeric: 5m and 5.0m compare equal, so assigning
                // 5.0m over 5m keeps the stored 5m with its original scale.
                if (this._nPartUID != value)
                {
                    // Signals the change before the field is written, so any listener can still
                    // read the old value. The three steps must stay in this order.
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    // The compiler does not check this string. If the property is renamed without
                    // updating it, the notification reports a property name that no longer exists.
                    this.SendPropertyChanged("nPartUID");
                }
            }
        }

        /// <summary>
        /// Starts at the default 0 and becomes -1 in the constructor before any other code sees the
        /// instance.
        /// </summary>
        private decimal _nPartUID;

        /// <summary>
        /// Gets or sets nManufacturerUID.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nManufacturerUID", DbType = "Decimal(18,0)")]
        public decimal? nManufacturerUID
        {
            // The ForeignKey attribute and the Manufacturer association both tie this value to
            // nFacilityUID on the Facility side, so a manufacturer is recorded as a facility id.
            // Null means no manufacturer is linked.
            get
            {
                return this._nManufacturerUID;
            }
            set
            {
                // Nullable comparison is lifted: null and null are equal, so no notification runs,
                // but null and 0 differ, so changing null to 0 notifies.
                if (this._nManufacturerUID != value)
                {
                    this.SendPropertyChanging();
                    this._nManufacturerUID = value;
                    this.SendPropertyChanged("nManufacturerUID");
                }
            }
        }

        /// <summary>
        /// Left null for a part without a manufacturer. Insert and Update send it exactly as
        /// stored.
        /// </summary>
        private decimal? _nManufacturerUID;

        /// <summary>
        /// Gets or sets the nCategoryUID.
        /// </summary>
        [ForeignKey("Category", "Category", "nCategoryUID")]
        [Column(Storage = "_nCategoryUID", DbType = "Decimal(18,0)")]
        public decimal? nCategoryUID
        {
            // Points at nCategoryUID on Category through both the ForeignKey attribute and the
            // Category association further down, which share this same key name on both sides.
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if (this._nCategoryUID != value)
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        /// <summary>
        /// Null for an uncategorised part. Nothing here checks that a non-null id exists in
        /// Category.
        /// </summary>
        private decimal? _nCategoryUID;

        /// <summary>
        /// Gets or sets nInventoryByUID.
        /// </summary>
        [ForeignKey("User", "Users", "nUserUID")]
        [Column(Storage = "_nInventoryByUID", DbType = "Decimal(18,0)")]
        public decimal? nInventoryByUID
        {
            // Holds a user id. The InventoryBy association below joins it to nUserUID on User, and
            // the ForeignKey attribute names the same target.
            get
            {
                return this._nInventoryByUID;
            }
            set
            {
                if (this._nInventoryByUID != value)
                {
                    this.SendPropertyChanging();
                    this._nInventoryByUID = value;
                    this.SendPropertyChanged("nInventoryByUID");
                }
            }
        }

        private decimal? _nInventoryByUID;

        /// <summary>
        /// Gets or sets cDescription.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)")]
        public string cDescription
        {
            // StringLength(50) matches the NVarChar(50) column width. Validation that honours the
            // attribute therefore rejects a 51-character value, the same limit the column imposes.
            get
            {
                return this._cDescription;
            }
            set
            {
                // String inequality compares content ordinally and case-sensitively. Changing
                // "bolt" to "Bolt" notifies, while assigning an equal string from a different
                // instance does not.
                if (this._cDescription != value)
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        private string _cDescription;

        /// <summary>
        /// Gets or sets cPhysicalLocation.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cPhysicalLocation", DbType = "NVarChar(50)")]
        public string cPhysicalLocation
        {
            get
            {
                return this._cPhysicalLocation;
            }
            set
            {
                if (this._cPhysicalLocation != value)
                {
                    this.SendPropertyChanging();
                    this._cPhysicalLocation = value;
                    this.SendPropertyChanged("cPhysicalLocation");
                }
            }
        }

        private string _cPhysicalLocation;

        /// <summary>
        /// Gets or sets cSupplier.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cSupplier", DbType = "NVarChar(50)")]
        public string cSupplier
        {
            get
            {
                return this._cSupplier;
            }
            set
            {
                if (this._cSupplier != value)
                {
                    this.SendPropertyChanging();
                    this._cSupplier = value;
                    this.SendPropertyChanged("cSupplier");
                }
            }
        }

        private string _cSupplier;

        /// <summary>
        /// Gets or sets cStockNumber.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cStockNumber", DbType = "NVarChar(50)")]
        public string cStockNumber
        {
            get
            {
                return this._cStockNumber;
            }
            set
            {
                if (this._cStockNumber != value)
                {
                    this.SendPropertyChanging();
                    this._cStockNumber = value;
                    this.SendPropertyChanged("cStockNumber");
                }
            }
        }

        private string _cStockNumber;

        /// <summary>
        /// Gets or sets cLastPurchaseAmount.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cLastPurchaseAmount", DbType = "NVarChar(50)")]
        public string cLastPurchaseAmount
        {
            // Mapped as NVarChar(50) text rather than a number. It travels to the procedures as a
            // string, and no numeric parsing or range check happens in this class.
            get
            {
                return this._cLastPurchaseAmount;
            }
            set
            {
                if (this._cLastPurchaseAmount != value)
                {
                    this.SendPropertyChanging();
                    this._cLastPurchaseAmount = value;
                    this.SendPropertyChanged("cLastPurchaseAmount");
                }
            }
        }

        private string _cLastPurchaseAmount;

        /// <summary>
        /// Gets or sets cPartNumber.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cPartNumber", DbType = "NVarChar(50)")]
        public string cPartNumber
        {
            // Forms the first half of AuditDisplay, so what is stored here also appears in that
            // display text.
            get
            {
                return this._cPartNumber;
            }
            set
            {
                if (this._cPartNumber != value)
                {
                    this.SendPropertyChanging();
                    this._cPartNumber = value;
                    this.SendPropertyChanged("cPartNumber");
                }
            }
        }

        private string _cPartNumber;

        /// <summary>
        /// Gets or sets cLeadTime.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cLeadTime", DbType = "NVarChar(50)")]
        public string cLeadTime
        {
            get
            {
                return this._cLeadTime;
            }
            set
            {
                if (this._cLeadTime != value)
                {
                    this.SendPropertyChanging();
                    this._cLeadTime = value;
                    this.SendPropertyChanged("cLeadTime");
                }
            }
        }

        private string _cLeadTime;

        /// <summary>
        /// Gets or sets cClass.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cClass", DbType = "NVarChar(50)")]
        public string cClass
        {
            get
            {
                return this._cClass;
            }
            set
            {
                if (this._cClass != value)
                {
                    this.SendPropertyChanging();
                    this._cClass = value;
                    this.SendPropertyChanged("cClass");
                }
            }
        }

        private string _cClass;

        /// <summary>
        /// Gets or sets cGroup.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cGroup", DbType = "NVarChar(50)")]
        public string cGroup
        {
            get
            {
                return this._cGroup;
            }
            set
            {
                if (this._cGroup != value)
                {
                    this.SendPropertyChanging();
                    this._cGroup = value;
                    this.SendPropertyChanged("cGroup");
                }
            }
        }

        private string _cGroup;

        /// <summary>
        /// Gets or sets cFamily.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cFamily", DbType = "NVarChar(50)")]
        public string cFamily
        {
            get
            {
                return this._cFamily;
            }
            set
            {
                if (this._cFamily != value)
                {
                    this.SendPropertyChanging();
                    this._cFamily = value;
                    this.SendPropertyChanged("cFamily");
                }
            }
        }

        private string _cFamily;

        /// <summary>
        /// Gets or sets cUOM.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cUOM", DbType = "NVarChar(50)")]
        public string cUOM
        {
            get
            {
                return this._cUOM;
            }
            set
            {
                if (this._cUOM != value)
                {
                    this.SendPropertyChanging();
                    this._cUOM = value;
                    this.SendPropertyChanged("cUOM");
                }
            }
        }

        private string _cUOM;

        /// <summary>
        /// Gets or sets cCostmethod.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cCostmethod", DbType = "NVarChar(50)")]
        public string cCostmethod
        {
            get
            {
                return this._cCostmethod;
            }
            set
            {
                if (this._cCostmethod != value)
                {
                    this.SendPropertyChanging();
                    this._cCostmethod = value;
                    this.SendPropertyChanged("cCostmethod");
                }
            }
        }

        private string _cCostmethod;

        /// <summary>
        /// Gets or sets cWeight.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cWeight", DbType = "NVarChar(50)")]
        public string cWeight
        {
            // Also stored as text of up to 50 characters. Nothing in this class checks its format
            // or unit.
            get
            {
                return this._cWeight;
            }
            set
            {
                if (this._cWeight != value)
                {
                    this.SendPropertyChanging();
                    this._cWeight = value;
                    this.SendPropertyChanged("cWeight");
                }
            }
        }

        private string _cWeight;

        /// <summary>
        /// Gets or sets cShippingCode.
        /// </summary>
        [StringLength(50)]
        [Column(Storage = "_cShippingCode", DbType = "NVarChar(50)")]
        public string cShippingCode
        {
            get
            {
                return this._cShippingCode;
            }
            set
            {
                if (this._cShippingCode != value)
                {
                    this.SendPropertyChanging();
                    this._cShippingCode = value;
                    this.SendPropertyChanged("cShippingCode");
                }
            }
        }

        private string _cShippingCode;

        /// <summary>
        /// Gets or sets nQuantityonhand.
        /// </summary>
        [Column(Storage = "_nQuantityonhand", DbType = "Decimal(18,2)")]
        public decimal? nQuantityonhand
        {
            // Decimal(18,2) holds up to 16 digits before the point and two after, so a fractional
            // quantity such as 12.50 fits this column.
            get
            {
                return this._nQuantityonhand;
            }
            set
            {
                // A change from 12.5 to 12.50 does not notify, because the two decimals compare as
                // equal.
                if (this._nQuantityonhand != value)
                {
                    this.SendPropertyChanging();
                    this._nQuantityonhand = value;
                    this.SendPropertyChanged("nQuantityonhand");
                }
            }
        }

        private decimal? _nQuantityonhand;

        /// <summary>
        /// Gets or sets nItemCost.
        /// </summary>
        [Column(Storage = "_nItemCost", DbType = "Decimal(18,2)")]
        public decimal? nItemCost
        {
            // Uses the same two-place Decimal(18,2) mapping as the other money and quantity
            // columns.
            get
            {
                return this._nItemCost;
            }
            set
            {
                if (this._nItemCost != value)
                {
                    this.SendPropertyChanging();
                    this._nItemCost = value;
                    this.SendPropertyChanged("nItemCost");
                }
            }
        }

        private decimal? _nItemCost;

        /// <summary>
        /// Gets or sets nForeignItemCost.
        /// </summary>
        [Column(Storage = "_nForeignItemCost", DbType = "Decimal(18,2)")]
        public decimal? nForeignItemCost
        {
            get
            {
                return this._nForeignItemCost;
            }
            set
            {
                if (this._nForeignItemCost != value)
                {
                    this.SendPropertyChanging();
                    this._nForeignItemCost = value;
                    this.SendPropertyChanged("nForeignItemCost");
                }
            }
        }

        private decimal? _nForeignItemCost;

        /// <summary>
        /// Gets or sets nQuantityReOrder.
        /// </summary>
        [Column(Storage = "_nQuantityReOrder", DbType = "Decimal(18,0)")]
        public decimal? nQuantityReOrder
        {
            // Mapped as Decimal(18,0), so the column holds whole numbers, unlike nQuantityonhand
            // and nOrderLevel, which keep two decimal places.
            get
            {
                return this._nQuantityReOrder;
            }
            set
            {
                if (this._nQuantityReOrder != value)
                {
                    this.SendPropertyChanging();
                    this._nQuantityReOrder = value;
                    this.SendPropertyChanged("nQuantityReOrder");
                }
            }
        }

        private decimal? _nQuantityReOrder;

        /// <summary>
        /// Gets or sets nOrderLevel.
        /// </summary>
        [Column(Storage = "_nOrderLevel", DbType = "Decimal(18,2)")]
        public decimal? nOrderLevel
        {
            get
            {
                return this._nOrderLevel;
            }
            set
            {
                if (this._nOrderLevel != value)
                {
                    this.SendPropertyChanging();
                    this._nOrderLevel = value;
                    this.SendPropertyChanged("nOrderLevel");
                }
            }
        }

        private decimal? _nOrderLevel;

        /// <summary>
        /// Gets or sets nItemPrice.
        /// </summary>
        [Column(Storage = "_nItemPrice", DbType = "Decimal(18,2)")]
        public decimal? nItemPrice
        {
            get
            {
                return this._nItemPrice;
            }
            set
            {
                if (this._nItemPrice != value)
                {
                    this.SendPropertyChanging();
                    this._nItemPrice = value;
                    this.SendPropertyChanged("nItemPrice");
                }
            }
        }

        private decimal? _nItemPrice;

        /// <summary>
        /// Gets or sets nSoldToDate.
        /// </summary>
        [Column(Storage = "_nSoldToDate", DbType = "Decimal(18,0)")]
        public decimal? nSoldToDate
        {
            // Also Decimal(18,0), a whole-number column, despite being grouped here with the other
            // numeric fields.
            get
            {
                return this._nSoldToDate;
            }
            set
            {
                if (this._nSoldToDate != value)
                {
                    this.SendPropertyChanging();
                    this._nSoldToDate = value;
                    this.SendPropertyChanged("nSoldToDate");
                }
            }
        }

        private decimal? _nSoldToDate;

        /// <summary>
        /// Gets or sets nSoldFromDate.
        /// </summary>
        [Column(Storage = "_nSoldFromDate", DbType = "Decimal(18,0)")]
        public decimal? nSoldFromDate
        {
            get
            {
                return this._nSoldFromDate;
            }
            set
            {
                if (this._nSoldFromDate != value)
                {
                    this.SendPropertyChanging();
                    this._nSoldFromDate = value;
                    this.SendPropertyChanged("nSoldFromDate");
                }
            }
        }

        private decimal? _nSoldFromDate;

        /// <summary>
        /// Gets or sets nSoldLastYear.
        /// </summary>
        [Column(Storage = "_nSoldLastYear", DbType = "Decimal(18,0)")]
        public decimal? nSoldLastYear
        {
            get
            {
                return this._nSoldLastYear;
            }
            set
            {
                if (this._nSoldLastYear != value)
                {
                    this.SendPropertyChanging();
                    this._nSoldLastYear = value;
                    this.SendPropertyChanged("nSoldLastYear");
                }
            }
        }

        private decimal? _nSoldLastYear;

        /// <summary>
        /// Gets or sets tLastDatePurchased.
        /// </summary>
        [Column(Storage = "_tLastDatePurchased", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tLastDatePurchased
        {
            // Null leaves the column NULL. DateTime equality compares ticks only and ignores Kind,
            // so the same ticks with a different Kind raise no notification.
            get
            {
                return this._tLastDatePurchased;
            }
            set
            {
                if (this._tLastDatePurchased != value)
                {
                    this.SendPropertyChanging();
                    this._tLastDatePurchased = value;
                    this.SendPropertyChanged("tLastDatePurchased");
                }
            }
        }

        private System.Nullable<System.DateTime> _tLastDatePurchased;

        /// <summary>
        /// Gets or sets tSellFromDate.
        /// </summary>
        [Column(Storage = "_tSellFromDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tSellFromDate
        {
            get
            {
                return this._tSellFromDate;
            }
            set
            {
                if (this._tSellFromDate != value)
                {
                    this.SendPropertyChanging();
                    this._tSellFromDate = value;
                    this.SendPropertyChanged("tSellFromDate");
                }
            }
        }

        private System.Nullable<System.DateTime> _tSellFromDate;

        /// <summary>
        /// Gets or sets tActiveDate.
        /// </summary>
        [Column(Storage = "_tActiveDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tActiveDate
        {
            get
            {
                return this._tActiveDate;
            }
            set
            {
                if (this._tActiveDate != value)
                {
                    this.SendPropertyChanging();
                    this._tActiveDate = value;
                    this.SendPropertyChanged("tActiveDate");
                }
            }
        }

        private System.Nullable<System.DateTime> _tActiveDate;

        /// <summary>
        /// Gets or sets tInventoryDate.
        /// </summary>
        [Column(Storage = "_tInventoryDate", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tInventoryDate
        {
            get
            {
                return this._tInventoryDate;
            }
            set
            {
                if (this._tInventoryDate != value)
                {
                    this.SendPropertyChanging();
                    this._tInventoryDate = value;
                    this.SendPropertyChanged("tInventoryDate");
                }
            }
        }

        private System.Nullable<System.DateTime> _tInventoryDate;

        /// <summary>
        /// Gets or sets lTaxable.
        /// </summary>
        [Required]
        [Column(Storage = "_lTaxable", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lTaxable
        {
            // An integer flag column declared NOT NULL. Required on a non-nullable int can never
            // fail, because an int is never null, so 0 passes validation.
            get
            {
                return this._lTaxable;
            }
            set
            {
                if (this._lTaxable != value)
                {
                    this.SendPropertyChanging();
                    this._lTaxable = value;
                    this.SendPropertyChanged("lTaxable");
                }
            }
        }

        private int _lTaxable;

        /// <summary>
        /// Gets or sets lShippable.
        /// </summary>
        [Required]
        [Column(Storage = "_lShippable", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lShippable
        {
            get
            {
                return this._lShippable;
            }
            set
            {
                if (this._lShippable != value)
                {
                    this.SendPropertyChanging();
                    this._lShippable = value;
                    this.SendPropertyChanged("lShippable");
                }
            }
        }

        private int _lShippable;

        /// <summary>
        /// Gets or sets lNonTracked.
        /// </summary>
        [Column(Storage = "_lNonTracked", DbType = "Int")]
        public int? lNonTracked
        {
            // Unlike lTaxable and lShippable, this flag is nullable, so three states are possible:
            // null, 0 and non-zero.
            get
            {
                return this._lNonTracked;
            }
            set
            {
                if (this._lNonTracked != value)
                {
                    this.SendPropertyChanging();
                    this._lNonTracked = value;
                    this.SendPropertyChanged("lNonTracked");
                }
            }
        }

        private int? _lNonTracked;

        /// <summary>
        /// Gets or sets lDiscontinued.
        /// </summary>
        [Column(Storage = "_lDiscontinued", DbType = "Int")]
        public int? lDiscontinued
        {
            // Nullable like lNonTracked. GetList does not filter on it, so discontinued parts
            // still appear in the active list.
            get
            {
                return this._lDiscontinued;
            }
            set
            {
                if (this._lDiscontinued != value)
                {
                    this.SendPropertyChanging();
                    this._lDiscontinued = value;
                    this.SendPropertyChanged("lDiscontinued");
                }
            }
        }

        private int? _lDiscontinued;

        /// <summary>
        /// Gets or sets mNotes.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)")]
        public string mNotes
        {
            // NVarChar(MAX) carries no StringLength limit, unlike the 50-character text fields.
            get
            {
                return this._mNotes;
            }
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

        private string _mNotes;

        /// <summary>
        /// Gets or sets lActive.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            // Overrides the base member. GetList's active filter treats any non-zero value here as
            // active.
            get
            {
                return this._lActive;
            }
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

        private int _lActive;

        /// <summary>
        /// Gets or sets lDeleted.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            // Overrides the base member. GetList drops every row where this is not 0 unless
            // includeInactive is set.
            get
            {
                return this._lDeleted;
            }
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

        private int _lDeleted;

        /// <summary>
        /// Gets or sets lApproved.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            // Overrides the base member and is sent by both Insert and Update. No query in this
            // class filters on it.
            get
            {
                return this._lApproved;
            }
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

        private int _lApproved;

        /// <summary>
        /// Gets or sets lAdded.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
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

        private int _lAdded;

        /// <summary>
        /// Gets or sets nAddFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            // Sent only by Insert. Update and Delete pass the update-side facility id instead.
            get
            {
                return this._nAddFacilityUID;
            }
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

        private decimal _nAddFacilityUID;

        /// <summary>
        /// Gets or sets nAddUserUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            // Insert-only, like nAddFacilityUID, and it comes after it in the argument list.
            get
            {
                return this._nAddUserUID;
            }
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

        private decimal _nAddUserUID;

        /// <summary>
        /// Gets or sets tAddTime.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            // Neither Insert nor Update passes this value, so setting it here does not reach the
            // procedures. An unset DateTime is DateTime.MinValue, which lies outside the range of
            // the SQL DateTime type.
            get
            {
                return this._tAddTime;
            }
            set
            {
                if (this._tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        private System.DateTime _tAddTime;

        /// <summary>
        /// Gets or sets nUpdateFacilityUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            // Sent by Update and Delete. Delete passes it after the user id rather than before.
            get
            {
                return this._nUpdateFacilityUID;
            }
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

        private decimal _nUpdateFacilityUID;

        /// <summary>
        /// Gets or sets nUpdateUserUID.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            // Sent by both Update and Delete. Delete uses whatever value is already here, because
            // it does no stamping first.
            get
            {
                return this._nUpdateUserUID;
            }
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

        private decimal _nUpdateUserUID;

        /// <summary>
        /// Gets or sets tUpdateTime.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tUpdateTime
        {
            // Not passed to either procedure, like tAddTime. Its NOT NULL mapping means a default
            // value would fall outside the SQL DateTime range.
            get
            {
                return this._tUpdateTime;
            }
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

        private System.DateTime _tUpdateTime;

        /// <summary>
        /// Gets or sets tMobileTime.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            // Not sent by Insert, Update or Delete. It is carried on the object and mapped NOT
            // NULL.
            get
            {
                return this._tMobileTime;
            }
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

        private System.DateTime _tMobileTime;

        /// <summary>
        /// Gets or sets the tSystemUpdateTime.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            // The only nullable timestamp among the overridden audit members. It is not passed to
            // any procedure in this class.
            get
            {
                return this._tSystemUpdateTime;
            }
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

        private System.Nullable<System.DateTime> _tSystemUpdateTime;

        /// <summary>
        /// Gets or sets nImportUID.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
        public decimal? nImportUID
        {
            // Sent by both Insert and Update, last in each argument list before the output key.
            get
            {
                return this._nImportUID;
            }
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

        private decimal? _nImportUID;

        /// <summary>
        /// Gets or sets Manufacturer.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Part", Storage = "_Manufacturer", ThisKey = "nManufacturerUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        public Facility Manufacturer
        {
            // Backed by a plain field rather than an EntityRef, so reading it never triggers a
            // deferred database load. It holds only what code assigns.
            get
            {
                return this._Manufacturer;
            }
            set
            {
                // Stores the object only. It neither updates nManufacturerUID nor raises a
                // notification, so the id and the object can disagree until one is set to match
                // the other.
                this._Manufacturer = value;
            }
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep it out of both Json.NET and JavaScriptSerializer
        /// output.
        /// </summary>
        private Facility _Manufacturer;

        /// <summary>
        /// Gets or sets InventoryBy.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "User_Part", Storage = "_InventoryBy", ThisKey = "nInventoryByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        public User InventoryBy
        {
            // Like Manufacturer, a plain field with no deferred loading. It is joined to User
            // through nInventoryByUID.
            get
            {
                return this._InventoryBy;
            }
            set
            {
                // Assigning a User here leaves nInventoryByUID unchanged, and the procedures send
                // only that id, never this object.
                this._InventoryBy = value;
            }
        }

        private User _InventoryBy;

        /// <summary>
        /// Gets or sets Category.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Category_Part", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        public Category Category
        {
            // The association uses the same key name, nCategoryUID, on both sides.
            get
            {
                return this._Category;
            }
            set
            {
                // Setting the object does not copy its key into nCategoryUID, so persist changes
                // by setting the id.
                this._Category = value;
            }
        }

        private Category _Category;
        #endregion // Column Definitions

        /// <summary>
        /// Gets the audit display.
        /// </summary>
        /// <value>
        /// The audit display.
        /// </value>
        public string AuditDisplay
        {
            get
            {
                // Null parts become empty strings, joined by two spaces. For example, "A-100" and
                // "Hex bolt" give "A-100  Hex bolt", and a null part number with "Hex bolt" gives
                // "  Hex bolt". The property is not marked JsonIgnore, so Json.NET includes it as
                // a read-only value when serializing.
                return (this.cPartNumber ?? string.Empty) + "  " + (this.cDescription ?? string.Empty);
            }
        }
    }
}
