/*
 * Maps one row of dbo.Shipments for LINQ to SQL and moves it to and from the database through
 * stored procedures. The static methods read rows: each public overload opens and disposes its own
 * NorbetraWebDataContext, and each internal overload works on a context the caller passes in, so
 * several calls can share one context. Insert and Update first stamp the control fields, then pass
 * every persisted field to the matching spl_Shipments procedure; Insert copies the returned key
 * back into nShipmentUID. Each property setter stores a value only when it differs, with
 * SendPropertyChanging before the store and SendPropertyChanged after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// A shipment of assets between facilities; its lines are ShipmentItems.
    /// </summary>
    [MetadataType(typeof(Shipment_MetaData))]
    [DataServiceKey("nShipmentUID")]
    [Table(Name = "dbo.Shipments")]
    public class Shipment : MetTrackModel
    {
        /// <summary>
        /// Backing fields. Each is named by a Column attribute's Storage, so LINQ to SQL writes
        /// them directly when it builds a Shipment from a row, bypassing the setters and their
        /// notifications.
        /// </summary>
        private decimal _nShipmentUID;
        private decimal? _nFromUID;
        private decimal? _nToUID;
        private decimal? _nMarkForUID;
        private int? _nSheets;
        private string _mFromAddress;
        private string _mToAddress;
        private string _mMarkFor;
        private string _mNotes;
        private DateTime? _tReceivedDate;
        private DateTime? _tRequisitionDate;
        private DateTime? _tRequiredDate;
        private DateTime? _tShippedDate;
        private string _cLocation;
        private string _cShipFromLocation;
        private string _cShipToLocation;
        private string _cShipmentName;
        private string _cShipmentType;
        private string _cAppropriationData;
        private string _cRequisitionNumber;
        private string _cPriority;
        private string _cAuthority;
        private string _cShipMode;
        private string _cDesignator;
        private string _cIssuedBy;
        private string _cReceivedBy;
        /// <summary>
        /// Five numbered slots each for container totals, types, descriptions, weights and cubes,
        /// all held as text; nothing here parses or sums them.
        /// </summary>
        private string _cTotalContainers1;
        private string _cTotalContainers2;
        private string _cTotalContainers3;
        private string _cTotalContainers4;
        private string _cTotalContainers5;
        private string _cTypeContainers1;
        private string _cTypeContainers2;
        private string _cTypeContainers3;
        private string _cTypeContainers4;
        private string _cTypeContainers5;
        private string _cContainerDesc1;
        private string _cContainerDesc2;
        private string _cContainerDesc3;
        private string _cContainerDesc4;
        private string _cContainerDesc5;
        private string _cTotalWeight1;
        private string _cTotalWeight2;
        private string _cTotalWeight3;
        private string _cTotalWeight4;
        private string _cTotalWeight5;
        private string _cTotalCube1;
        private string _cTotalCube2;
        private string _cTotalCube3;
        private string _cTotalCube4;
        private string _cTotalCube5;
        /// <summary>
        /// lShipped is nullable, unlike the four flags after it, which map to NOT NULL columns.
        /// </summary>
        private int? _lShipped;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Control fields: add and update user, facility and time, plus the mobile and system
        /// times. They override base members, so code in MetTrackModel reads and writes them
        /// through this class.
        /// </summary>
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
        /// Runs once, before the type is first used. It registers the Shipment_MetaData attributes
        /// with TypeDescriptor, so code that reads attributes through TypeDescriptor sees those
        /// attributes for Shipment's properties.
        /// </summary>
        static Shipment()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Shipment)), typeof(Shipment));
        }

        /// <summary>
        /// The field starts at 0, so this assignment goes through the setter and raises both change
        /// notifications.
        /// </summary>
        public Shipment()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nShipmentUID = -1;
        }

        /// <summary>
        /// JsonIgnore and ScriptIgnore keep this from Json.NET and JavaScriptSerializer output, so
        /// the serialized form holds only row data.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "Shipments"; } }

        /// <summary>
        /// Must match the mapped key column; it is the same name given to DataServiceKey and to
        /// IsPrimaryKey on nShipmentUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nShipmentUID"; } }

        /// <summary>
        /// Read-only view of nShipmentUID for base-class code; it is -1 until Insert stores the new
        /// key.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nShipmentUID; } }

        #region Statics
        /// <summary>
        /// Opens a context only for this call and disposes it when the value is returned.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next key as text into this ref argument.
            string uid = "";
            db.spl_NextUID("Shipments", "", false, ref uid);
            // decimal.Parse uses the current culture and throws FormatException if the text it
            // gets back is not a number.
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Returns null when no row has this key, because FirstOrDefault yields the default for an
        /// empty result.
        /// </summary>
        public static Shipment Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        /// <summary>
        /// Reuses the caller's context, so the read shares that context's connection and
        /// transaction.
        /// </summary>
        internal static Shipment Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_Shipments_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The result is already materialized, so it stays usable after this method disposes the
        /// context.
        /// </summary>
        public static IQueryable<Shipment> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        /// <summary>
        /// The flag goes to the procedure as 1 or 0. Here the procedure, not this code, decides
        /// which rows count as inactive.
        /// </summary>
        internal static IQueryable<Shipment> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_Shipments_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// LINQ to SQL turns the predicate into SQL, so it may use only members and methods the
        /// provider can translate; anything else throws NotSupportedException when the list is
        /// built.
        /// </summary>
        public static IEnumerable<Shipment> GetList(Expression<Func<Shipment, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        /// <summary>
        /// ToList runs the query before a public caller's using block disposes the context; a
        /// deferred query would fail after disposal.
        /// </summary>
        internal static IEnumerable<Shipment> GetList(Expression<Func<Shipment, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive, every row matching the predicate is returned, deleted ones
            // included.
            if (includeInactive)
                return db.Shipments.Where(predicate).ToList();
            // Keeps rows with lDeleted 0 and lActive not 0. For example, lActive 1 and lDeleted 0
            // is kept, while lActive 0 or lDeleted 1 is dropped.
            return db.Shipments.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        /// <summary>
        /// Sends the row to the insert procedure and returns its new key. Call it on a Shipment
        /// that is not in the table yet; each call inserts another row.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The procedure fills this ref argument with the new key. id.Value below throws
            // InvalidOperationException if it comes back null.
            decimal? id = 0;
            // Arguments follow the procedure's parameter order, so a column added or moved must
            // change here in step. Of the control fields, only the add facility, add user and
            // flags go in; the times are not arguments.
            db.spl_Shipments_INSERT(nFromUID, nToUID, nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, lShipped, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Assigning the key through the setter replaces the -1 set by the constructor and
            // raises the change notifications.
            nShipmentUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// Writes every field back by key. Update stamps the update user and facility first because
        /// they are arguments.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Shipments_UPDATE(nShipmentUID, nFromUID, nToUID, nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, lShipped, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the procedure call returns; a failure reaches the caller only
            // as an exception from the call.
            return true;
        }

        /// <summary>
        /// Removes the row by key. No stamp is applied here, so the update user and facility passed
        /// are whatever the object already holds, from Retrieve or from an earlier Update.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure writes its result code into this ref byte, and the method returns it
            // unchanged.
            byte? result = 0;
            db.spl_Shipments_DELETE(nShipmentUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion

        /// <summary>
        /// The next requisition number, drawn from the "SHIPMENT" counter with the prefix, suffix and
        /// length the system defaults set, as invoice and estimate numbers are.
        /// </summary>
        public string GenerateShipmentNumber()
        {
            // The setting is read as text and parsed into length. For example, a "Shipment -
            // Length" of "8" asks for an 8-character count number.
            int length = 10;
            int.TryParse(SystemDefault.GetValue("Shipment - Length", "10"), out length);
            // The number comes from the "SHIPMENT" counter with the configured prefix and suffix.
            // Nothing on this instance is read or set, so the caller must store the result, for
            // example in cRequisitionNumber.
            return Helper.GenerateCountNumber(SystemDefault.GetValue("Shipment - Prefix", ""), SystemDefault.GetValue("Shipment - Suffix", ""), "SHIPMENT", length);
        }

        #region Properties
        /// <summary>
        /// The primary key. UpdateCheck.Never leaves it out of LINQ to SQL's optimistic concurrency
        /// checks.
        /// </summary>
        [Required]
        [Column(Storage = "_nShipmentUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nShipmentUID
        {
            get { return _nShipmentUID; }
            // Equal values are skipped, so no notification fires and no change is recorded when a
            // field is set to its current value.
            set { if (_nShipmentUID != value) { SendPropertyChanging(); _nShipmentUID = value; SendPropertyChanged("nShipmentUID"); } }
        }
        /// <summary>
        /// nFromUID, nToUID and nMarkForUID each reference nFacilityUID in Facilities. All three
        /// are nullable, so a shipment may leave any of them unset.
        /// </summary>
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nFromUID", DbType = "Decimal(18,0)")]
        public decimal? nFromUID
        {
            get { return _nFromUID; }
            set { if (_nFromUID != value) { SendPropertyChanging(); _nFromUID = value; SendPropertyChanged("nFromUID"); } }
        }
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nToUID", DbType = "Decimal(18,0)")]
        public decimal? nToUID
        {
            get { return _nToUID; }
            set { if (_nToUID != value) { SendPropertyChanging(); _nToUID = value; SendPropertyChanged("nToUID"); } }
        }
        [ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [Column(Storage = "_nMarkForUID", DbType = "Decimal(18,0)")]
        public decimal? nMarkForUID
        {
            get { return _nMarkForUID; }
            set { if (_nMarkForUID != value) { SendPropertyChanging(); _nMarkForUID = value; SendPropertyChanged("nMarkForUID"); } }
        }
        /// <summary>
        /// nSheets is nullable; null means no count has been set, which is different from a count
        /// of 0.
        /// </summary>
        [Column(Storage = "_nSheets", DbType = "Int")]
        public int? nSheets
        {
            get { return _nSheets; }
            set { if (_nSheets != value) { SendPropertyChanging(); _nSheets = value; SendPropertyChanged("nSheets"); } }
        }
        /// <summary>
        /// The three address fields each allow up to 700 characters, far more than the 50-character
        /// text columns below.
        /// </summary>
        [Column(Storage = "_mFromAddress", DbType = "NVarChar(700)")]
        public string mFromAddress
        {
            get { return _mFromAddress; }
            set { if (_mFromAddress != value) { SendPropertyChanging(); _mFromAddress = value; SendPropertyChanged("mFromAddress"); } }
        }
        [Column(Storage = "_mToAddress", DbType = "NVarChar(700)")]
        public string mToAddress
        {
            get { return _mToAddress; }
            set { if (_mToAddress != value) { SendPropertyChanging(); _mToAddress = value; SendPropertyChanged("mToAddress"); } }
        }
        [Column(Storage = "_mMarkFor", DbType = "NVarChar(700)")]
        public string mMarkFor
        {
            get { return _mMarkFor; }
            set { if (_mMarkFor != value) { SendPropertyChanging(); _mMarkFor = value; SendPropertyChanged("mMarkFor"); } }
        }
        /// <summary>
        /// Notes map to NVarChar(MAX), the only column here with no fixed length.
        /// </summary>
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)")]
        public string mNotes
        {
            get { return _mNotes; }
            set { if (_mNotes != value) { SendPropertyChanging(); _mNotes = value; SendPropertyChanged("mNotes"); } }
        }
        /// <summary>
        /// All four date fields are nullable, so a shipment can exist before it is requested,
        /// required, shipped or received.
        /// </summary>
        [Column(Storage = "_tReceivedDate", DbType = "DateTime")]
        public DateTime? tReceivedDate
        {
            get { return _tReceivedDate; }
            set { if (_tReceivedDate != value) { SendPropertyChanging(); _tReceivedDate = value; SendPropertyChanged("tReceivedDate"); } }
        }
        [Column(Storage = "_tRequisitionDate", DbType = "DateTime")]
        public DateTime? tRequisitionDate
        {
            get { return _tRequisitionDate; }
            set { if (_tRequisitionDate != value) { SendPropertyChanging(); _tRequisitionDate = value; SendPropertyChanged("tRequisitionDate"); } }
        }
        [Column(Storage = "_tRequiredDate", DbType = "DateTime")]
        public DateTime? tRequiredDate
        {
            get { return _tRequiredDate; }
            set { if (_tRequiredDate != value) { SendPropertyChanging(); _tRequiredDate = value; SendPropertyChanged("tRequiredDate"); } }
        }
        [Column(Storage = "_tShippedDate", DbType = "DateTime")]
        public DateTime? tShippedDate
        {
            get { return _tShippedDate; }
            set { if (_tShippedDate != value) { SendPropertyChanging(); _tShippedDate = value; SendPropertyChanged("tShippedDate"); } }
        }
        /// <summary>
        /// Location and ship-from and ship-to locations are plain text up to 50 characters,
        /// separate from the facility keys above.
        /// </summary>
        [Column(Storage = "_cLocation", DbType = "NVarChar(50)")]
        public string cLocation
        {
            get { return _cLocation; }
            set { if (_cLocation != value) { SendPropertyChanging(); _cLocation = value; SendPropertyChanged("cLocation"); } }
        }
        [Column(Storage = "_cShipFromLocation", DbType = "NVarChar(50)")]
        public string cShipFromLocation
        {
            get { return _cShipFromLocation; }
            set { if (_cShipFromLocation != value) { SendPropertyChanging(); _cShipFromLocation = value; SendPropertyChanged("cShipFromLocation"); } }
        }
        [Column(Storage = "_cShipToLocation", DbType = "NVarChar(50)")]
        public string cShipToLocation
        {
            get { return _cShipToLocation; }
            set { if (_cShipToLocation != value) { SendPropertyChanging(); _cShipToLocation = value; SendPropertyChanged("cShipToLocation"); } }
        }
        [Column(Storage = "_cShipmentName", DbType = "NVarChar(50)")]
        public string cShipmentName
        {
            get { return _cShipmentName; }
            set { if (_cShipmentName != value) { SendPropertyChanging(); _cShipmentName = value; SendPropertyChanged("cShipmentName"); } }
        }
        [Column(Storage = "_cShipmentType", DbType = "NVarChar(50)")]
        public string cShipmentType
        {
            get { return _cShipmentType; }
            set { if (_cShipmentType != value) { SendPropertyChanging(); _cShipmentType = value; SendPropertyChanged("cShipmentType"); } }
        }
        [Column(Storage = "_cAppropriationData", DbType = "NVarChar(50)")]
        public string cAppropriationData
        {
            get { return _cAppropriationData; }
            set { if (_cAppropriationData != value) { SendPropertyChanging(); _cAppropriationData = value; SendPropertyChanged("cAppropriationData"); } }
        }
        /// <summary>
        /// Shipment numbers are stored here as text; GenerateShipmentNumber makes a value for this
        /// column but does not set it.
        /// </summary>
        [Column(Storage = "_cRequisitionNumber", DbType = "NVarChar(50)")]
        public string cRequisitionNumber
        {
            get { return _cRequisitionNumber; }
            set { if (_cRequisitionNumber != value) { SendPropertyChanging(); _cRequisitionNumber = value; SendPropertyChanged("cRequisitionNumber"); } }
        }
        [Column(Storage = "_cPriority", DbType = "NVarChar(50)")]
        public string cPriority
        {
            get { return _cPriority; }
            set { if (_cPriority != value) { SendPropertyChanging(); _cPriority = value; SendPropertyChanged("cPriority"); } }
        }
        [Column(Storage = "_cAuthority", DbType = "NVarChar(50)")]
        public string cAuthority
        {
            get { return _cAuthority; }
            set { if (_cAuthority != value) { SendPropertyChanging(); _cAuthority = value; SendPropertyChanged("cAuthority"); } }
        }
        [Column(Storage = "_cShipMode", DbType = "NVarChar(50)")]
        public string cShipMode
        {
            get { return _cShipMode; }
            set { if (_cShipMode != value) { SendPropertyChanging(); _cShipMode = value; SendPropertyChanged("cShipMode"); } }
        }
        [Column(Storage = "_cDesignator", DbType = "NVarChar(50)")]
        public string cDesignator
        {
            get { return _cDesignator; }
            set { if (_cDesignator != value) { SendPropertyChanging(); _cDesignator = value; SendPropertyChanged("cDesignator"); } }
        }
        [Column(Storage = "_cIssuedBy", DbType = "NVarChar(50)")]
        public string cIssuedBy
        {
            get { return _cIssuedBy; }
            set { if (_cIssuedBy != value) { SendPropertyChanging(); _cIssuedBy = value; SendPropertyChanged("cIssuedBy"); } }
        }
        [Column(Storage = "_cReceivedBy", DbType = "NVarChar(50)")]
        public string cReceivedBy
        {
            get { return _cReceivedBy; }
            set { if (_cReceivedBy != value) { SendPropertyChanging(); _cReceivedBy = value; SendPropertyChanged("cReceivedBy"); } }
        }
        /// <summary>
        /// Slot N of each container group (count, type, description, weight, cube) describes one
        /// line of the container table. Insert and Update pass the groups in that order.
        /// </summary>
        [Column(Storage = "_cTotalContainers1", DbType = "NVarChar(50)")]
        public string cTotalContainers1
        {
            get { return _cTotalContainers1; }
            set { if (_cTotalContainers1 != value) { SendPropertyChanging(); _cTotalContainers1 = value; SendPropertyChanged("cTotalContainers1"); } }
        }
        [Column(Storage = "_cTotalContainers2", DbType = "NVarChar(50)")]
        public string cTotalContainers2
        {
            get { return _cTotalContainers2; }
            set { if (_cTotalContainers2 != value) { SendPropertyChanging(); _cTotalContainers2 = value; SendPropertyChanged("cTotalContainers2"); } }
        }
        [Column(Storage = "_cTotalContainers3", DbType = "NVarChar(50)")]
        public string cTotalContainers3
        {
            get { return _cTotalContainers3; }
            set { if (_cTotalContainers3 != value) { SendPropertyChanging(); _cTotalContainers3 = value; SendPropertyChanged("cTotalContainers3"); } }
        }
        [Column(Storage = "_cTotalContainers4", DbType = "NVarChar(50)")]
        public string cTotalContainers4
        {
            get { return _cTotalContainers4; }
            set { if (_cTotalContainers4 != value) { SendPropertyChanging(); _cTotalContainers4 = value; SendPropertyChanged("cTotalContainers4"); } }
        }
        [Column(Storage = "_cTotalContainers5", DbType = "NVarChar(50)")]
        public string cTotalContainers5
        {
            get { return _cTotalContainers5; }
            set { if (_cTotalContainers5 != value) { SendPropertyChanging(); _cTotalContainers5 = value; SendPropertyChanged("cTotalContainers5"); } }
        }
        [Column(Storage = "_cTypeContainers1", DbType = "NVarChar(50)")]
        public string cTypeContainers1
        {
            get { return _cTypeContainers1; }
            set { if (_cTypeContainers1 != value) { SendPropertyChanging(); _cTypeContainers1 = value; SendPropertyChanged("cTypeContainers1"); } }
        }
        [Column(Storage = "_cTypeContainers2", DbType = "NVarChar(50)")]
        public string cTypeContainers2
        {
            get { return _cTypeContainers2; }
            set { if (_cTypeContainers2 != value) { SendPropertyChanging(); _cTypeContainers2 = value; SendPropertyChanged("cTypeContainers2"); } }
        }
        [Column(Storage = "_cTypeContainers3", DbType = "NVarChar(50)")]
        public string cTypeContainers3
        {
            get { return _cTypeContainers3; }
            set { if (_cTypeContainers3 != value) { SendPropertyChanging(); _cTypeContainers3 = value; SendPropertyChanged("cTypeContainers3"); } }
        }
        [Column(Storage = "_cTypeContainers4", DbType = "NVarChar(50)")]
        public string cTypeContainers4
        {
            get { return _cTypeContainers4; }
            set { if (_cTypeContainers4 != value) { SendPropertyChanging(); _cTypeContainers4 = value; SendPropertyChanged("cTypeContainers4"); } }
        }
        [Column(Storage = "_cTypeContainers5", DbType = "NVarChar(50)")]
        public string cTypeContainers5
        {
            get { return _cTypeContainers5; }
            set { if (_cTypeContainers5 != value) { SendPropertyChanging(); _cTypeContainers5 = value; SendPropertyChanged("cTypeContainers5"); } }
        }
        [Column(Storage = "_cContainerDesc1", DbType = "NVarChar(50)")]
        public string cContainerDesc1
        {
            get { return _cContainerDesc1; }
            set { if (_cContainerDesc1 != value) { SendPropertyChanging(); _cContainerDesc1 = value; SendPropertyChanged("cContainerDesc1"); } }
        }
        [Column(Storage = "_cContainerDesc2", DbType = "NVarChar(50)")]
        public string cContainerDesc2
        {
            get { return _cContainerDesc2; }
            set { if (_cContainerDesc2 != value) { SendPropertyChanging(); _cContainerDesc2 = value; SendPropertyChanged("cContainerDesc2"); } }
        }
        [Column(Storage = "_cContainerDesc3", DbType = "NVarChar(50)")]
        public string cContainerDesc3
        {
            get { return _cContainerDesc3; }
            set { if (_cContainerDesc3 != value) { SendPropertyChanging(); _cContainerDesc3 = value; SendPropertyChanged("cContainerDesc3"); } }
        }
        [Column(Storage = "_cContainerDesc4", DbType = "NVarChar(50)")]
        public string cContainerDesc4
        {
            get { return _cContainerDesc4; }
            set { if (_cContainerDesc4 != value) { SendPropertyChanging(); _cContainerDesc4 = value; SendPropertyChanged("cContainerDesc4"); } }
        }
        [Column(Storage = "_cContainerDesc5", DbType = "NVarChar(50)")]
        public string cContainerDesc5
        {
            get { return _cContainerDesc5; }
            set { if (_cContainerDesc5 != value) { SendPropertyChanging(); _cContainerDesc5 = value; SendPropertyChanged("cContainerDesc5"); } }
        }
        /// <summary>
        /// Weights are text, so any unit or format a caller writes is kept exactly as given.
        /// </summary>
        [Column(Storage = "_cTotalWeight1", DbType = "NVarChar(50)")]
        public string cTotalWeight1
        {
            get { return _cTotalWeight1; }
            set { if (_cTotalWeight1 != value) { SendPropertyChanging(); _cTotalWeight1 = value; SendPropertyChanged("cTotalWeight1"); } }
        }
        [Column(Storage = "_cTotalWeight2", DbType = "NVarChar(50)")]
        public string cTotalWeight2
        {
            get { return _cTotalWeight2; }
            set { if (_cTotalWeight2 != value) { SendPropertyChanging(); _cTotalWeight2 = value; SendPropertyChanged("cTotalWeight2"); } }
        }
        [Column(Storage = "_cTotalWeight3", DbType = "NVarChar(50)")]
        public string cTotalWeight3
        {
            get { return _cTotalWeight3; }
            set { if (_cTotalWeight3 != value) { SendPropertyChanging(); _cTotalWeight3 = value; SendPropertyChanged("cTotalWeight3"); } }
        }
        [Column(Storage = "_cTotalWeight4", DbType = "NVarChar(50)")]
        public string cTotalWeight4
        {
            get { return _cTotalWeight4; }
            set { if (_cTotalWeight4 != value) { SendPropertyChanging(); _cTotalWeight4 = value; SendPropertyChanged("cTotalWeight4"); } }
        }
        [Column(Storage = "_cTotalWeight5", DbType = "NVarChar(50)")]
        public string cTotalWeight5
        {
            get { return _cTotalWeight5; }
            set { if (_cTotalWeight5 != value) { SendPropertyChanging(); _cTotalWeight5 = value; SendPropertyChanged("cTotalWeight5"); } }
        }
        /// <summary>
        /// Cube values, like weights, are free text up to 50 characters.
        /// </summary>
        [Column(Storage = "_cTotalCube1", DbType = "NVarChar(50)")]
        public string cTotalCube1
        {
            get { return _cTotalCube1; }
            set { if (_cTotalCube1 != value) { SendPropertyChanging(); _cTotalCube1 = value; SendPropertyChanged("cTotalCube1"); } }
        }
        [Column(Storage = "_cTotalCube2", DbType = "NVarChar(50)")]
        public string cTotalCube2
        {
            get { return _cTotalCube2; }
            set { if (_cTotalCube2 != value) { SendPropertyChanging(); _cTotalCube2 = value; SendPropertyChanged("cTotalCube2"); } }
        }
        [Column(Storage = "_cTotalCube3", DbType = "NVarChar(50)")]
        public string cTotalCube3
        {
            get { return _cTotalCube3; }
            set { if (_cTotalCube3 != value) { SendPropertyChanging(); _cTotalCube3 = value; SendPropertyChanged("cTotalCube3"); } }
        }
        [Column(Storage = "_cTotalCube4", DbType = "NVarChar(50)")]
        public string cTotalCube4
        {
            get { return _cTotalCube4; }
            set { if (_cTotalCube4 != value) { SendPropertyChanging(); _cTotalCube4 = value; SendPropertyChanged("cTotalCube4"); } }
        }
        [Column(Storage = "_cTotalCube5", DbType = "NVarChar(50)")]
        public string cTotalCube5
        {
            get { return _cTotalCube5; }
            set { if (_cTotalCube5 != value) { SendPropertyChanging(); _cTotalCube5 = value; SendPropertyChanged("cTotalCube5"); } }
        }
        /// <summary>
        /// Nullable, so an unset shipped flag differs from 0.
        /// </summary>
        [Column(Storage = "_lShipped", DbType = "Int")]
        public int? lShipped
        {
            get { return _lShipped; }
            set { if (_lShipped != value) { SendPropertyChanging(); _lShipped = value; SendPropertyChanged("lShipped"); } }
        }
        /// <summary>
        /// lActive and lDeleted drive the filter in the predicate form of GetList: a row is listed
        /// only with lDeleted 0 and lActive not 0.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// Delete does not set this flag itself; what the delete procedure does to it is up to that
        /// procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// Set by the add stamp in Insert and then passed to the insert procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set { if (_nAddFacilityUID != value) { SendPropertyChanging(); _nAddFacilityUID = value; SendPropertyChanged("nAddFacilityUID"); } }
        }
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set { if (_nAddUserUID != value) { SendPropertyChanging(); _nAddUserUID = value; SendPropertyChanged("nAddUserUID"); } }
        }
        /// <summary>
        /// Unlike the add user and facility, the add time is not passed to the insert procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } }
        }
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set { if (_nUpdateFacilityUID != value) { SendPropertyChanging(); _nUpdateFacilityUID = value; SendPropertyChanged("nUpdateFacilityUID"); } }
        }
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set { if (_nUpdateUserUID != value) { SendPropertyChanging(); _nUpdateUserUID = value; SendPropertyChanged("nUpdateUserUID"); } }
        }
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set { if (_tUpdateTime != value) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } }
        }
        /// <summary>
        /// NOT NULL, yet neither Insert nor Update passes it to its procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// The only nullable control time, and not an argument of any procedure here.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// Passed to both Insert and Update, so an update also writes this value.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set { if (_nImportUID != value) { SendPropertyChanging(); _nImportUID = value; SendPropertyChanged("nImportUID"); } }
        }
        #endregion
    }
}
