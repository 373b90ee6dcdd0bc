/*
 * Maps one invoice line row of the dbo.InvoiceItems table for LINQ to SQL and wraps the stored
 * procedures that allocate ids, retrieve, list, insert, update and delete those rows. Each public
 * static method opens its own NorbetraWebDataContext, forwards to an internal overload taking a
 * context, and disposes the context on return; the internal overloads let a caller run several
 * operations on one shared context. Insert and Update first stamp the audit fields through
 * UpdateControlFields, then pass the columns to a stored procedure, and Insert writes the
 * generated key back onto the object. Column properties raise changing and changed notifications
 * only when the new value differs, while the association properties simply hold related entities.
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
    using System.Web.Script.Serialization;
    using Helpers;
    using Newtonsoft.Json;


    /// <summary>
    /// DataServiceKey names the key property for data services and Table binds the class to
    /// dbo.InvoiceItems, so these strings must stay in step with the property and table names used
    /// below.
    /// </summary>
    [DataServiceKey("nInvoiceItemUID")]
    [Table(Name = "dbo.InvoiceItems")]
    public class InvoiceItem : MetTrackModel
    {
        #region Declarations

        /// <summary>
        /// Backing fields for the mapped columns; each Column attribute refers to its field by name
        /// through Storage, so renaming a field also means editing that attribute string or the
        /// mapping breaks at runtime.
        /// </summary>
        private decimal _nInvoiceItemUID;
        private decimal _nInvoiceUID;
        private decimal? _nCallSheetUID;
        private decimal? _nPartUID;
        private decimal? _nLaborUID;
        private decimal? _nJobNumberUID;
        private decimal? _nAdjustedByUID;
        private decimal? _nCost;
        private decimal? _nQuantity;
        private decimal? _nTaxRate;
        private decimal? _nExtendedAmount;
        private int? _lTaxable;
        private decimal? _nDiscount;
        private string _cDescription;
        private string _cTransActionType;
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
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;
        /// <summary>
        /// Backing fields for the related entities named by the Association attributes' Storage
        /// values; nothing in this class fills them, and their setters assign them directly.
        /// </summary>
        private CallSheet _CallSheet;
        private Invoice _Invoice;
        private JobNumber _JobNumber;
        private Labor _Labor;
        private Part _Part;
        private User _AdjustedBy;


        #endregion

        /// <summary>
        /// Runs once before the type is first used and registers a provider so TypeDescriptor-based
        /// consumers, such as DataAnnotations validation, also see attributes declared on any
        /// metadata class associated with InvoiceItem through MetadataType.
        /// </summary>
        static InvoiceItem()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(InvoiceItem)), typeof(InvoiceItem));
        }


        #region Standard Constructors

        /// <summary>
        /// A new instance starts with key -1 instead of the default 0; Insert later replaces it
        /// with the id the insert procedure returns.
        /// </summary>
        public InvoiceItem()
        {
            nInvoiceItemUID = -1;
        }

        #endregion


        /// <summary>
        /// Plain table name without the dbo schema; ScriptIgnore and JsonIgnore keep this and the
        /// other key-description overrides out of serialized output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "InvoiceItems"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            // Must equal the key property's name exactly, including the n prefix and UID casing.
            get { return "nInvoiceItemUID"; }
        }


        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            // Reads the live key, so it returns -1 for an instance built by the constructor and
            // not yet inserted.
            get { return nInvoiceItemUID; }
        }

        /// <summary>
        /// Convenience overload that spends a whole data context on a single id request; inside a
        /// larger unit of work call the internal overload with the shared context instead.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }

        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure returns the next id as text through the ref parameter; decimal.Parse
            // throws a FormatException if that text is not a number.
            string uid = "";
            db.spl_NextUID("InvoiceItems", "", false, ref uid);

            return decimal.Parse(uid);
        }

        /// <summary>
        /// Returns null when no row has this id; the context is disposed before the caller sees the
        /// object.
        /// </summary>
        public static InvoiceItem Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static InvoiceItem Retrieve(decimal id, NorbetraWebDataContext db)
        {

            // FirstOrDefault yields null when the procedure returns no rows and keeps only the
            // first row when it returns several.
            return db.spl_InvoiceItems_RETRIEVE(id).FirstOrDefault();
        }


        /// <summary>
        /// The context is disposed when this returns, which is why the internal overload
        /// materializes the rows before wrapping them; further LINQ on the result runs in memory,
        /// not in SQL.
        /// </summary>
        public static IQueryable<InvoiceItem> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<InvoiceItem> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag goes to the procedure as 1 or 0; ToList runs the procedure now while the
            // context is open, and AsQueryable only wraps the in-memory list.
            return db.spl_InvoiceItems_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless list, this queries the mapped table directly, so the predicate
        /// is translated to SQL and may only use members and calls LINQ to SQL can translate, or
        /// the query throws when it runs.
        /// </summary>
        public static IEnumerable<InvoiceItem> GetList(System.Linq.Expressions.Expression<Func<InvoiceItem, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<InvoiceItem> GetList(System.Linq.Expressions.Expression<Func<InvoiceItem, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive every matching row comes back, including ones flagged deleted
            // or inactive.
            if (includeInactive)
            {
                // The identity Select changes nothing; ToList executes the query before the
                // caller's context can be disposed.
                return db.InvoiceItems.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Keeps only rows with lDeleted equal to 0 and lActive nonzero: a row with lActive
                // 2 and lDeleted 0 passes, while lActive 1 with lDeleted 1, or lActive 0 with
                // lDeleted 0, is dropped.
                return db.InvoiceItems.Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob).ToList();
            }

        }

        /// <summary>
        /// UpdateControlFields runs before the procedure call so the add-stamp values it sets are
        /// the ones sent; the call passes nAddFacilityUID and nAddUserUID but not the key, the
        /// times or the update-stamp fields, and the key comes back through the ref argument.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            // nID starts at 0; if the procedure sets it to null, nID.Value throws
            // InvalidOperationException and the key is never assigned.
            decimal? nID = 0;
            db.spl_InvoiceItems_INSERT(nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nID);
            // Assigning through the property raises change notifications for the key, and
            // PrimaryKey then reports the stored id instead of -1.
            nInvoiceItemUID = nID.Value;

            return nID.Value;
        }

        /// <summary>
        /// Stamps with UpdateStamp and passes the key plus nUpdateFacilityUID and nUpdateUserUID in
        /// place of the add-stamp fields; the return value is true whenever the procedure call does
        /// not throw, since nothing from the procedure is inspected.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_InvoiceItems_UPDATE(nInvoiceItemUID, nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            return true;
        }

        /// <summary>
        /// Sends the nUpdateUserUID and nUpdateFacilityUID already on the object, since Delete does
        /// not call UpdateControlFields, and returns whatever byte the procedure sets; result
        /// starts at 0 and .Value throws if the procedure sets it to null.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            db.spl_InvoiceItems_DELETE(nInvoiceItemUID, nUpdateUserUID, nUpdateFacilityUID, ref result);

            return result.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of optimistic concurrency checks. The setter shows
        /// the pattern every column property repeats: compare, call SendPropertyChanging, assign,
        /// then call SendPropertyChanged with the property name, so assigning an equal value raises
        /// nothing.
        /// </summary>
        [Column(Storage = "_nInvoiceItemUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nInvoiceItemUID
        {
            get
            {
                return this._nInvoiceItemUID;
            }
            set
            {
                if ((this._nInvoiceItemUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInvoiceItemUID = value;
                    this.SendPropertyChanged("nInvoiceItemUID");
                }
            }
        }

        /// <summary>
        /// Required and NOT NULL, so every item belongs to exactly one invoice; the Invoice
        /// association joins on this value.
        /// </summary>
        [Column(Storage = "_nInvoiceUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
        [Required]
        public decimal nInvoiceUID
        {
            get
            {
                return this._nInvoiceUID;
            }
            set
            {
                if ((this._nInvoiceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInvoiceUID = value;
                    SendPropertyChanged("nInvoiceUID");
                }
            }
        }

        /// <summary>
        /// For nullable keys the != comparison is lifted: null compared with null counts as equal
        /// and raises nothing, while setting null over 5 counts as a change and raises both
        /// notifications.
        /// </summary>
        [Column(Storage = "_nCallSheetUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        public decimal? nCallSheetUID
        {
            get
            {
                return this._nCallSheetUID;
            }
            set
            {
                if ((this._nCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// Optional link to a part; the Part association joins on this value.
        /// </summary>
        [Column(Storage = "_nPartUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Part", "Parts", "nPartUID")]
        public decimal? nPartUID
        {
            get
            {
                return this._nPartUID;
            }
            set
            {
                if ((this._nPartUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPartUID = value;
                    SendPropertyChanged("nPartUID");
                }
            }
        }

        /// <summary>
        /// Optional link to a labor row; the Labor association joins on this value.
        /// </summary>
        [Column(Storage = "_nLaborUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Labor", "Labor", "nLaborUID")]
        public decimal? nLaborUID
        {
            get
            {
                return this._nLaborUID;
            }
            set
            {
                if ((this._nLaborUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLaborUID = value;
                    SendPropertyChanged("nLaborUID");
                }
            }
        }

        /// <summary>
        /// Optional link to a job number; the JobNumber association joins on this value.
        /// </summary>
        [Column(Storage = "_nJobNumberUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
        public decimal? nJobNumberUID
        {
            get
            {
                return this._nJobNumberUID;
            }
            set
            {
                if ((this._nJobNumberUID != value))
                {
                    this.SendPropertyChanging();
                    this._nJobNumberUID = value;
                    SendPropertyChanged("nJobNumberUID");
                }
            }
        }

        /// <summary>
        /// Joins to nUserUID, not a column of the same name, through the AdjustedBy association.
        /// </summary>
        [Column(Storage = "_nAdjustedByUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("User", "Users", "nUserUID")]
        public decimal? nAdjustedByUID
        {
            get
            {
                return this._nAdjustedByUID;
            }
            set
            {
                if ((this._nAdjustedByUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAdjustedByUID = value;
                    SendPropertyChanged("nAdjustedByUID");
                }
            }
        }

        /// <summary>
        /// nCost, nExtendedAmount and nDiscount are Decimal(12,2), nQuantity is Decimal(18,2) and
        /// nTaxRate is Decimal(12,3); nothing in this class derives nExtendedAmount from the other
        /// amounts, so it is stored exactly as the caller sets it.
        /// </summary>
        [Column(Storage = "_nCost", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nCost
        {
            get
            {
                return this._nCost;
            }
            set
            {
                if ((this._nCost != value))
                {
                    this.SendPropertyChanging();
                    this._nCost = value;
                    SendPropertyChanged("nCost");
                }
            }
        }

        [Column(Storage = "_nQuantity", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nQuantity
        {
            get
            {
                return this._nQuantity;
            }
            set
            {
                if ((this._nQuantity != value))
                {
                    this.SendPropertyChanging();
                    this._nQuantity = value;
                    SendPropertyChanged("nQuantity");
                }
            }
        }

        [Column(Storage = "_nTaxRate", DbType = "Decimal(12,3)", CanBeNull = true)]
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
                    SendPropertyChanged("nTaxRate");
                }
            }
        }

        [Column(Storage = "_nExtendedAmount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nExtendedAmount
        {
            get
            {
                return this._nExtendedAmount;
            }
            set
            {
                if ((this._nExtendedAmount != value))
                {
                    this.SendPropertyChanging();
                    this._nExtendedAmount = value;
                    SendPropertyChanged("nExtendedAmount");
                }
            }
        }

        /// <summary>
        /// A nullable int flag, unlike the non-nullable lActive and lDeleted, so null is a distinct
        /// third state.
        /// </summary>
        [Column(Storage = "_lTaxable", DbType = "Int", CanBeNull = true)]
        public int? lTaxable
        {
            get
            {
                return this._lTaxable;
            }
            set
            {
                if ((this._lTaxable != value))
                {
                    this.SendPropertyChanging();
                    this._lTaxable = value;
                    SendPropertyChanged("lTaxable");
                }
            }
        }

        [Column(Storage = "_nDiscount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nDiscount
        {
            get
            {
                return this._nDiscount;
            }
            set
            {
                if ((this._nDiscount != value))
                {
                    this.SendPropertyChanging();
                    this._nDiscount = value;
                    SendPropertyChanged("nDiscount");
                }
            }
        }

        /// <summary>
        /// StringLength(100) mirrors NVarChar(100) and is checked only by DataAnnotations
        /// validation; the setter accepts any length. String != compares content, so assigning
        /// equal text raises no notification.
        /// </summary>
        [Column(Storage = "_cDescription", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if ((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    SendPropertyChanged("cDescription");
                }
            }
        }

        /// <summary>
        /// Limited to 50 characters by validation, matching the NVarChar(50) column; the setter
        /// itself does not enforce it.
        /// </summary>
        [Column(Storage = "_cTransActionType", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cTransActionType
        {
            get
            {
                return this._cTransActionType;
            }
            set
            {
                if ((this._cTransActionType != value))
                {
                    this.SendPropertyChanging();
                    this._cTransActionType = value;
                    SendPropertyChanged("cTransActionType");
                }
            }
        }

        /// <summary>
        /// Overrides the base flag; together with lDeleted it decides which rows the predicate form
        /// of GetList keeps when includeInactive is false.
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

        /// <summary>
        /// Rows are kept in the table with this flag rather than only removed; the predicate form
        /// of GetList drops any row where it is nonzero.
        /// </summary>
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

        /// <summary>
        /// lApproved and lAdded are passed to both the insert and the update procedures.
        /// </summary>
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
        /// Sent only by Insert; Update sends the update-facility and update-user fields instead.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// None of the procedures called in this class receives tAddTime, tUpdateTime, tMobileTime
        /// or tSystemUpdateTime, so changes made to these times on the object are not written by
        /// Insert or Update.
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

        /// <summary>
        /// Sent by Update and Delete; Insert sends the add-stamp pair instead.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// Nullable, unlike the other three time fields, so a missing value stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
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
        /// Passed unchanged to both the insert and the update procedures.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// ThisKey and OtherKey define the join used for the related CallSheet. The setter only
        /// stores the object: it raises no notification and does not change nCallSheetUID, so to
        /// move the item to another call sheet set nCallSheetUID itself. ScriptIgnore and
        /// JsonIgnore keep the related entity out of serialized output.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_InvoiceItem", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public CallSheet CallSheet
        {
            get
            {
                return this._CallSheet;
            }
            set
            {
                this._CallSheet = value;
            }
        }

        /// <summary>
        /// Joins nInvoiceUID to the invoice's nInvoiceUID; setting this property leaves nInvoiceUID
        /// unchanged, so the saved link still comes from nInvoiceUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Invoice_InvoiceItem", Storage = "_Invoice", ThisKey = "nInvoiceUID", OtherKey = "nInvoiceUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Invoice Invoice
        {
            get
            {
                return this._Invoice;
            }
            set
            {
                this._Invoice = value;
            }
        }

        /// <summary>
        /// Same storage-only setter as the other associations; nJobNumberUID alone decides the link
        /// that Insert and Update send.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_InvoiceItem", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public JobNumber JobNumber
        {
            get
            {
                return this._JobNumber;
            }
            set
            {
                this._JobNumber = value;
            }
        }

        /// <summary>
        /// Joins nLaborUID to the labor row's nLaborUID; assigning a Labor object here does not
        /// update nLaborUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Labor_InvoiceItem", Storage = "_Labor", ThisKey = "nLaborUID", OtherKey = "nLaborUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Labor Labor
        {
            get
            {
                return this._Labor;
            }
            set
            {
                this._Labor = value;
            }
        }

        /// <summary>
        /// Joins nPartUID to the part's nPartUID; assigning a Part object here does not update
        /// nPartUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Part_InvoiceItem", Storage = "_Part", ThisKey = "nPartUID", OtherKey = "nPartUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Part Part
        {
            get
            {
                return this._Part;
            }
            set
            {
                this._Part = value;
            }
        }

        /// <summary>
        /// The only association whose keys have different names: nAdjustedByUID on this side
        /// matches nUserUID on the user side.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "User_InvoiceItem", Storage = "_AdjustedBy", ThisKey = "nAdjustedByUID", OtherKey = "nUserUID", IsForeignKey = true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public User AdjustedBy
        {
            get
            {
                return this._AdjustedBy;
            }
            set
            {
                this._AdjustedBy = value;
            }
        }
    }

}
