/*
 * Maps the dbo.Invoices table to an Invoice entity for LINQ to SQL and routes its reads and writes
 * through stored procedures on NorbetraWebDataContext. Each public static reader opens and
 * disposes its own context and delegates to an internal overload that takes a caller's context, so
 * callers that already hold a context can share it across several calls. Insert, Update and Delete
 * override the MetTrackModel members. Each stamps control fields where needed, then passes the
 * mapped columns to the matching procedure. Property setters raise changing and changed
 * notifications only when the value really differs. Two helpers build a configured invoice number
 * and, behind a system setting, copy call sheet costs into invoice item details once per invoice.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKeyAttribute names nInvoiceUID as the entity key for WCF Data Services, and Table
    /// binds the class to dbo.Invoices for LINQ to SQL, matching the Column mappings below.
    /// </summary>
    [DataServiceKeyAttribute("nInvoiceUID")]
    [Table(Name = "dbo.Invoices")]
    public class Invoice : MetTrackModel
    {
        /// <summary>
        /// Each Column attribute below names one of these fields as its Storage. When LINQ to SQL
        /// materializes a row, it writes straight into the field, so loading does not go through
        /// the setters or raise change notifications.
        /// </summary>
        private decimal _nInvoiceUID;
        private decimal _nFacilityUID;
        private decimal? _nShipToUID;
        private decimal? _nJobNumberUID;
        private decimal _nWorkingFacilityUID;
        private decimal? _nShipmentUID;
        private string _cInvoiceNo;
        private string _cStatus;
        private string _cAccountType;
        private string _cFOB;
        private decimal? _nDiscount;
        private decimal? _nTaxRate;
        private decimal? _nTaxAmount;
        private decimal? _nInvoiceAmount;
        private decimal? _nDiscountAmount;
        private decimal? _nPaidAmount;
        private decimal? _nBalance;
        private decimal? _nShippingCost;
        private decimal? _nHandlingCost;
        private decimal? _nVATRate;
        private decimal? _nVATAmount;
        private DateTime? _tInvoiceDate;
        private int? _lBilled;
        private int? _lClosed;
        private string _mNotes;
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
        /// Related entities are held as plain references rather than EntityRef wrappers, so LINQ to
        /// SQL does not defer-load them on first access.
        /// </summary>
        private Facility _Facility;
        private Facility _WorkingFacility;
        private Facility _ShipTo;
        private JobNumber _JobNumber;
        private Shipment _Shipment;

        /// <summary>
        /// Registers the metadata type description provider for Invoice once per AppDomain, before
        /// any instance exists. TypeDescriptor-based consumers such as DataAnnotations validation
        /// then see attributes from an associated metadata class, when one is declared, as if they
        /// sat on Invoice itself.
        /// </summary>
        static Invoice()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Invoice)), typeof(Invoice));
        }
        /// <summary>
        /// Goes through the setter, so the key moves from the decimal default 0 to -1 and raises
        /// the changing and changed notifications. Insert later replaces it with the key returned
        /// by the insert procedure.
        /// </summary>
        public Invoice()
        {
            nInvoiceUID = -1;
        }

        #region JS Retrieve members
        /// <summary>
        /// Hidden from both JavaScriptSerializer and Json.NET output, so the fixed table name never
        /// appears in serialized invoices.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "Invoices"; }
        }

        /// <summary>
        /// Must match the key property's name exactly, the same string DataServiceKeyAttribute
        /// uses.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nInvoiceUID"; }
        }
        #endregion

        /// <summary>
        /// Exposes the key as a decimal through the base class so shared code can read it without
        /// knowing the concrete type. Like the two members above, it is kept out of JSON.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get { return this.nInvoiceUID; }
        }

        /// <summary>
        /// Opens a short-lived context only for the key request and disposes it right after the
        /// internal overload returns.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        /// <summary>
        /// Asks the spl_NextUID procedure for the next Invoices key, which it returns through a ref
        /// string. decimal.Parse uses the current culture and throws a FormatException if the
        /// output is empty or not numeric, for example when the procedure leaves the initial ""
        /// untouched.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string output = "";
            db.spl_NextUID("Invoices", "", false, ref output);

            return decimal.Parse(output);
        }
        /// <summary>
        /// Convenience wrapper: a new context is created and disposed around the single retrieve
        /// call.
        /// </summary>
        public static Invoice Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static Invoice Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row for the id, so callers
            // must check for null before using the result.
            return db.spl_Invoices_RETRIEVE(id).FirstOrDefault();
        }
        /// <summary>
        /// The returned IQueryable is already backed by an in-memory list, because the context is
        /// disposed when this using block ends.
        /// </summary>
        public static IQueryable<Invoice> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<Invoice> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and buffers every row while the context is still open.
            // AsQueryable then wraps that list, so any further Where or OrderBy runs in memory
            // with LINQ to Objects, not in SQL. The bool becomes 1 or 0 because the procedure
            // takes an integer flag.
            return db.spl_Invoices_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, not a delegate, so LINQ to SQL can translate it
        /// into the SQL WHERE clause. It may only use members and calls that LINQ to SQL can
        /// translate.
        /// </summary>
        public static IEnumerable<Invoice> GetList(Expression<Func<Invoice, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        /// <summary>
        /// Results are buffered with ToList so they remain usable after the caller disposes the
        /// context.
        /// </summary>
        internal static IEnumerable<Invoice> GetList(Expression<Func<Invoice, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive the predicate alone decides the result, including deleted rows.
            // Otherwise a row must also have lDeleted 0 and a non-zero lActive. For example, a row
            // with lActive 1 and lDeleted 1 is dropped, and so is one with lActive 0 and lDeleted
            // 0.
            if (includeInactive)
                return db.Invoices.Where(predicate).Select(ob => ob).ToList();
            else
                return db.Invoices.Where(predicate).Where(w=>w.lDeleted==0 && w.lActive!=0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// Writes a new row through spl_Invoices_INSERT and returns the key the procedure assigned.
        /// The invoice's own key is not sent, so the -1 from the constructor never reaches the
        /// database.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Runs before the procedure call so that any control fields it sets, such as the add
            // user and facility, are already on the object when they are read into the argument
            // list.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The ref parameter needs an initialized nullable. If the procedure sets it to null,
            // output.Value throws InvalidOperationException and the object keeps its old key.
            decimal? output = 0;
            db.spl_Invoices_INSERT(this.nFacilityUID, this.nShipToUID, this.nJobNumberUID, this.nWorkingFacilityUID, this.nShipmentUID, this.cInvoiceNo, this.cStatus, this.cAccountType, this.cFOB, this.nDiscount, this.nTaxRate, this.nTaxAmount, this.nInvoiceAmount, this.nDiscountAmount, this.nPaidAmount, this.nBalance, this.nShippingCost, this.nHandlingCost, this.nVATRate, this.nVATAmount, this.tInvoiceDate, this.lBilled, this.lClosed, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref output);
            // Storing the returned key on the object lets follow-up work such as CreateDetails
            // query and tag rows with the saved invoice's key.
            this.nInvoiceUID = output.Value;
            return output.Value;
        }

        /// <summary>
        /// Sends every mapped column back through spl_Invoices_UPDATE, keyed by nInvoiceUID, so the
        /// object should hold a key from Retrieve, GetList or Insert before this is called.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamps update control fields first, because the procedure call reads
            // nUpdateFacilityUID and nUpdateUserUID from the object.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Unlike Insert, this passes the update user and facility instead of the add pair. The
            // add stamps, tAddTime, tMobileTime and tSystemUpdateTime are not sent.
            db.spl_Invoices_UPDATE(this.nInvoiceUID,this.nFacilityUID,this.nShipToUID, this.nJobNumberUID, this.nWorkingFacilityUID, this.nShipmentUID, this.cInvoiceNo, this.cStatus, this.cAccountType, this.cFOB, this.nDiscount, this.nTaxRate, this.nTaxAmount, this.nInvoiceAmount, this.nDiscountAmount, this.nPaidAmount, this.nBalance, this.nShippingCost, this.nHandlingCost, this.nVATRate, this.nVATAmount, this.tInvoiceDate, this.lBilled, this.lClosed, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call does not throw; the procedure's own outcome
            // is not read.
            return true;
        }

        /// <summary>
        /// Passes the key plus the update user and facility to spl_Invoices_DELETE and returns the
        /// byte the procedure writes back. No control fields are stamped here, so whatever values
        /// the object already holds are what the procedure receives.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Starts at 0 so the ref argument is initialized; a null left by the procedure makes
            // output.Value throw.
            byte? output = 0;
            db.spl_Invoices_DELETE(this.nInvoiceUID,this.nUpdateUserUID, this.nUpdateFacilityUID, ref output);
            return output.Value;
        }

        #region Properties
        /// <summary>
        /// Primary key mapping. UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic
        /// concurrency comparison. Every setter below follows the same pattern as this one.
        /// </summary>
        [Column(Storage = "_nInvoiceUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nInvoiceUID
        {
            get
            {
                return this._nInvoiceUID;
            }
            set
            {
                // Assigning an equal value is a no-op with no notifications. SendPropertyChanging
                // fires before the field changes and SendPropertyChanged fires after, so listeners
                // see the old value first and the new value second.
                if ((this._nInvoiceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nInvoiceUID = value;
                    this.SendPropertyChanged("nInvoiceUID");
                }
            }
        }
        /// <summary>
        /// The three facility keys (nFacilityUID, nShipToUID and nWorkingFacilityUID) all carry the
        /// same ForeignKey arguments, so each one refers to a row in Facilities. Only this one and
        /// the working facility are NOT NULL.
        /// </summary>
        [Column(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        public decimal nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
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
        /// <summary>
        /// Nullable decimal comparison is lifted: setting null over null, or 5 over 5, raises
        /// nothing, while null over 5 raises both notifications.
        /// </summary>
        [Column(Storage = "_nShipToUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        public decimal? nShipToUID
        {
            get { return _nShipToUID; }
            set
            {
                if (_nShipToUID != value)
                {
                    this.SendPropertyChanging();
                    this._nShipToUID = value;
                    this.SendPropertyChanged("nShipToUID");
                }
            }
        }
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
                    this.SendPropertyChanged("nJobNumberUID");
                }
            }
        }
        /// <summary>
        /// Required and NOT NULL, unlike the ship-to key, so every invoice needs a working facility
        /// before it is saved.
        /// </summary>
        [Column(Storage = "_nWorkingFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Required]
        public decimal nWorkingFacilityUID
        {
            get
            {
                return this._nWorkingFacilityUID;
            }
            set
            {
                if ((this._nWorkingFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nWorkingFacilityUID = value;
                    this.SendPropertyChanged("nWorkingFacilityUID");
                }
            }
        }
        [Column(Storage = "_nShipmentUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Shipment", "Shipments", "nShipmentUID")]
        public decimal? nShipmentUID
        {
            get { return _nShipmentUID; }
            set
            {
                if (_nShipmentUID != value)
                {
                    this.SendPropertyChanging();
                    this._nShipmentUID = value;
                    this.SendPropertyChanged("nShipmentUID");
                }
            }
        }
        /// <summary>
        /// StringLength matches the NVarChar(50) size, so DataAnnotations validation can reject a
        /// longer value before the database sees it. The other string columns follow the same
        /// pairing, with cFOB allowing 100 characters.
        /// </summary>
        [Column(Storage = "_cInvoiceNo", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cInvoiceNo
        {
            get
            {
                return this._cInvoiceNo;
            }
            set
            {
                if ((this._cInvoiceNo != value))
                {
                    this.SendPropertyChanging();
                    this._cInvoiceNo = value;
                    this.SendPropertyChanged("cInvoiceNo");
                }
            }
        }
        [Column(Storage = "_cStatus", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cStatus
        {
            get
            {
                return this._cStatus;
            }
            set
            {
                if ((this._cStatus != value))
                {
                    this.SendPropertyChanging();
                    this._cStatus = value;
                    this.SendPropertyChanged("cStatus");
                }
            }
        }
        [Column(Storage = "_cAccountType", DbType = "NVarChar(50)", CanBeNull = true)]
        [StringLength(50)]
        public string cAccountType
        {
            get
            {
                return this._cAccountType;
            }
            set
            {
                if ((this._cAccountType != value))
                {
                    this.SendPropertyChanging();
                    this._cAccountType = value;
                    this.SendPropertyChanged("cAccountType");
                }
            }
        }
        [Column(Storage = "_cFOB", DbType = "NVarChar(100)", CanBeNull = true)]
        [StringLength(100)]
        public string cFOB
        {
            get
            {
                return this._cFOB;
            }
            set
            {
                if ((this._cFOB != value))
                {
                    this.SendPropertyChanging();
                    this._cFOB = value;
                    this.SendPropertyChanged("cFOB");
                }
            }
        }
        /// <summary>
        /// Money-style columns use scale 2, such as 1234.50. The rate and tax amount columns below
        /// use scale 3, so a rate like 8.125 keeps its third decimal.
        /// </summary>
        [Column(Storage = "_nDiscount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nDiscount
        {
            get { return _nDiscount; }
            set
            {
                if (_nDiscount != value)
                {
                    this.SendPropertyChanging();
                    this._nDiscount = value;
                    this.SendPropertyChanged("nDiscount");
                }
            }
        }
        [Column(Storage = "_nTaxRate", DbType = "Decimal(12,3)", CanBeNull = true)]
        public decimal? nTaxRate
        {
            get { return _nTaxRate; }
            set
            {
                if (_nTaxRate != value)
                {
                    this.SendPropertyChanging();
                    this._nTaxRate = value;
                    this.SendPropertyChanged("nTaxRate");
                }
            }
        }
        /// <summary>
        /// This one has precision 18 while nTaxRate has 12, so the tax amount can hold larger
        /// values at the same scale of 3.
        /// </summary>
        [Column(Storage = "_nTaxAmount", DbType = "Decimal(18,3)", CanBeNull = true)]
        public decimal? nTaxAmount
        {
            get { return _nTaxAmount; }
            set
            {
                if (_nTaxAmount != value)
                {
                    this.SendPropertyChanging();
                    this._nTaxAmount = value;
                    this.SendPropertyChanged("nTaxAmount");
                }
            }
        }
        [Column(Storage = "_nInvoiceAmount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nInvoiceAmount
        {
            get { return _nInvoiceAmount; }
            set
            {
                if (_nInvoiceAmount != value)
                {
                    this.SendPropertyChanging();
                    this._nInvoiceAmount = value;
                    this.SendPropertyChanged("nInvoiceAmount");
                }
            }
        }
        [Column(Storage = "_nDiscountAmount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nDiscountAmount
        {
            get { return _nDiscountAmount; }
            set
            {
                if (_nDiscountAmount != value)
                {
                    this.SendPropertyChanging();
                    this._nDiscountAmount = value;
                    this.SendPropertyChanged("nDiscountAmount");
                }
            }
        }
        [Column(Storage = "_nPaidAmount", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nPaidAmount
        {
            get { return _nPaidAmount; }
            set
            {
                if (_nPaidAmount != value)
                {
                    this.SendPropertyChanging();
                    this._nPaidAmount = value;
                    this.SendPropertyChanged("nPaidAmount");
                }
            }
        }
        [Column(Storage = "_nBalance", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nBalance
        {
            get { return _nBalance; }
            set
            {
                if (_nBalance != value)
                {
                    this.SendPropertyChanging();
                    this._nBalance = value;
                    this.SendPropertyChanged("nBalance");
                }
            }
        }
        [Column(Storage = "_nShippingCost", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nShippingCost
        {
            get { return _nShippingCost; }
            set
            {
                if (_nShippingCost != value)
                {
                    this.SendPropertyChanging();
                    this._nShippingCost = value;
                    this.SendPropertyChanged("nShippingCost");
                }
            }
        }
        [Column(Storage = "_nHandlingCost", DbType = "Decimal(12,2)", CanBeNull = true)]
        public decimal? nHandlingCost
        {
            get { return _nHandlingCost; }
            set
            {
                if (_nHandlingCost != value)
                {
                    this.SendPropertyChanging();
                    this._nHandlingCost = value;
                    this.SendPropertyChanged("nHandlingCost");
                }
            }
        }
        /// <summary>
        /// The VAT rate and VAT amount share Decimal(10,3), so at scale 3 each allows at most seven
        /// digits before the decimal point.
        /// </summary>
        [Column(Storage = "_nVATRate", DbType = "Decimal(10,3)", CanBeNull = true)]
        public decimal? nVATRate
        {
            get { return _nVATRate; }
            set
            {
                if (_nVATRate != value)
                {
                    this.SendPropertyChanging();
                    this._nVATRate = value;
                    this.SendPropertyChanged("nVATRate");
                }
            }
        }
        [Column(Storage = "_nVATAmount", DbType = "Decimal(10,3)", CanBeNull = true)]
        public decimal? nVATAmount
        {
            get { return _nVATAmount; }
            set
            {
                if (_nVATAmount != value)
                {
                    this.SendPropertyChanging();
                    this._nVATAmount = value;
                    this.SendPropertyChanged("nVATAmount");
                }
            }
        }
        /// <summary>
        /// Nullable, so an invoice can exist without an invoice date. The non-null control times
        /// further down have no such option.
        /// </summary>
        [Column(Storage = "_tInvoiceDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tInvoiceDate
        {
            get
            {
                return this._tInvoiceDate;
            }
            set
            {
                if ((this._tInvoiceDate != value))
                {
                    this.SendPropertyChanging();
                    this._tInvoiceDate = value;
                    this.SendPropertyChanged("tInvoiceDate");
                }
            }
        }
        /// <summary>
        /// lBilled and lClosed are nullable ints. Null and 0 are different values to the setter and
        /// to any SQL comparison.
        /// </summary>
        [Column(Storage = "_lBilled", DbType = "Int", CanBeNull = true)]
        public int? lBilled
        {
            get { return _lBilled; }
            set
            {
                if (_lBilled != value)
                {
                    this.SendPropertyChanging();
                    this._lBilled = value;
                    this.SendPropertyChanged("lBilled");
                }
            }
        }
        [Column(Storage = "_lClosed", DbType = "Int", CanBeNull = true)]
        public int? lClosed
        {
            get { return _lClosed; }
            set
            {
                if (_lClosed != value)
                {
                    this.SendPropertyChanging();
                    this._lClosed = value;
                    this.SendPropertyChanged("lClosed");
                }
            }
        }
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }
        /// <summary>
        /// lActive and lDeleted are the two columns that the non-inclusive GetList predicate
        /// overload tests. Changing either one decides whether the row shows up in those lists.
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
        /// The control-field overrides from here down come from MetTrackModel. Insert sends
        /// nAddFacilityUID and nAddUserUID, and Update sends the two update fields.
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
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Required and NOT NULL, but neither Insert nor Update passes it to a procedure, so its
        /// stored value comes from the database side.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only nullable control time. Like tMobileTime, it is read back from the database, not
        /// written by Insert or Update.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.DateTime? tSystemUpdateTime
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
        /// Passed by both Insert and Update, so clearing it to null and updating writes null to the
        /// row.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }
        #endregion

        #region Associations
        /// <summary>
        /// The association setters below only store the reference. Assigning a Facility does not
        /// change nFacilityUID, so the key property must be set for a save to use it. ScriptIgnore
        /// and JsonIgnore keep all five associations out of serialized output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Invoice", Storage = "_Facility", ThisKey = "nFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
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

        /// <summary>
        /// Joins on nWorkingFacilityUID to the same Facilities key as Facility. The distinct
        /// association names let LINQ to SQL tell the three Facility links apart.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Invoice1", Storage = "_WorkingFacility", ThisKey = "nWorkingFacilityUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility WorkingFacility
        {
            get
            {
                return this._WorkingFacility;
            }
            set
            {
                this._WorkingFacility = value;
            }
        }

        /// <summary>
        /// Joins on the nullable nShipToUID, so there is no related facility when that key is null.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Facility_Invoice2", Storage = "_ShipTo", ThisKey = "nShipToUID", OtherKey = "nFacilityUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Facility ShipTo
        {
            get
            {
                return this._ShipTo;
            }
            set
            {
                this._ShipTo = value;
            }
        }

        /// <summary>
        /// Joins nJobNumberUID to the JobNumber key of the same name. The key is nullable, so an
        /// invoice may have no job number.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "JobNumber_Invoice", Storage = "_JobNumber", ThisKey = "nJobNumberUID", OtherKey = "nJobNumberUID", IsForeignKey = true)]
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
        /// Joins nShipmentUID to Shipment. Like the other associations, the setter leaves the key
        /// column untouched.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Shipment_Invoice", Storage = "_Shipment", ThisKey = "nShipmentUID", OtherKey = "nShipmentUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Shipment Shipment
        {
            get
            {
                return this._Shipment;
            }
            set
            {
                this._Shipment = value;
            }
        }
        #endregion
        /// <summary>
        /// Never null: an invoice with no number yields an empty string. Unlike the members above,
        /// it is not marked ignored, so it appears in serialized output.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cInvoiceNo ?? string.Empty;
            }
        }
        /// <summary>
        /// Builds a new invoice number from three system defaults and the counter named "INVOICE".
        /// </summary>
        public static string GenerateInvoiceNumber()
        {
            int length = 10;
            // When the length setting is missing, the default "0" is used, so length becomes 0.
            string sLength = SystemDefault.GetValue("Invoice - Length", "0");
            string prefix = SystemDefault.GetValue("Invoice - Prefix", "");
            string suffix = SystemDefault.GetValue("Invoice - Suffix", "");
            // length ends up as the parsed setting: "8" gives 8, while a missing or non-numeric
            // value gives 0, because TryParse writes 0 when it fails.
            int.TryParse(sLength, out length);

            // Prefix and suffix default to empty strings when their settings are absent.
            return Helper.GenerateCountNumber(prefix, suffix, "INVOICE", length);
        }

        /// <summary>
        /// Call this after the invoice is saved, because it filters and tags rows by nInvoiceUID.
        /// On an unsaved invoice it would work with -1.
        /// </summary>
        public void CreateDetails()
        {
            // Does nothing at all unless the "Billing - Create Detail" system default is active.
            if (SystemDefault.IsActive("Billing - Create Detail"))
            {
                using (var db = new NorbetraWebDataContext())
                {
                    // Only active, non-deleted details count, so an invoice whose details were all
                    // soft-deleted gets a fresh set.
                    List<InvoiceItemDetail> invoiceItemDetails = db.InvoiceItemDetails.Where(items => items.nInvoiceUID == nInvoiceUID && items.lActive != 0 && items.lDeleted == 0).ToList();
                    // Any single existing detail stops the whole run. Calling this again is
                    // therefore harmless, but it will not add details for invoice items added
                    // after the first run.
                    if (invoiceItemDetails.Count > 0) return;

                    // Items come through InvoiceItem.GetList with its default inactive handling.
                    // The context opened above serves only the existence check.
                    var invoiceItems = InvoiceItem.GetList(w => w.nInvoiceUID == nInvoiceUID);
                    foreach (var invoiceItem in invoiceItems)
                    {
                        // Items without a call sheet are skipped and produce no details.
                        if (invoiceItem.nCallSheetUID != null)
                        {
                            var details = new List<InvoiceItemDetail>();
                            // GetCallSheetCost fills the list passed by ref with cost details for
                            // the call sheet.
                            Funding.GetCallSheetCost(invoiceItem.nCallSheetUID.Value, ref details, true);
                            foreach (var detail in details)
                            {
                                // Each detail is tagged with this invoice's key before it is
                                // inserted, which is what lets the existence check above find it
                                // on later calls.
                                detail.nInvoiceUID = this.nInvoiceUID;
                                detail.Insert();
                            }
                        }
                    }
                }
            }
        }
    }
}
