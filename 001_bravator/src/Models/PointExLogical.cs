/*
 * Maps one row of the dbo.PointExLogicals table for LINQ to SQL: its key, the point it belongs to,
 * sixty nullable integer fields and a set of status and stamp columns. Reads go through stored
 * procedures (Retrieve, the unfiltered GetList) or through a LINQ query on the table (the
 * predicate GetList). Writes go through the Insert, Update and Delete overrides, which pass the
 * current property values to procedures. Every public static opens its own NorbetraWebDataContext
 * and disposes it before returning, while each internal overload runs on a context the caller
 * supplies. Each property setter raises change notifications only when the value really changes.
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
    /// The sixty yes/no values of a point.
    /// </summary>
    [DataServiceKey("nPointExLogicalUID")]
    [Table(Name = "dbo.PointExLogicals")]
    public class PointExLogical : MetTrackModel
    {
        /// <summary>
        /// Backing field of the primary key; the Column attribute on nPointExLogicalUID names it as
        /// Storage, so LINQ to SQL writes it directly when it builds an object from a row. It holds
        /// -1 from construction until Insert stores the key the procedure returns.
        /// </summary>
        private decimal _nPointExLogicalUID;
        /// <summary>
        /// Key of the owning point; it is the first argument of both the insert and the update
        /// procedure.
        /// </summary>
        private decimal _nPointUID;
        /// <summary>
        /// These sixty fields, _lField001 to _lField060, are nullable to match their nullable Int
        /// columns. Null reaches the procedures as a NULL argument, so a stored null stays distinct
        /// from a stored 0.
        /// </summary>
        private int? _lField001;
        private int? _lField002;
        private int? _lField003;
        private int? _lField004;
        private int? _lField005;
        private int? _lField006;
        private int? _lField007;
        private int? _lField008;
        private int? _lField009;
        private int? _lField010;
        private int? _lField011;
        private int? _lField012;
        private int? _lField013;
        private int? _lField014;
        private int? _lField015;
        private int? _lField016;
        private int? _lField017;
        private int? _lField018;
        private int? _lField019;
        private int? _lField020;
        private int? _lField021;
        private int? _lField022;
        private int? _lField023;
        private int? _lField024;
        private int? _lField025;
        private int? _lField026;
        private int? _lField027;
        private int? _lField028;
        private int? _lField029;
        private int? _lField030;
        private int? _lField031;
        private int? _lField032;
        private int? _lField033;
        private int? _lField034;
        private int? _lField035;
        private int? _lField036;
        private int? _lField037;
        private int? _lField038;
        private int? _lField039;
        private int? _lField040;
        private int? _lField041;
        private int? _lField042;
        private int? _lField043;
        private int? _lField044;
        private int? _lField045;
        private int? _lField046;
        private int? _lField047;
        private int? _lField048;
        private int? _lField049;
        private int? _lField050;
        private int? _lField051;
        private int? _lField052;
        private int? _lField053;
        private int? _lField054;
        private int? _lField055;
        private int? _lField056;
        private int? _lField057;
        private int? _lField058;
        private int? _lField059;
        private int? _lField060;
        /// <summary>
        /// Status flags kept as plain ints, not bools. The predicate GetList treats a row as
        /// current when _lDeleted is exactly 0 and _lActive is anything but 0, so an _lActive of 2
        /// counts as active.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update stamp fields. Insert passes only the add pair and Update passes only the
        /// update pair. Delete passes the update pair without stamping first, so it sends whatever
        /// values the object already holds.
        /// </summary>
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        /// <summary>
        /// _tAddTime, _tUpdateTime and _tMobileTime are never arguments of the insert or update
        /// procedures. Their values come only from rows read back, or from what UpdateControlFields
        /// sets on this object.
        /// </summary>
        private DateTime _tAddTime;
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        /// <summary>
        /// _tSystemUpdateTime is the only nullable time, and it is not passed to any procedure.
        /// _nImportUID is nullable too, and it is passed to both insert and update.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;

        /// <summary>
        /// Runs once, before the first use of the type. It registers
        /// AssociatedMetadataTypeTypeDescriptionProvider so that TypeDescriptor, and validation
        /// built on it, also sees attributes placed on a class linked through
        /// MetadataTypeAttribute, not only those declared here.
        /// </summary>
        static PointExLogical()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExLogical)), typeof(PointExLogical));
        }

        /// <summary>
        /// Assigning through the property runs its setter: 0 differs from -1, so
        /// SendPropertyChanging and SendPropertyChanged("nPointExLogicalUID") fire once during
        /// construction.
        /// </summary>
        public PointExLogical()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nPointExLogicalUID = -1;
        }

        /// <summary>
        /// JsonIgnore keeps this property out of Json.NET output and ScriptIgnore keeps it out of
        /// JavaScriptSerializer output. The same pair appears on PrimaryKeyName and PrimaryKey, so
        /// clients see only the mapped columns.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "PointExLogicals"; } }

        /// <summary>
        /// Must match the key column name on the Column attribute of nPointExLogicalUID and the
        /// DataServiceKey attribute on the class; all three spell nPointExLogicalUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointExLogicalUID"; } }

        /// <summary>
        /// Reads the current key value. It is -1 for an object that Insert has not yet saved, and
        /// the procedure's key after Insert.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nPointExLogicalUID; } }

        #region Statics
        /// <summary>
        /// Opens a short-lived context just for this call and disposes it as soon as the number has
        /// been read.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        /// <summary>
        /// spl_NextUID writes the next number for the PointExLogicals table into the ref string.
        /// decimal.Parse then converts it with the current culture, so "1042" becomes 1042m. Any
        /// text that is not a number makes Parse throw FormatException. This does not change
        /// nPointExLogicalUID; the caller decides what to do with the value.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string uid = "";
            db.spl_NextUID("PointExLogicals", "", false, ref uid);
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Opens and disposes its own context. It returns null when no row has the given key.
        /// </summary>
        public static PointExLogical Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static PointExLogical Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault takes the first row the procedure returns and yields null when it
            // returns none.
            return db.spl_PointExLogicals_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The returned query is already in memory, so callers can keep filtering it after this
        /// method's context has been disposed.
        /// </summary>
        public static IQueryable<PointExLogical> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        /// <summary>
        /// includeInactive becomes the procedure argument 1 when true and 0 when false. Which rows
        /// each value excludes is decided inside the procedure, not here.
        /// </summary>
        internal static IQueryable<PointExLogical> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_PointExLogicals_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one queries the mapped table and not a list
        /// procedure. The predicate is translated to SQL, so it may use only members and methods
        /// that LINQ to SQL can translate; anything else throws NotSupportedException when ToList
        /// runs.
        /// </summary>
        public static IEnumerable<PointExLogical> GetList(Expression<Func<PointExLogical, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        /// <summary>
        /// ToList runs the query before the method returns. That matters for the public overload,
        /// which disposes its context right after this returns.
        /// </summary>
        internal static IEnumerable<PointExLogical> GetList(Expression<Func<PointExLogical, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true, no status filter is added, so deleted rows come back as
            // well as inactive ones. Otherwise a row needs lDeleted == 0 and lActive != 0: lActive
            // 1 with lDeleted 0 is kept, while lActive 1 with lDeleted 1 and lActive 0 with
            // lDeleted 0 are both dropped.
            if (includeInactive)
                return db.PointExLogicals.Where(predicate).ToList();
            return db.PointExLogicals.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        /// <summary>
        /// Takes every mapped value except the key, the three times and the update stamp, and hands
        /// it to the insert procedure. The procedure reports the new key through a ref argument.
        /// The key is stored on the object so PrimaryKey and later Update or Delete calls use it,
        /// and it is also returned to the caller.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // The procedure overwrites this through the ref argument. If it leaves it null,
            // id.Value below throws InvalidOperationException and the key keeps its old value.
            decimal? id = 0;
            db.spl_PointExLogicals_INSERT(nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Goes through the setter, so a change from -1 raises the change notifications for
            // nPointExLogicalUID.
            nPointExLogicalUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// Stamps the update fields first, because the update facility and user are procedure
        /// arguments. The key picks the row, and the add stamp is not passed. It returns true
        /// whenever the procedure call returns; a failure reaches the caller only as an exception
        /// thrown by that call.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_PointExLogicals_UPDATE(nPointExLogicalUID, nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// Sends the key with the update user and facility as they stand, since no stamp is taken
        /// here. The procedure writes a byte status through the ref argument, and that byte is
        /// returned unchanged. A null status makes result.Value throw InvalidOperationException.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            db.spl_PointExLogicals_DELETE(nPointExLogicalUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each property below follows one pattern. The setter compares the new value with the
        /// field, calls SendPropertyChanging, assigns, then calls SendPropertyChanged with the
        /// property name; setting an equal value does nothing. UpdateCheck.Never leaves the key out
        /// of LINQ to SQL's optimistic concurrency check.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointExLogicalUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nPointExLogicalUID
        {
            get { return _nPointExLogicalUID; }
            set { if (_nPointExLogicalUID != value) { SendPropertyChanging(); _nPointExLogicalUID = value; SendPropertyChanged("nPointExLogicalUID"); } }
        }
        /// <summary>
        /// Required and CanBeNull = false together mean an unset point key is still sent as 0,
        /// because decimal cannot be null. The Column type Decimal(18,0) has no fractional digits.
        /// </summary>
        [Required]
        [ForeignKey("Point", "Points", "nPointUID")]
        [Column(Storage = "_nPointUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nPointUID
        {
            get { return _nPointUID; }
            set { if (_nPointUID != value) { SendPropertyChanging(); _nPointUID = value; SendPropertyChanged("nPointUID"); } }
        }
        /// <summary>
        /// For nullable properties the != test uses lifted comparison: null to 5 and 5 to null both
        /// count as changes, while null to null and 5 to 5 do not. lField002 to lField060 repeat
        /// this exactly, each with its own backing field and its own name in SendPropertyChanged.
        /// </summary>
        [Column(Storage = "_lField001", DbType = "Int")]
        public int? lField001
        {
            get { return _lField001; }
            set { if (_lField001 != value) { SendPropertyChanging(); _lField001 = value; SendPropertyChanged("lField001"); } }
        }
        [Column(Storage = "_lField002", DbType = "Int")]
        public int? lField002
        {
            get { return _lField002; }
            set { if (_lField002 != value) { SendPropertyChanging(); _lField002 = value; SendPropertyChanged("lField002"); } }
        }
        [Column(Storage = "_lField003", DbType = "Int")]
        public int? lField003
        {
            get { return _lField003; }
            set { if (_lField003 != value) { SendPropertyChanging(); _lField003 = value; SendPropertyChanged("lField003"); } }
        }
        [Column(Storage = "_lField004", DbType = "Int")]
        public int? lField004
        {
            get { return _lField004; }
            set { if (_lField004 != value) { SendPropertyChanging(); _lField004 = value; SendPropertyChanged("lField004"); } }
        }
        [Column(Storage = "_lField005", DbType = "Int")]
        public int? lField005
        {
            get { return _lField005; }
            set { if (_lField005 != value) { SendPropertyChanging(); _lField005 = value; SendPropertyChanged("lField005"); } }
        }
        [Column(Storage = "_lField006", DbType = "Int")]
        public int? lField006
        {
            get { return _lField006; }
            set { if (_lField006 != value) { SendPropertyChanging(); _lField006 = value; SendPropertyChanged("lField006"); } }
        }
        [Column(Storage = "_lField007", DbType = "Int")]
        public int? lField007
        {
            get { return _lField007; }
            set { if (_lField007 != value) { SendPropertyChanging(); _lField007 = value; SendPropertyChanged("lField007"); } }
        }
        [Column(Storage = "_lField008", DbType = "Int")]
        public int? lField008
        {
            get { return _lField008; }
            set { if (_lField008 != value) { SendPropertyChanging(); _lField008 = value; SendPropertyChanged("lField008"); } }
        }
        [Column(Storage = "_lField009", DbType = "Int")]
        public int? lField009
        {
            get { return _lField009; }
            set { if (_lField009 != value) { SendPropertyChanging(); _lField009 = value; SendPropertyChanged("lField009"); } }
        }
        [Column(Storage = "_lField010", DbType = "Int")]
        public int? lField010
        {
            get { return _lField010; }
            set { if (_lField010 != value) { SendPropertyChanging(); _lField010 = value; SendPropertyChanged("lField010"); } }
        }
        [Column(Storage = "_lField011", DbType = "Int")]
        public int? lField011
        {
            get { return _lField011; }
            set { if (_lField011 != value) { SendPropertyChanging(); _lField011 = value; SendPropertyChanged("lField011"); } }
        }
        [Column(Storage = "_lField012", DbType = "Int")]
        public int? lField012
        {
            get { return _lField012; }
            set { if (_lField012 != value) { SendPropertyChanging(); _lField012 = value; SendPropertyChanged("lField012"); } }
        }
        [Column(Storage = "_lField013", DbType = "Int")]
        public int? lField013
        {
            get { return _lField013; }
            set { if (_lField013 != value) { SendPropertyChanging(); _lField013 = value; SendPropertyChanged("lField013"); } }
        }
        [Column(Storage = "_lField014", DbType = "Int")]
        public int? lField014
        {
            get { return _lField014; }
            set { if (_lField014 != value) { SendPropertyChanging(); _lField014 = value; SendPropertyChanged("lField014"); } }
        }
        [Column(Storage = "_lField015", DbType = "Int")]
        public int? lField015
        {
            get { return _lField015; }
            set { if (_lField015 != value) { SendPropertyChanging(); _lField015 = value; SendPropertyChanged("lField015"); } }
        }
        [Column(Storage = "_lField016", DbType = "Int")]
        public int? lField016
        {
            get { return _lField016; }
            set { if (_lField016 != value) { SendPropertyChanging(); _lField016 = value; SendPropertyChanged("lField016"); } }
        }
        [Column(Storage = "_lField017", DbType = "Int")]
        public int? lField017
        {
            get { return _lField017; }
            set { if (_lField017 != value) { SendPropertyChanging(); _lField017 = value; SendPropertyChanged("lField017"); } }
        }
        [Column(Storage = "_lField018", DbType = "Int")]
        public int? lField018
        {
            get { return _lField018; }
            set { if (_lField018 != value) { SendPropertyChanging(); _lField018 = value; SendPropertyChanged("lField018"); } }
        }
        [Column(Storage = "_lField019", DbType = "Int")]
        public int? lField019
        {
            get { return _lField019; }
            set { if (_lField019 != value) { SendPropertyChanging(); _lField019 = value; SendPropertyChanged("lField019"); } }
        }
        [Column(Storage = "_lField020", DbType = "Int")]
        public int? lField020
        {
            get { return _lField020; }
            set { if (_lField020 != value) { SendPropertyChanging(); _lField020 = value; SendPropertyChanged("lField020"); } }
        }
        [Column(Storage = "_lField021", DbType = "Int")]
        public int? lField021
        {
            get { return _lField021; }
            set { if (_lField021 != value) { SendPropertyChanging(); _lField021 = value; SendPropertyChanged("lField021"); } }
        }
        [Column(Storage = "_lField022", DbType = "Int")]
        public int? lField022
        {
            get { return _lField022; }
            set { if (_lField022 != value) { SendPropertyChanging(); _lField022 = value; SendPropertyChanged("lField022"); } }
        }
        [Column(Storage = "_lField023", DbType = "Int")]
        public int? lField023
        {
            get { return _lField023; }
            set { if (_lField023 != value) { SendPropertyChanging(); _lField023 = value; SendPropertyChanged("lField023"); } }
        }
        [Column(Storage = "_lField024", DbType = "Int")]
        public int? lField024
        {
            get { return _lField024; }
            set { if (_lField024 != value) { SendPropertyChanging(); _lField024 = value; SendPropertyChanged("lField024"); } }
        }
        [Column(Storage = "_lField025", DbType = "Int")]
        public int? lField025
        {
            get { return _lField025; }
            set { if (_lField025 != value) { SendPropertyChanging(); _lField025 = value; SendPropertyChanged("lField025"); } }
        }
        [Column(Storage = "_lField026", DbType = "Int")]
        public int? lField026
        {
            get { return _lField026; }
            set { if (_lField026 != value) { SendPropertyChanging(); _lField026 = value; SendPropertyChanged("lField026"); } }
        }
        [Column(Storage = "_lField027", DbType = "Int")]
        public int? lField027
        {
            get { return _lField027; }
            set { if (_lField027 != value) { SendPropertyChanging(); _lField027 = value; SendPropertyChanged("lField027"); } }
        }
        [Column(Storage = "_lField028", DbType = "Int")]
        public int? lField028
        {
            get { return _lField028; }
            set { if (_lField028 != value) { SendPropertyChanging(); _lField028 = value; SendPropertyChanged("lField028"); } }
        }
        [Column(Storage = "_lField029", DbType = "Int")]
        public int? lField029
        {
            get { return _lField029; }
            set { if (_lField029 != value) { SendPropertyChanging(); _lField029 = value; SendPropertyChanged("lField029"); } }
        }
        [Column(Storage = "_lField030", DbType = "Int")]
        public int? lField030
        {
            get { return _lField030; }
            set { if (_lField030 != value) { SendPropertyChanging(); _lField030 = value; SendPropertyChanged("lField030"); } }
        }
        [Column(Storage = "_lField031", DbType = "Int")]
        public int? lField031
        {
            get { return _lField031; }
            set { if (_lField031 != value) { SendPropertyChanging(); _lField031 = value; SendPropertyChanged("lField031"); } }
        }
        [Column(Storage = "_lField032", DbType = "Int")]
        public int? lField032
        {
            get { return _lField032; }
            set { if (_lField032 != value) { SendPropertyChanging(); _lField032 = value; SendPropertyChanged("lField032"); } }
        }
        [Column(Storage = "_lField033", DbType = "Int")]
        public int? lField033
        {
            get { return _lField033; }
            set { if (_lField033 != value) { SendPropertyChanging(); _lField033 = value; SendPropertyChanged("lField033"); } }
        }
        [Column(Storage = "_lField034", DbType = "Int")]
        public int? lField034
        {
            get { return _lField034; }
            set { if (_lField034 != value) { SendPropertyChanging(); _lField034 = value; SendPropertyChanged("lField034"); } }
        }
        [Column(Storage = "_lField035", DbType = "Int")]
        public int? lField035
        {
            get { return _lField035; }
            set { if (_lField035 != value) { SendPropertyChanging(); _lField035 = value; SendPropertyChanged("lField035"); } }
        }
        [Column(Storage = "_lField036", DbType = "Int")]
        public int? lField036
        {
            get { return _lField036; }
            set { if (_lField036 != value) { SendPropertyChanging(); _lField036 = value; SendPropertyChanged("lField036"); } }
        }
        [Column(Storage = "_lField037", DbType = "Int")]
        public int? lField037
        {
            get { return _lField037; }
            set { if (_lField037 != value) { SendPropertyChanging(); _lField037 = value; SendPropertyChanged("lField037"); } }
        }
        [Column(Storage = "_lField038", DbType = "Int")]
        public int? lField038
        {
            get { return _lField038; }
            set { if (_lField038 != value) { SendPropertyChanging(); _lField038 = value; SendPropertyChanged("lField038"); } }
        }
        [Column(Storage = "_lField039", DbType = "Int")]
        public int? lField039
        {
            get { return _lField039; }
            set { if (_lField039 != value) { SendPropertyChanging(); _lField039 = value; SendPropertyChanged("lField039"); } }
        }
        [Column(Storage = "_lField040", DbType = "Int")]
        public int? lField040
        {
            get { return _lField040; }
            set { if (_lField040 != value) { SendPropertyChanging(); _lField040 = value; SendPropertyChanged("lField040"); } }
        }
        [Column(Storage = "_lField041", DbType = "Int")]
        public int? lField041
        {
            get { return _lField041; }
            set { if (_lField041 != value) { SendPropertyChanging(); _lField041 = value; SendPropertyChanged("lField041"); } }
        }
        [Column(Storage = "_lField042", DbType = "Int")]
        public int? lField042
        {
            get { return _lField042; }
            set { if (_lField042 != value) { SendPropertyChanging(); _lField042 = value; SendPropertyChanged("lField042"); } }
        }
        [Column(Storage = "_lField043", DbType = "Int")]
        public int? lField043
        {
            get { return _lField043; }
            set { if (_lField043 != value) { SendPropertyChanging(); _lField043 = value; SendPropertyChanged("lField043"); } }
        }
        [Column(Storage = "_lField044", DbType = "Int")]
        public int? lField044
        {
            get { return _lField044; }
            set { if (_lField044 != value) { SendPropertyChanging(); _lField044 = value; SendPropertyChanged("lField044"); } }
        }
        [Column(Storage = "_lField045", DbType = "Int")]
        public int? lField045
        {
            get { return _lField045; }
            set { if (_lField045 != value) { SendPropertyChanging(); _lField045 = value; SendPropertyChanged("lField045"); } }
        }
        [Column(Storage = "_lField046", DbType = "Int")]
        public int? lField046
        {
            get { return _lField046; }
            set { if (_lField046 != value) { SendPropertyChanging(); _lField046 = value; SendPropertyChanged("lField046"); } }
        }
        [Column(Storage = "_lField047", DbType = "Int")]
        public int? lField047
        {
            get { return _lField047; }
            set { if (_lField047 != value) { SendPropertyChanging(); _lField047 = value; SendPropertyChanged("lField047"); } }
        }
        [Column(Storage = "_lField048", DbType = "Int")]
        public int? lField048
        {
            get { return _lField048; }
            set { if (_lField048 != value) { SendPropertyChanging(); _lField048 = value; SendPropertyChanged("lField048"); } }
        }
        [Column(Storage = "_lField049", DbType = "Int")]
        public int? lField049
        {
            get { return _lField049; }
            set { if (_lField049 != value) { SendPropertyChanging(); _lField049 = value; SendPropertyChanged("lField049"); } }
        }
        [Column(Storage = "_lField050", DbType = "Int")]
        public int? lField050
        {
            get { return _lField050; }
            set { if (_lField050 != value) { SendPropertyChanging(); _lField050 = value; SendPropertyChanged("lField050"); } }
        }
        [Column(Storage = "_lField051", DbType = "Int")]
        public int? lField051
        {
            get { return _lField051; }
            set { if (_lField051 != value) { SendPropertyChanging(); _lField051 = value; SendPropertyChanged("lField051"); } }
        }
        [Column(Storage = "_lField052", DbType = "Int")]
        public int? lField052
        {
            get { return _lField052; }
            set { if (_lField052 != value) { SendPropertyChanging(); _lField052 = value; SendPropertyChanged("lField052"); } }
        }
        [Column(Storage = "_lField053", DbType = "Int")]
        public int? lField053
        {
            get { return _lField053; }
            set { if (_lField053 != value) { SendPropertyChanging(); _lField053 = value; SendPropertyChanged("lField053"); } }
        }
        [Column(Storage = "_lField054", DbType = "Int")]
        public int? lField054
        {
            get { return _lField054; }
            set { if (_lField054 != value) { SendPropertyChanging(); _lField054 = value; SendPropertyChanged("lField054"); } }
        }
        [Column(Storage = "_lField055", DbType = "Int")]
        public int? lField055
        {
            get { return _lField055; }
            set { if (_lField055 != value) { SendPropertyChanging(); _lField055 = value; SendPropertyChanged("lField055"); } }
        }
        [Column(Storage = "_lField056", DbType = "Int")]
        public int? lField056
        {
            get { return _lField056; }
            set { if (_lField056 != value) { SendPropertyChanging(); _lField056 = value; SendPropertyChanged("lField056"); } }
        }
        [Column(Storage = "_lField057", DbType = "Int")]
        public int? lField057
        {
            get { return _lField057; }
            set { if (_lField057 != value) { SendPropertyChanging(); _lField057 = value; SendPropertyChanged("lField057"); } }
        }
        [Column(Storage = "_lField058", DbType = "Int")]
        public int? lField058
        {
            get { return _lField058; }
            set { if (_lField058 != value) { SendPropertyChanging(); _lField058 = value; SendPropertyChanged("lField058"); } }
        }
        [Column(Storage = "_lField059", DbType = "Int")]
        public int? lField059
        {
            get { return _lField059; }
            set { if (_lField059 != value) { SendPropertyChanging(); _lField059 = value; SendPropertyChanged("lField059"); } }
        }
        /// <summary>
        /// The last of the sixty nullable fields. The insert and update calls list all sixty in
        /// order after nPointUID, so each argument's position must match the procedure's parameter
        /// order.
        /// </summary>
        [Column(Storage = "_lField060", DbType = "Int")]
        public int? lField060
        {
            get { return _lField060; }
            set { if (_lField060 != value) { SendPropertyChanging(); _lField060 = value; SendPropertyChanged("lField060"); } }
        }
        /// <summary>
        /// This overrides a member of MetTrackModel and adds this table's column mapping. Zero here
        /// hides the row from the predicate GetList unless includeInactive is true.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// The predicate GetList keeps a row only when this is exactly 0, so any nonzero value, not
        /// just 1, marks it as deleted.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        /// <summary>
        /// Passed to both the insert and the update procedure as a plain int. No code in this class
        /// reads it.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        /// <summary>
        /// Passed to both the insert and the update procedure like the other flags. No method here
        /// checks or sets its value.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// This and nAddUserUID are the add stamp that Insert passes. UpdateControlFields with
        /// AddStamp runs just before that call, and Update never passes either value.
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
        /// Never passed to a procedure, so a value set here is not written by Insert or Update. It
        /// changes in the database only through the procedures or columns they manage themselves.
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
        /// <summary>
        /// Used by both Update and Delete. Update stamps it first, while Delete sends whatever
        /// value the object holds, such as one loaded by Retrieve or left by an earlier Update.
        /// </summary>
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
        /// Not nullable, like the other times, so an object that was never loaded or stamped holds
        /// DateTime.MinValue here. That value would fall outside the SQL DateTime range if it were
        /// ever written through this mapping.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// The only nullable time column. Its setter compares with lifted inequality, so going from
        /// null to a time raises notifications, while null to null does not.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// Passed as the last data argument of both the insert and the update procedure. Null is
        /// sent as NULL, so an object with no import link clears the column on Update.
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
