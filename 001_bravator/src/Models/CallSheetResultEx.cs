/*
 * Maps one dbo.CallSheetResultEx row through LINQ to SQL, tied to a parent row by
 * nCallSheetResultUID. The row has thirty Float values, each paired with a unit key and a format
 * key. It also has fifty text slots of up to 255 characters, five integers, five dates, three long
 * texts, and the flag and stamp columns overriding MetTrackModel. Lookups run the RETRIEVE and
 * LIST procedures, while the predicate list queries the mapped table so the filter runs as SQL.
 * Each read has a public form that owns a short-lived context and an internal form that borrows
 * the caller's. Insert and Update stamp the control fields, then pass every column in one fixed
 * positional order; Insert stores the key the procedure returns.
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
    /// The extra values of a work order result (the fields vw_CallSheetResultEx shows).
    /// </summary>
    [DataServiceKey("nCallSheetResultExUID")]
    [Table(Name = "dbo.CallSheetResultEx")]
    public class CallSheetResultEx : MetTrackModel
    {
        /// <summary>
        /// Storage targets for the Column attributes below. LINQ to SQL writes loaded rows into
        /// these fields directly, so the setter notifications fire only for changes made in code.
        /// </summary>
        private decimal _nCallSheetResultExUID;
        /// <summary>
        /// Parent row key, sent first by Insert and second by Update, after the row key.
        /// </summary>
        private decimal _nCallSheetResultUID;
        /// <summary>
        /// Each numbered value comes as three fields: a double for the number, then a unit key and
        /// a format key for that same number. All three are nullable and set separately, so a value
        /// may have no unit, and a unit may sit beside a null value.
        /// </summary>
        private double? _nField001;
        private decimal? _nField001UnitUID;
        private decimal? _nField001FormatUID;
        private double? _nField002;
        private decimal? _nField002UnitUID;
        private decimal? _nField002FormatUID;
        private double? _nField003;
        private decimal? _nField003UnitUID;
        private decimal? _nField003FormatUID;
        private double? _nField004;
        private decimal? _nField004UnitUID;
        private decimal? _nField004FormatUID;
        private double? _nField005;
        private decimal? _nField005UnitUID;
        private decimal? _nField005FormatUID;
        private double? _nField006;
        private decimal? _nField006UnitUID;
        private decimal? _nField006FormatUID;
        private double? _nField007;
        private decimal? _nField007UnitUID;
        private decimal? _nField007FormatUID;
        private double? _nField008;
        private decimal? _nField008UnitUID;
        private decimal? _nField008FormatUID;
        private double? _nField009;
        private decimal? _nField009UnitUID;
        private decimal? _nField009FormatUID;
        private double? _nField010;
        private decimal? _nField010UnitUID;
        private decimal? _nField010FormatUID;
        private double? _nField011;
        private decimal? _nField011UnitUID;
        private decimal? _nField011FormatUID;
        private double? _nField012;
        private decimal? _nField012UnitUID;
        private decimal? _nField012FormatUID;
        private double? _nField013;
        private decimal? _nField013UnitUID;
        private decimal? _nField013FormatUID;
        private double? _nField014;
        private decimal? _nField014UnitUID;
        private decimal? _nField014FormatUID;
        private double? _nField015;
        private decimal? _nField015UnitUID;
        private decimal? _nField015FormatUID;
        private double? _nField016;
        private decimal? _nField016UnitUID;
        private decimal? _nField016FormatUID;
        private double? _nField017;
        private decimal? _nField017UnitUID;
        private decimal? _nField017FormatUID;
        private double? _nField018;
        private decimal? _nField018UnitUID;
        private decimal? _nField018FormatUID;
        private double? _nField019;
        private decimal? _nField019UnitUID;
        private decimal? _nField019FormatUID;
        private double? _nField020;
        private decimal? _nField020UnitUID;
        private decimal? _nField020FormatUID;
        private double? _nField021;
        private decimal? _nField021UnitUID;
        private decimal? _nField021FormatUID;
        private double? _nField022;
        private decimal? _nField022UnitUID;
        private decimal? _nField022FormatUID;
        private double? _nField023;
        private decimal? _nField023UnitUID;
        private decimal? _nField023FormatUID;
        private double? _nField024;
        private decimal? _nField024UnitUID;
        private decimal? _nField024FormatUID;
        private double? _nField025;
        private decimal? _nField025UnitUID;
        private decimal? _nField025FormatUID;
        private double? _nField026;
        private decimal? _nField026UnitUID;
        private decimal? _nField026FormatUID;
        private double? _nField027;
        private decimal? _nField027UnitUID;
        private decimal? _nField027FormatUID;
        private double? _nField028;
        private decimal? _nField028UnitUID;
        private decimal? _nField028FormatUID;
        private double? _nField029;
        private decimal? _nField029UnitUID;
        private decimal? _nField029FormatUID;
        private double? _nField030;
        private decimal? _nField030UnitUID;
        private decimal? _nField030FormatUID;
        /// <summary>
        /// Fifty nullable text slots with a 255-character column, between the numeric triples and
        /// the integer slots in the procedure argument order.
        /// </summary>
        private string _cField001;
        private string _cField002;
        private string _cField003;
        private string _cField004;
        private string _cField005;
        private string _cField006;
        private string _cField007;
        private string _cField008;
        private string _cField009;
        private string _cField010;
        private string _cField011;
        private string _cField012;
        private string _cField013;
        private string _cField014;
        private string _cField015;
        private string _cField016;
        private string _cField017;
        private string _cField018;
        private string _cField019;
        private string _cField020;
        private string _cField021;
        private string _cField022;
        private string _cField023;
        private string _cField024;
        private string _cField025;
        private string _cField026;
        private string _cField027;
        private string _cField028;
        private string _cField029;
        private string _cField030;
        private string _cField031;
        private string _cField032;
        private string _cField033;
        private string _cField034;
        private string _cField035;
        private string _cField036;
        private string _cField037;
        private string _cField038;
        private string _cField039;
        private string _cField040;
        private string _cField041;
        private string _cField042;
        private string _cField043;
        private string _cField044;
        private string _cField045;
        private string _cField046;
        private string _cField047;
        private string _cField048;
        private string _cField049;
        private string _cField050;
        /// <summary>
        /// Five nullable integers, five nullable dates and three unbounded texts follow the text
        /// slots, in that order in both procedure calls.
        /// </summary>
        private int? _lField001;
        private int? _lField002;
        private int? _lField003;
        private int? _lField004;
        private int? _lField005;
        private DateTime? _tField001;
        private DateTime? _tField002;
        private DateTime? _tField003;
        private DateTime? _tField004;
        private DateTime? _tField005;
        private string _mField001;
        private string _mField002;
        private string _mField003;
        /// <summary>
        /// Flag and stamp fields behind the base-class overrides. lActive and lDeleted feed the
        /// active filter of the predicate GetList.
        /// </summary>
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        /// <summary>
        /// None of the time fields from here on is an argument of the Insert, Update or Delete
        /// calls.
        /// </summary>
        private DateTime _tAddTime;
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        /// <summary>
        /// Last data argument of both Insert and Update.
        /// </summary>
        private decimal? _nImportUID;

        /// <summary>
        /// Executes once per application domain, before first use of the type. It registers a
        /// provider so TypeDescriptor-based validation also reads attributes from any metadata
        /// class tied to CallSheetResultEx through MetadataTypeAttribute.
        /// </summary>
        static CallSheetResultEx()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetResultEx)), typeof(CallSheetResultEx));
        }

        /// <summary>
        /// Going through the property moves the key from its default 0 to -1 with change
        /// notifications raised, as any other change would.
        /// </summary>
        public CallSheetResultEx()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nCallSheetResultExUID = -1;
        }

        /// <summary>
        /// The literal here is the same text GetNewUID passes to spl_NextUID. Both are separate
        /// literals, so renaming the table means changing both.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "CallSheetResultEx"; } }

        /// <summary>
        /// This must spell the key property's name exactly. It is a plain string, so the compiler
        /// does not check it against nCallSheetResultExUID.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nCallSheetResultExUID"; } }

        /// <summary>
        /// Reports the current key: -1 before Insert, then the key the procedure returned.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nCallSheetResultExUID; } }

        #region Statics
        /// <summary>
        /// Opens and disposes a context around one number request. Callers already holding a
        /// context use the internal overload instead.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        /// <summary>
        /// The procedure fills uid through the ref parameter, and decimal.Parse turns that text
        /// into the key. A value that is not a number in the current culture's format throws
        /// FormatException.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string uid = "";
            db.spl_NextUID("CallSheetResultEx", "", false, ref uid);
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Returns null if the procedure yields no row for id.
        /// </summary>
        public static CallSheetResultEx Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static CallSheetResultEx Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault takes only the first row the procedure returns and ignores any
            // further ones.
            return db.spl_CallSheetResultEx_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Works after the using block ends, because the rows are already in memory by the time the
        /// context is disposed. Any query composed on the result runs in memory rather than against
        /// the database.
        /// </summary>
        public static IQueryable<CallSheetResultEx> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        /// <summary>
        /// includeInactive becomes 1 when true and 0 when false. The procedure decides which rows
        /// each value yields.
        /// </summary>
        internal static IQueryable<CallSheetResultEx> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_CallSheetResultEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The caller's predicate stays an expression tree so it can be translated into SQL against
        /// the mapped table.
        /// </summary>
        public static IEnumerable<CallSheetResultEx> GetList(Expression<Func<CallSheetResultEx, bool>> predicate, bool includeInactive = false)
        {
            // The list is fully read before the context closes, so enumerating the result later
            // needs no open connection.
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        internal static IEnumerable<CallSheetResultEx> GetList(Expression<Func<CallSheetResultEx, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // Returns every row matching the predicate, deleted or inactive ones included.
            if (includeInactive)
                return db.CallSheetResultEx.Where(predicate).ToList();
            // Adds lDeleted == 0 and lActive != 0 to the caller's filter. For example, a row with
            // lActive 3 and lDeleted 0 is kept, while one with lActive 1 and lDeleted 1 is not.
            return db.CallSheetResultEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        /// <summary>
        /// The key is not sent; the procedure writes it into id, which is read with .Value, so a
        /// null written back throws InvalidOperationException instead of storing a key.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // id starts at 0 only so the ref argument has a value; the procedure's output replaces
            // it.
            decimal? id = 0;
            // The argument order is fixed. Parent key at 1, then for value k the number at 3k-1,
            // its unit at 3k and its format at 3k+1. Next come cField001-050 at 92-141, lField at
            // 142-146, tField at 147-151 and mField at 152-154. Then the flags at 155-158, add
            // facility and user at 159-160, nImportUID at 161 and the ref key at 162.
            db.spl_CallSheetResultEx_INSERT(nCallSheetResultUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Assigned through the property so the -1 placeholder is replaced with notifications
            // raised, and later Update or Delete calls send the new key.
            nCallSheetResultExUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// UpdateControlFields runs with UpdateStamp before the call, so the update stamp is set
        /// when nUpdateFacilityUID and nUpdateUserUID are read. The method returns true whenever
        /// the procedure call completes without throwing.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Every position is one later than in Insert because the row key leads, so value k
            // sits at 3k with its unit at 3k+1 and format at 3k+2. The update facility and user
            // take positions 160-161, nImportUID is 162, and there is no ref output.
            db.spl_CallSheetResultEx_UPDATE(nCallSheetResultExUID, nCallSheetResultUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No stamp is applied first. The procedure receives nUpdateUserUID and nUpdateFacilityUID
        /// as they are on the object, so a caller wanting its own user recorded sets them
        /// beforehand.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // The procedure writes a byte into result, which is returned without being interpreted
            // here.
            db.spl_CallSheetResultEx_DELETE(nCallSheetResultExUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The key is the identity LINQ to SQL tracks for this row; UpdateCheck.Never keeps it out
        /// of concurrency comparisons.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetResultExUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nCallSheetResultExUID
        {
            get { return _nCallSheetResultExUID; }
            // All setters here share one pattern: store only when the new value differs, with
            // SendPropertyChanging before the store and SendPropertyChanged after. The name given
            // to SendPropertyChanged is a literal, so renaming a property means changing that
            // string too.
            set { if (_nCallSheetResultExUID != value) { SendPropertyChanging(); _nCallSheetResultExUID = value; SendPropertyChanged("nCallSheetResultExUID"); } }
        }
        /// <summary>
        /// Decimal(18,0) NOT NULL with no nullable type, so an object that never had its parent set
        /// sends 0.
        /// </summary>
        [Required]
        [ForeignKey("CallSheetResult", "CallSheetResults", "nCallSheetResultUID")]
        [Column(Storage = "_nCallSheetResultUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nCallSheetResultUID
        {
            get { return _nCallSheetResultUID; }
            set { if (_nCallSheetResultUID != value) { SendPropertyChanging(); _nCallSheetResultUID = value; SendPropertyChanged("nCallSheetResultUID"); } }
        }
        /// <summary>
        /// SQL Float and the double property are both 8-byte binary floating point, so a value such
        /// as 0.1 comes back as the same nearest double it went in as, not as an exact decimal 0.1.
        /// </summary>
        [Column(Storage = "_nField001", DbType = "Float")]
        public double? nField001
        {
            get { return _nField001; }
            // NaN is unequal to itself, so assigning NaN while NaN is already held still counts as
            // a change and raises both notifications.
            set { if (_nField001 != value) { SendPropertyChanging(); _nField001 = value; SendPropertyChanged("nField001"); } }
        }
        /// <summary>
        /// The unit key is nullable, so a number can be saved with no unit key.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField001UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField001UnitUID
        {
            get { return _nField001UnitUID; }
            // The unit key is compared as a decimal, so 5 and 5.0 count as equal and swapping one
            // for the other raises nothing.
            set { if (_nField001UnitUID != value) { SendPropertyChanging(); _nField001UnitUID = value; SendPropertyChanged("nField001UnitUID"); } }
        }
        /// <summary>
        /// The format key is set and saved separately from the unit key, so either can be null
        /// while the other is set.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField001FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField001FormatUID
        {
            get { return _nField001FormatUID; }
            set { if (_nField001FormatUID != value) { SendPropertyChanging(); _nField001FormatUID = value; SendPropertyChanged("nField001FormatUID"); } }
        }
        [Column(Storage = "_nField002", DbType = "Float")]
        public double? nField002
        {
            get { return _nField002; }
            // 0.0 and -0.0 compare equal, so switching between them is ignored and the sign change
            // never reaches the notifications.
            set { if (_nField002 != value) { SendPropertyChanging(); _nField002 = value; SendPropertyChanged("nField002"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField002UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField002UnitUID
        {
            get { return _nField002UnitUID; }
            set { if (_nField002UnitUID != value) { SendPropertyChanging(); _nField002UnitUID = value; SendPropertyChanged("nField002UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField002FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField002FormatUID
        {
            get { return _nField002FormatUID; }
            set { if (_nField002FormatUID != value) { SendPropertyChanging(); _nField002FormatUID = value; SendPropertyChanged("nField002FormatUID"); } }
        }
        /// <summary>
        /// In Insert, nField003 is argument 8 and its unit and format are 9 and 10. In Update, the
        /// three sit at 9, 10 and 11.
        /// </summary>
        [Column(Storage = "_nField003", DbType = "Float")]
        public double? nField003
        {
            get { return _nField003; }
            set { if (_nField003 != value) { SendPropertyChanging(); _nField003 = value; SendPropertyChanged("nField003"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField003UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField003UnitUID
        {
            get { return _nField003UnitUID; }
            set { if (_nField003UnitUID != value) { SendPropertyChanging(); _nField003UnitUID = value; SendPropertyChanged("nField003UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField003FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField003FormatUID
        {
            get { return _nField003FormatUID; }
            set { if (_nField003FormatUID != value) { SendPropertyChanging(); _nField003FormatUID = value; SendPropertyChanged("nField003FormatUID"); } }
        }
        /// <summary>
        /// SQL Server float accepts neither NaN nor infinity, so double.PositiveInfinity fits this
        /// property but makes the save fail.
        /// </summary>
        [Column(Storage = "_nField004", DbType = "Float")]
        public double? nField004
        {
            get { return _nField004; }
            set { if (_nField004 != value) { SendPropertyChanging(); _nField004 = value; SendPropertyChanged("nField004"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField004UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField004UnitUID
        {
            get { return _nField004UnitUID; }
            set { if (_nField004UnitUID != value) { SendPropertyChanging(); _nField004UnitUID = value; SendPropertyChanged("nField004UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField004FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField004FormatUID
        {
            get { return _nField004FormatUID; }
            set { if (_nField004FormatUID != value) { SendPropertyChanging(); _nField004FormatUID = value; SendPropertyChanged("nField004FormatUID"); } }
        }
        /// <summary>
        /// A double holds about 15 to 17 significant digits, so 0.1 + 0.2 assigned here is
        /// 0.30000000000000004. Reading it back returns that same double, not 0.3.
        /// </summary>
        [Column(Storage = "_nField005", DbType = "Float")]
        public double? nField005
        {
            get { return _nField005; }
            set { if (_nField005 != value) { SendPropertyChanging(); _nField005 = value; SendPropertyChanged("nField005"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField005UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField005UnitUID
        {
            get { return _nField005UnitUID; }
            set { if (_nField005UnitUID != value) { SendPropertyChanging(); _nField005UnitUID = value; SendPropertyChanged("nField005UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField005FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField005FormatUID
        {
            get { return _nField005FormatUID; }
            set { if (_nField005FormatUID != value) { SendPropertyChanging(); _nField005FormatUID = value; SendPropertyChanged("nField005FormatUID"); } }
        }
        /// <summary>
        /// Null here means the slot holds no number; 0 is a real value and is saved as 0.
        /// </summary>
        [Column(Storage = "_nField006", DbType = "Float")]
        public double? nField006
        {
            get { return _nField006; }
            set { if (_nField006 != value) { SendPropertyChanging(); _nField006 = value; SendPropertyChanged("nField006"); } }
        }
        /// <summary>
        /// The key column has no decimal places, so a key like 12.5 fits the decimal? but not
        /// Decimal(18,0).
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField006UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField006UnitUID
        {
            get { return _nField006UnitUID; }
            set { if (_nField006UnitUID != value) { SendPropertyChanging(); _nField006UnitUID = value; SendPropertyChanged("nField006UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField006FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField006FormatUID
        {
            get { return _nField006FormatUID; }
            set { if (_nField006FormatUID != value) { SendPropertyChanging(); _nField006FormatUID = value; SendPropertyChanged("nField006FormatUID"); } }
        }
        /// <summary>
        /// Clearing the number leaves its unit and format keys as they were; clearing all three
        /// means setting each one.
        /// </summary>
        [Column(Storage = "_nField007", DbType = "Float")]
        public double? nField007
        {
            get { return _nField007; }
            set { if (_nField007 != value) { SendPropertyChanging(); _nField007 = value; SendPropertyChanged("nField007"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField007UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField007UnitUID
        {
            get { return _nField007UnitUID; }
            set { if (_nField007UnitUID != value) { SendPropertyChanging(); _nField007UnitUID = value; SendPropertyChanged("nField007UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField007FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField007FormatUID
        {
            get { return _nField007FormatUID; }
            set { if (_nField007FormatUID != value) { SendPropertyChanging(); _nField007FormatUID = value; SendPropertyChanged("nField007FormatUID"); } }
        }
        /// <summary>
        /// Values are not rounded or scaled on set; the double is kept and sent exactly as
        /// assigned.
        /// </summary>
        [Column(Storage = "_nField008", DbType = "Float")]
        public double? nField008
        {
            get { return _nField008; }
            set { if (_nField008 != value) { SendPropertyChanging(); _nField008 = value; SendPropertyChanged("nField008"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField008UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField008UnitUID
        {
            get { return _nField008UnitUID; }
            set { if (_nField008UnitUID != value) { SendPropertyChanging(); _nField008UnitUID = value; SendPropertyChanged("nField008UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField008FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField008FormatUID
        {
            get { return _nField008FormatUID; }
            set { if (_nField008FormatUID != value) { SendPropertyChanging(); _nField008FormatUID = value; SendPropertyChanged("nField008FormatUID"); } }
        }
        /// <summary>
        /// Setting the unit or format key does not touch the number, and the class never checks the
        /// triple as a whole.
        /// </summary>
        [Column(Storage = "_nField009", DbType = "Float")]
        public double? nField009
        {
            get { return _nField009; }
            set { if (_nField009 != value) { SendPropertyChanging(); _nField009 = value; SendPropertyChanged("nField009"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField009UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField009UnitUID
        {
            get { return _nField009UnitUID; }
            set { if (_nField009UnitUID != value) { SendPropertyChanging(); _nField009UnitUID = value; SendPropertyChanged("nField009UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField009FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField009FormatUID
        {
            get { return _nField009FormatUID; }
            set { if (_nField009FormatUID != value) { SendPropertyChanging(); _nField009FormatUID = value; SendPropertyChanged("nField009FormatUID"); } }
        }
        /// <summary>
        /// nField010 is Insert argument 29 and Update argument 30, with its unit and format
        /// directly after it in both.
        /// </summary>
        [Column(Storage = "_nField010", DbType = "Float")]
        public double? nField010
        {
            get { return _nField010; }
            set { if (_nField010 != value) { SendPropertyChanging(); _nField010 = value; SendPropertyChanged("nField010"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField010UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField010UnitUID
        {
            get { return _nField010UnitUID; }
            set { if (_nField010UnitUID != value) { SendPropertyChanging(); _nField010UnitUID = value; SendPropertyChanged("nField010UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField010FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField010FormatUID
        {
            get { return _nField010FormatUID; }
            set { if (_nField010FormatUID != value) { SendPropertyChanging(); _nField010FormatUID = value; SendPropertyChanged("nField010FormatUID"); } }
        }
        [Column(Storage = "_nField011", DbType = "Float")]
        public double? nField011
        {
            get { return _nField011; }
            // The lifted != on double? compares the underlying doubles. So 1.0 replacing 1 is no
            // change, while 1.0000000000000002 replacing 1.0 is a change.
            set { if (_nField011 != value) { SendPropertyChanging(); _nField011 = value; SendPropertyChanged("nField011"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField011UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField011UnitUID
        {
            get { return _nField011UnitUID; }
            set { if (_nField011UnitUID != value) { SendPropertyChanging(); _nField011UnitUID = value; SendPropertyChanged("nField011UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField011FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField011FormatUID
        {
            get { return _nField011FormatUID; }
            set { if (_nField011FormatUID != value) { SendPropertyChanging(); _nField011FormatUID = value; SendPropertyChanged("nField011FormatUID"); } }
        }
        /// <summary>
        /// Unlike the key and the control fields, no slot carries [Required], so data-annotation
        /// validation lets each of them be null.
        /// </summary>
        [Column(Storage = "_nField012", DbType = "Float")]
        public double? nField012
        {
            get { return _nField012; }
            set { if (_nField012 != value) { SendPropertyChanging(); _nField012 = value; SendPropertyChanged("nField012"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField012UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField012UnitUID
        {
            get { return _nField012UnitUID; }
            set { if (_nField012UnitUID != value) { SendPropertyChanging(); _nField012UnitUID = value; SendPropertyChanged("nField012UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField012FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField012FormatUID
        {
            get { return _nField012FormatUID; }
            set { if (_nField012FormatUID != value) { SendPropertyChanging(); _nField012FormatUID = value; SendPropertyChanged("nField012FormatUID"); } }
        }
        /// <summary>
        /// A null number with a set unit, or a set number with null unit and format, is sent to the
        /// procedures as it stands.
        /// </summary>
        [Column(Storage = "_nField013", DbType = "Float")]
        public double? nField013
        {
            get { return _nField013; }
            set { if (_nField013 != value) { SendPropertyChanging(); _nField013 = value; SendPropertyChanged("nField013"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField013UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField013UnitUID
        {
            get { return _nField013UnitUID; }
            set { if (_nField013UnitUID != value) { SendPropertyChanging(); _nField013UnitUID = value; SendPropertyChanged("nField013UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField013FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField013FormatUID
        {
            get { return _nField013FormatUID; }
            set { if (_nField013FormatUID != value) { SendPropertyChanging(); _nField013FormatUID = value; SendPropertyChanged("nField013FormatUID"); } }
        }
        [Column(Storage = "_nField014", DbType = "Float")]
        public double? nField014
        {
            get { return _nField014; }
            set { if (_nField014 != value) { SendPropertyChanging(); _nField014 = value; SendPropertyChanged("nField014"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField014UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField014UnitUID
        {
            get { return _nField014UnitUID; }
            set { if (_nField014UnitUID != value) { SendPropertyChanging(); _nField014UnitUID = value; SendPropertyChanged("nField014UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField014FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField014FormatUID
        {
            get { return _nField014FormatUID; }
            set { if (_nField014FormatUID != value) { SendPropertyChanging(); _nField014FormatUID = value; SendPropertyChanged("nField014FormatUID"); } }
        }
        /// <summary>
        /// The format key may be null on its own; nothing derives it from the unit key or the
        /// number.
        /// </summary>
        [Column(Storage = "_nField015", DbType = "Float")]
        public double? nField015
        {
            get { return _nField015; }
            set { if (_nField015 != value) { SendPropertyChanging(); _nField015 = value; SendPropertyChanged("nField015"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField015UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField015UnitUID
        {
            get { return _nField015UnitUID; }
            set { if (_nField015UnitUID != value) { SendPropertyChanging(); _nField015UnitUID = value; SendPropertyChanged("nField015UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField015FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField015FormatUID
        {
            get { return _nField015FormatUID; }
            set { if (_nField015FormatUID != value) { SendPropertyChanging(); _nField015FormatUID = value; SendPropertyChanged("nField015FormatUID"); } }
        }
        [Column(Storage = "_nField016", DbType = "Float")]
        public double? nField016
        {
            get { return _nField016; }
            set { if (_nField016 != value) { SendPropertyChanging(); _nField016 = value; SendPropertyChanged("nField016"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField016UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField016UnitUID
        {
            get { return _nField016UnitUID; }
            set { if (_nField016UnitUID != value) { SendPropertyChanging(); _nField016UnitUID = value; SendPropertyChanged("nField016UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField016FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField016FormatUID
        {
            get { return _nField016FormatUID; }
            set { if (_nField016FormatUID != value) { SendPropertyChanging(); _nField016FormatUID = value; SendPropertyChanged("nField016FormatUID"); } }
        }
        /// <summary>
        /// Decimal(18,0) keys can have at most 18 digits, up to 999999999999999999; a larger
        /// decimal fits the property but not the column.
        /// </summary>
        [Column(Storage = "_nField017", DbType = "Float")]
        public double? nField017
        {
            get { return _nField017; }
            set { if (_nField017 != value) { SendPropertyChanging(); _nField017 = value; SendPropertyChanged("nField017"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField017UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField017UnitUID
        {
            get { return _nField017UnitUID; }
            set { if (_nField017UnitUID != value) { SendPropertyChanging(); _nField017UnitUID = value; SendPropertyChanged("nField017UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField017FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField017FormatUID
        {
            get { return _nField017FormatUID; }
            set { if (_nField017FormatUID != value) { SendPropertyChanging(); _nField017FormatUID = value; SendPropertyChanged("nField017FormatUID"); } }
        }
        [Column(Storage = "_nField018", DbType = "Float")]
        public double? nField018
        {
            get { return _nField018; }
            set { if (_nField018 != value) { SendPropertyChanging(); _nField018 = value; SendPropertyChanged("nField018"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField018UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField018UnitUID
        {
            get { return _nField018UnitUID; }
            set { if (_nField018UnitUID != value) { SendPropertyChanging(); _nField018UnitUID = value; SendPropertyChanged("nField018UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField018FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField018FormatUID
        {
            get { return _nField018FormatUID; }
            set { if (_nField018FormatUID != value) { SendPropertyChanging(); _nField018FormatUID = value; SendPropertyChanged("nField018FormatUID"); } }
        }
        /// <summary>
        /// Doubles at the limits of the type, such as double.MaxValue, are within SQL float's
        /// range, unlike NaN and infinity.
        /// </summary>
        [Column(Storage = "_nField019", DbType = "Float")]
        public double? nField019
        {
            get { return _nField019; }
            set { if (_nField019 != value) { SendPropertyChanging(); _nField019 = value; SendPropertyChanged("nField019"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField019UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField019UnitUID
        {
            get { return _nField019UnitUID; }
            set { if (_nField019UnitUID != value) { SendPropertyChanging(); _nField019UnitUID = value; SendPropertyChanged("nField019UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField019FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField019FormatUID
        {
            get { return _nField019FormatUID; }
            set { if (_nField019FormatUID != value) { SendPropertyChanging(); _nField019FormatUID = value; SendPropertyChanged("nField019FormatUID"); } }
        }
        /// <summary>
        /// nField020 is Insert argument 59 and Update argument 60; its unit and format keys follow
        /// it at 60-61 and 61-62.
        /// </summary>
        [Column(Storage = "_nField020", DbType = "Float")]
        public double? nField020
        {
            get { return _nField020; }
            set { if (_nField020 != value) { SendPropertyChanging(); _nField020 = value; SendPropertyChanged("nField020"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField020UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField020UnitUID
        {
            get { return _nField020UnitUID; }
            set { if (_nField020UnitUID != value) { SendPropertyChanging(); _nField020UnitUID = value; SendPropertyChanged("nField020UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField020FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField020FormatUID
        {
            get { return _nField020FormatUID; }
            set { if (_nField020FormatUID != value) { SendPropertyChanging(); _nField020FormatUID = value; SendPropertyChanged("nField020FormatUID"); } }
        }
        /// <summary>
        /// Each number is sent to the procedures together with its unit and format keys, whatever
        /// mix of nulls the three hold.
        /// </summary>
        [Column(Storage = "_nField021", DbType = "Float")]
        public double? nField021
        {
            get { return _nField021; }
            set { if (_nField021 != value) { SendPropertyChanging(); _nField021 = value; SendPropertyChanged("nField021"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField021UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField021UnitUID
        {
            get { return _nField021UnitUID; }
            set { if (_nField021UnitUID != value) { SendPropertyChanging(); _nField021UnitUID = value; SendPropertyChanged("nField021UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField021FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField021FormatUID
        {
            get { return _nField021FormatUID; }
            set { if (_nField021FormatUID != value) { SendPropertyChanging(); _nField021FormatUID = value; SendPropertyChanged("nField021FormatUID"); } }
        }
        [Column(Storage = "_nField022", DbType = "Float")]
        public double? nField022
        {
            get { return _nField022; }
            set { if (_nField022 != value) { SendPropertyChanging(); _nField022 = value; SendPropertyChanged("nField022"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField022UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField022UnitUID
        {
            get { return _nField022UnitUID; }
            set { if (_nField022UnitUID != value) { SendPropertyChanging(); _nField022UnitUID = value; SendPropertyChanged("nField022UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField022FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField022FormatUID
        {
            get { return _nField022FormatUID; }
            set { if (_nField022FormatUID != value) { SendPropertyChanging(); _nField022FormatUID = value; SendPropertyChanged("nField022FormatUID"); } }
        }
        /// <summary>
        /// As with every slot, a value set to what it already holds causes no notification.
        /// </summary>
        [Column(Storage = "_nField023", DbType = "Float")]
        public double? nField023
        {
            get { return _nField023; }
            set { if (_nField023 != value) { SendPropertyChanging(); _nField023 = value; SendPropertyChanged("nField023"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField023UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField023UnitUID
        {
            get { return _nField023UnitUID; }
            set { if (_nField023UnitUID != value) { SendPropertyChanging(); _nField023UnitUID = value; SendPropertyChanged("nField023UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField023FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField023FormatUID
        {
            get { return _nField023FormatUID; }
            set { if (_nField023FormatUID != value) { SendPropertyChanging(); _nField023FormatUID = value; SendPropertyChanged("nField023FormatUID"); } }
        }
        [Column(Storage = "_nField024", DbType = "Float")]
        public double? nField024
        {
            get { return _nField024; }
            set { if (_nField024 != value) { SendPropertyChanging(); _nField024 = value; SendPropertyChanged("nField024"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField024UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField024UnitUID
        {
            get { return _nField024UnitUID; }
            set { if (_nField024UnitUID != value) { SendPropertyChanging(); _nField024UnitUID = value; SendPropertyChanged("nField024UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField024FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField024FormatUID
        {
            get { return _nField024FormatUID; }
            set { if (_nField024FormatUID != value) { SendPropertyChanging(); _nField024FormatUID = value; SendPropertyChanged("nField024FormatUID"); } }
        }
        /// <summary>
        /// nField025 sits at Insert argument 74 and Update argument 75.
        /// </summary>
        [Column(Storage = "_nField025", DbType = "Float")]
        public double? nField025
        {
            get { return _nField025; }
            set { if (_nField025 != value) { SendPropertyChanging(); _nField025 = value; SendPropertyChanged("nField025"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField025UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField025UnitUID
        {
            get { return _nField025UnitUID; }
            set { if (_nField025UnitUID != value) { SendPropertyChanging(); _nField025UnitUID = value; SendPropertyChanged("nField025UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField025FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField025FormatUID
        {
            get { return _nField025FormatUID; }
            set { if (_nField025FormatUID != value) { SendPropertyChanging(); _nField025FormatUID = value; SendPropertyChanged("nField025FormatUID"); } }
        }
        [Column(Storage = "_nField026", DbType = "Float")]
        public double? nField026
        {
            get { return _nField026; }
            set { if (_nField026 != value) { SendPropertyChanging(); _nField026 = value; SendPropertyChanged("nField026"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField026UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField026UnitUID
        {
            get { return _nField026UnitUID; }
            set { if (_nField026UnitUID != value) { SendPropertyChanging(); _nField026UnitUID = value; SendPropertyChanged("nField026UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField026FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField026FormatUID
        {
            get { return _nField026FormatUID; }
            set { if (_nField026FormatUID != value) { SendPropertyChanging(); _nField026FormatUID = value; SendPropertyChanged("nField026FormatUID"); } }
        }
        /// <summary>
        /// Values loaded from the database arrive through the backing field and raise no
        /// notification when read.
        /// </summary>
        [Column(Storage = "_nField027", DbType = "Float")]
        public double? nField027
        {
            get { return _nField027; }
            set { if (_nField027 != value) { SendPropertyChanging(); _nField027 = value; SendPropertyChanged("nField027"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField027UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField027UnitUID
        {
            get { return _nField027UnitUID; }
            set { if (_nField027UnitUID != value) { SendPropertyChanging(); _nField027UnitUID = value; SendPropertyChanged("nField027UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField027FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField027FormatUID
        {
            get { return _nField027FormatUID; }
            set { if (_nField027FormatUID != value) { SendPropertyChanging(); _nField027FormatUID = value; SendPropertyChanged("nField027FormatUID"); } }
        }
        [Column(Storage = "_nField028", DbType = "Float")]
        public double? nField028
        {
            get { return _nField028; }
            set { if (_nField028 != value) { SendPropertyChanging(); _nField028 = value; SendPropertyChanged("nField028"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField028UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField028UnitUID
        {
            get { return _nField028UnitUID; }
            set { if (_nField028UnitUID != value) { SendPropertyChanging(); _nField028UnitUID = value; SendPropertyChanged("nField028UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField028FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField028FormatUID
        {
            get { return _nField028FormatUID; }
            set { if (_nField028FormatUID != value) { SendPropertyChanging(); _nField028FormatUID = value; SendPropertyChanged("nField028FormatUID"); } }
        }
        /// <summary>
        /// The unit and format keys of nField029 come right after it in both procedure calls, at
        /// Insert 86-87.
        /// </summary>
        [Column(Storage = "_nField029", DbType = "Float")]
        public double? nField029
        {
            get { return _nField029; }
            set { if (_nField029 != value) { SendPropertyChanging(); _nField029 = value; SendPropertyChanged("nField029"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField029UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField029UnitUID
        {
            get { return _nField029UnitUID; }
            set { if (_nField029UnitUID != value) { SendPropertyChanging(); _nField029UnitUID = value; SendPropertyChanged("nField029UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField029FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField029FormatUID
        {
            get { return _nField029FormatUID; }
            set { if (_nField029FormatUID != value) { SendPropertyChanging(); _nField029FormatUID = value; SendPropertyChanged("nField029FormatUID"); } }
        }
        /// <summary>
        /// nField030 is the last number: Insert argument 89 and Update argument 90.
        /// </summary>
        [Column(Storage = "_nField030", DbType = "Float")]
        public double? nField030
        {
            get { return _nField030; }
            set { if (_nField030 != value) { SendPropertyChanging(); _nField030 = value; SendPropertyChanged("nField030"); } }
        }
        /// <summary>
        /// The unit key of the last triple is Insert argument 90.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField030UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField030UnitUID
        {
            get { return _nField030UnitUID; }
            set { if (_nField030UnitUID != value) { SendPropertyChanging(); _nField030UnitUID = value; SendPropertyChanged("nField030UnitUID"); } }
        }
        /// <summary>
        /// The format key of the last triple, Insert argument 91, is followed directly by
        /// cField001.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField030FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField030FormatUID
        {
            get { return _nField030FormatUID; }
            set { if (_nField030FormatUID != value) { SendPropertyChanging(); _nField030FormatUID = value; SendPropertyChanged("nField030FormatUID"); } }
        }
        /// <summary>
        /// The setter checks no length. A 300-character string fits the property, but the
        /// NVarChar(255) column does not take it.
        /// </summary>
        [Column(Storage = "_cField001", DbType = "NVarChar(255)")]
        public string cField001
        {
            get { return _cField001; }
            // Strings compare ordinally and case-sensitively, so "Abc" replacing "abc" counts as a
            // change.
            set { if (_cField001 != value) { SendPropertyChanging(); _cField001 = value; SendPropertyChanged("cField001"); } }
        }
        [Column(Storage = "_cField002", DbType = "NVarChar(255)")]
        public string cField002
        {
            get { return _cField002; }
            set { if (_cField002 != value) { SendPropertyChanging(); _cField002 = value; SendPropertyChanged("cField002"); } }
        }
        [Column(Storage = "_cField003", DbType = "NVarChar(255)")]
        public string cField003
        {
            get { return _cField003; }
            set { if (_cField003 != value) { SendPropertyChanging(); _cField003 = value; SendPropertyChanged("cField003"); } }
        }
        [Column(Storage = "_cField004", DbType = "NVarChar(255)")]
        public string cField004
        {
            get { return _cField004; }
            set { if (_cField004 != value) { SendPropertyChanging(); _cField004 = value; SendPropertyChanged("cField004"); } }
        }
        /// <summary>
        /// An empty string and null are different values here, so "" replacing null counts as a
        /// change.
        /// </summary>
        [Column(Storage = "_cField005", DbType = "NVarChar(255)")]
        public string cField005
        {
            get { return _cField005; }
            set { if (_cField005 != value) { SendPropertyChanging(); _cField005 = value; SendPropertyChanged("cField005"); } }
        }
        [Column(Storage = "_cField006", DbType = "NVarChar(255)")]
        public string cField006
        {
            get { return _cField006; }
            set { if (_cField006 != value) { SendPropertyChanging(); _cField006 = value; SendPropertyChanged("cField006"); } }
        }
        [Column(Storage = "_cField007", DbType = "NVarChar(255)")]
        public string cField007
        {
            get { return _cField007; }
            set { if (_cField007 != value) { SendPropertyChanging(); _cField007 = value; SendPropertyChanged("cField007"); } }
        }
        [Column(Storage = "_cField008", DbType = "NVarChar(255)")]
        public string cField008
        {
            get { return _cField008; }
            set { if (_cField008 != value) { SendPropertyChanging(); _cField008 = value; SendPropertyChanged("cField008"); } }
        }
        [Column(Storage = "_cField009", DbType = "NVarChar(255)")]
        public string cField009
        {
            get { return _cField009; }
            set { if (_cField009 != value) { SendPropertyChanging(); _cField009 = value; SendPropertyChanged("cField009"); } }
        }
        [Column(Storage = "_cField010", DbType = "NVarChar(255)")]
        public string cField010
        {
            get { return _cField010; }
            set { if (_cField010 != value) { SendPropertyChanging(); _cField010 = value; SendPropertyChanged("cField010"); } }
        }
        [Column(Storage = "_cField011", DbType = "NVarChar(255)")]
        public string cField011
        {
            get { return _cField011; }
            set { if (_cField011 != value) { SendPropertyChanging(); _cField011 = value; SendPropertyChanged("cField011"); } }
        }
        [Column(Storage = "_cField012", DbType = "NVarChar(255)")]
        public string cField012
        {
            get { return _cField012; }
            set { if (_cField012 != value) { SendPropertyChanging(); _cField012 = value; SendPropertyChanged("cField012"); } }
        }
        [Column(Storage = "_cField013", DbType = "NVarChar(255)")]
        public string cField013
        {
            get { return _cField013; }
            set { if (_cField013 != value) { SendPropertyChanging(); _cField013 = value; SendPropertyChanged("cField013"); } }
        }
        [Column(Storage = "_cField014", DbType = "NVarChar(255)")]
        public string cField014
        {
            get { return _cField014; }
            set { if (_cField014 != value) { SendPropertyChanging(); _cField014 = value; SendPropertyChanged("cField014"); } }
        }
        [Column(Storage = "_cField015", DbType = "NVarChar(255)")]
        public string cField015
        {
            get { return _cField015; }
            set { if (_cField015 != value) { SendPropertyChanging(); _cField015 = value; SendPropertyChanged("cField015"); } }
        }
        [Column(Storage = "_cField016", DbType = "NVarChar(255)")]
        public string cField016
        {
            get { return _cField016; }
            set { if (_cField016 != value) { SendPropertyChanging(); _cField016 = value; SendPropertyChanged("cField016"); } }
        }
        [Column(Storage = "_cField017", DbType = "NVarChar(255)")]
        public string cField017
        {
            get { return _cField017; }
            set { if (_cField017 != value) { SendPropertyChanging(); _cField017 = value; SendPropertyChanged("cField017"); } }
        }
        [Column(Storage = "_cField018", DbType = "NVarChar(255)")]
        public string cField018
        {
            get { return _cField018; }
            set { if (_cField018 != value) { SendPropertyChanging(); _cField018 = value; SendPropertyChanged("cField018"); } }
        }
        [Column(Storage = "_cField019", DbType = "NVarChar(255)")]
        public string cField019
        {
            get { return _cField019; }
            set { if (_cField019 != value) { SendPropertyChanging(); _cField019 = value; SendPropertyChanged("cField019"); } }
        }
        /// <summary>
        /// NVarChar counts UTF-16 code units, so a character outside the basic plane uses two of
        /// the 255.
        /// </summary>
        [Column(Storage = "_cField020", DbType = "NVarChar(255)")]
        public string cField020
        {
            get { return _cField020; }
            set { if (_cField020 != value) { SendPropertyChanging(); _cField020 = value; SendPropertyChanged("cField020"); } }
        }
        [Column(Storage = "_cField021", DbType = "NVarChar(255)")]
        public string cField021
        {
            get { return _cField021; }
            set { if (_cField021 != value) { SendPropertyChanging(); _cField021 = value; SendPropertyChanged("cField021"); } }
        }
        [Column(Storage = "_cField022", DbType = "NVarChar(255)")]
        public string cField022
        {
            get { return _cField022; }
            set { if (_cField022 != value) { SendPropertyChanging(); _cField022 = value; SendPropertyChanged("cField022"); } }
        }
        [Column(Storage = "_cField023", DbType = "NVarChar(255)")]
        public string cField023
        {
            get { return _cField023; }
            set { if (_cField023 != value) { SendPropertyChanging(); _cField023 = value; SendPropertyChanged("cField023"); } }
        }
        [Column(Storage = "_cField024", DbType = "NVarChar(255)")]
        public string cField024
        {
            get { return _cField024; }
            set { if (_cField024 != value) { SendPropertyChanging(); _cField024 = value; SendPropertyChanged("cField024"); } }
        }
        [Column(Storage = "_cField025", DbType = "NVarChar(255)")]
        public string cField025
        {
            get { return _cField025; }
            set { if (_cField025 != value) { SendPropertyChanging(); _cField025 = value; SendPropertyChanged("cField025"); } }
        }
        [Column(Storage = "_cField026", DbType = "NVarChar(255)")]
        public string cField026
        {
            get { return _cField026; }
            set { if (_cField026 != value) { SendPropertyChanging(); _cField026 = value; SendPropertyChanged("cField026"); } }
        }
        [Column(Storage = "_cField027", DbType = "NVarChar(255)")]
        public string cField027
        {
            get { return _cField027; }
            set { if (_cField027 != value) { SendPropertyChanging(); _cField027 = value; SendPropertyChanged("cField027"); } }
        }
        [Column(Storage = "_cField028", DbType = "NVarChar(255)")]
        public string cField028
        {
            get { return _cField028; }
            set { if (_cField028 != value) { SendPropertyChanging(); _cField028 = value; SendPropertyChanged("cField028"); } }
        }
        [Column(Storage = "_cField029", DbType = "NVarChar(255)")]
        public string cField029
        {
            get { return _cField029; }
            set { if (_cField029 != value) { SendPropertyChanging(); _cField029 = value; SendPropertyChanged("cField029"); } }
        }
        /// <summary>
        /// cField030 is Insert argument 121 and Update argument 122; cField k sits at 91+k in
        /// Insert.
        /// </summary>
        [Column(Storage = "_cField030", DbType = "NVarChar(255)")]
        public string cField030
        {
            get { return _cField030; }
            set { if (_cField030 != value) { SendPropertyChanging(); _cField030 = value; SendPropertyChanged("cField030"); } }
        }
        [Column(Storage = "_cField031", DbType = "NVarChar(255)")]
        public string cField031
        {
            get { return _cField031; }
            set { if (_cField031 != value) { SendPropertyChanging(); _cField031 = value; SendPropertyChanged("cField031"); } }
        }
        [Column(Storage = "_cField032", DbType = "NVarChar(255)")]
        public string cField032
        {
            get { return _cField032; }
            set { if (_cField032 != value) { SendPropertyChanging(); _cField032 = value; SendPropertyChanged("cField032"); } }
        }
        [Column(Storage = "_cField033", DbType = "NVarChar(255)")]
        public string cField033
        {
            get { return _cField033; }
            set { if (_cField033 != value) { SendPropertyChanging(); _cField033 = value; SendPropertyChanged("cField033"); } }
        }
        [Column(Storage = "_cField034", DbType = "NVarChar(255)")]
        public string cField034
        {
            get { return _cField034; }
            set { if (_cField034 != value) { SendPropertyChanging(); _cField034 = value; SendPropertyChanged("cField034"); } }
        }
        [Column(Storage = "_cField035", DbType = "NVarChar(255)")]
        public string cField035
        {
            get { return _cField035; }
            set { if (_cField035 != value) { SendPropertyChanging(); _cField035 = value; SendPropertyChanged("cField035"); } }
        }
        [Column(Storage = "_cField036", DbType = "NVarChar(255)")]
        public string cField036
        {
            get { return _cField036; }
            set { if (_cField036 != value) { SendPropertyChanging(); _cField036 = value; SendPropertyChanged("cField036"); } }
        }
        [Column(Storage = "_cField037", DbType = "NVarChar(255)")]
        public string cField037
        {
            get { return _cField037; }
            set { if (_cField037 != value) { SendPropertyChanging(); _cField037 = value; SendPropertyChanged("cField037"); } }
        }
        [Column(Storage = "_cField038", DbType = "NVarChar(255)")]
        public string cField038
        {
            get { return _cField038; }
            set { if (_cField038 != value) { SendPropertyChanging(); _cField038 = value; SendPropertyChanged("cField038"); } }
        }
        [Column(Storage = "_cField039", DbType = "NVarChar(255)")]
        public string cField039
        {
            get { return _cField039; }
            set { if (_cField039 != value) { SendPropertyChanging(); _cField039 = value; SendPropertyChanged("cField039"); } }
        }
        /// <summary>
        /// Like the other text slots, this one is sent with no trimming or length cut.
        /// </summary>
        [Column(Storage = "_cField040", DbType = "NVarChar(255)")]
        public string cField040
        {
            get { return _cField040; }
            set { if (_cField040 != value) { SendPropertyChanging(); _cField040 = value; SendPropertyChanged("cField040"); } }
        }
        [Column(Storage = "_cField041", DbType = "NVarChar(255)")]
        public string cField041
        {
            get { return _cField041; }
            set { if (_cField041 != value) { SendPropertyChanging(); _cField041 = value; SendPropertyChanged("cField041"); } }
        }
        [Column(Storage = "_cField042", DbType = "NVarChar(255)")]
        public string cField042
        {
            get { return _cField042; }
            set { if (_cField042 != value) { SendPropertyChanging(); _cField042 = value; SendPropertyChanged("cField042"); } }
        }
        [Column(Storage = "_cField043", DbType = "NVarChar(255)")]
        public string cField043
        {
            get { return _cField043; }
            set { if (_cField043 != value) { SendPropertyChanging(); _cField043 = value; SendPropertyChanged("cField043"); } }
        }
        [Column(Storage = "_cField044", DbType = "NVarChar(255)")]
        public string cField044
        {
            get { return _cField044; }
            set { if (_cField044 != value) { SendPropertyChanging(); _cField044 = value; SendPropertyChanged("cField044"); } }
        }
        [Column(Storage = "_cField045", DbType = "NVarChar(255)")]
        public string cField045
        {
            get { return _cField045; }
            set { if (_cField045 != value) { SendPropertyChanging(); _cField045 = value; SendPropertyChanged("cField045"); } }
        }
        [Column(Storage = "_cField046", DbType = "NVarChar(255)")]
        public string cField046
        {
            get { return _cField046; }
            set { if (_cField046 != value) { SendPropertyChanging(); _cField046 = value; SendPropertyChanged("cField046"); } }
        }
        [Column(Storage = "_cField047", DbType = "NVarChar(255)")]
        public string cField047
        {
            get { return _cField047; }
            set { if (_cField047 != value) { SendPropertyChanging(); _cField047 = value; SendPropertyChanged("cField047"); } }
        }
        [Column(Storage = "_cField048", DbType = "NVarChar(255)")]
        public string cField048
        {
            get { return _cField048; }
            set { if (_cField048 != value) { SendPropertyChanging(); _cField048 = value; SendPropertyChanged("cField048"); } }
        }
        [Column(Storage = "_cField049", DbType = "NVarChar(255)")]
        public string cField049
        {
            get { return _cField049; }
            set { if (_cField049 != value) { SendPropertyChanging(); _cField049 = value; SendPropertyChanged("cField049"); } }
        }
        /// <summary>
        /// cField050 is the last text slot: Insert argument 141, Update argument 142.
        /// </summary>
        [Column(Storage = "_cField050", DbType = "NVarChar(255)")]
        public string cField050
        {
            get { return _cField050; }
            set { if (_cField050 != value) { SendPropertyChanging(); _cField050 = value; SendPropertyChanged("cField050"); } }
        }
        /// <summary>
        /// The Int column matches int?, so any value up to 2147483647 fits both; null leaves the
        /// column empty. This slot is Insert argument 142.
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
        /// <summary>
        /// lField005 is the last integer slot, at Insert argument 146 and Update argument 147.
        /// </summary>
        [Column(Storage = "_lField005", DbType = "Int")]
        public int? lField005
        {
            get { return _lField005; }
            set { if (_lField005 != value) { SendPropertyChanging(); _lField005 = value; SendPropertyChanged("lField005"); } }
        }
        /// <summary>
        /// SQL DateTime stores time in steps of about 1/300 of a second, so a time set to .001
        /// seconds is kept as .000. After a reload, the value can differ slightly from what was
        /// set.
        /// </summary>
        [Column(Storage = "_tField001", DbType = "DateTime")]
        public DateTime? tField001
        {
            get { return _tField001; }
            // DateTime? comparison ignores Kind, so the same ticks marked Local replacing Utc
            // raise no notification.
            set { if (_tField001 != value) { SendPropertyChanging(); _tField001 = value; SendPropertyChanged("tField001"); } }
        }
        [Column(Storage = "_tField002", DbType = "DateTime")]
        public DateTime? tField002
        {
            get { return _tField002; }
            set { if (_tField002 != value) { SendPropertyChanging(); _tField002 = value; SendPropertyChanged("tField002"); } }
        }
        [Column(Storage = "_tField003", DbType = "DateTime")]
        public DateTime? tField003
        {
            get { return _tField003; }
            set { if (_tField003 != value) { SendPropertyChanging(); _tField003 = value; SendPropertyChanged("tField003"); } }
        }
        [Column(Storage = "_tField004", DbType = "DateTime")]
        public DateTime? tField004
        {
            get { return _tField004; }
            set { if (_tField004 != value) { SendPropertyChanging(); _tField004 = value; SendPropertyChanged("tField004"); } }
        }
        /// <summary>
        /// DateTime.MinValue and other values before SQL DateTime's range fit this property but not
        /// the column.
        /// </summary>
        [Column(Storage = "_tField005", DbType = "DateTime")]
        public DateTime? tField005
        {
            get { return _tField005; }
            set { if (_tField005 != value) { SendPropertyChanging(); _tField005 = value; SendPropertyChanged("tField005"); } }
        }
        /// <summary>
        /// NVarChar(MAX) has no fixed length limit, unlike the 255-character text slots.
        /// </summary>
        [Column(Storage = "_mField001", DbType = "NVarChar(MAX)")]
        public string mField001
        {
            get { return _mField001; }
            set { if (_mField001 != value) { SendPropertyChanging(); _mField001 = value; SendPropertyChanged("mField001"); } }
        }
        [Column(Storage = "_mField002", DbType = "NVarChar(MAX)")]
        public string mField002
        {
            get { return _mField002; }
            set { if (_mField002 != value) { SendPropertyChanging(); _mField002 = value; SendPropertyChanged("mField002"); } }
        }
        /// <summary>
        /// mField003 is the last data slot, at Insert argument 154 and Update argument 155; the
        /// flags follow it.
        /// </summary>
        [Column(Storage = "_mField003", DbType = "NVarChar(MAX)")]
        public string mField003
        {
            get { return _mField003; }
            set { if (_mField003 != value) { SendPropertyChanging(); _mField003 = value; SendPropertyChanged("mField003"); } }
        }
        /// <summary>
        /// Any nonzero lActive passes the active filter of the predicate GetList; only 0 excludes
        /// the row.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// The filter keeps only rows with lDeleted exactly 0, so -1 excludes a row just as 1 does.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        /// <summary>
        /// lApproved is sent by Insert and Update like the other flags, but no read in this class
        /// filters on it.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        /// <summary>
        /// lAdded is the last flag in both procedure calls, at Insert argument 158 and Update
        /// argument 159.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// Insert sends the add facility at argument 159 and the add user at 160; Update does not
        /// send them.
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
        /// The time fields, including this one, are mapped NOT NULL, but none of them is an
        /// argument of any procedure call in this class.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } }
        }
        /// <summary>
        /// Update sends the update facility at argument 160 and the update user at 161. Delete
        /// sends the same pair as they are, without stamping first.
        /// </summary>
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
        /// Required like the other control times, yet read by no method in this class.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// The only nullable control time. It is not passed to any procedure here and is not used
        /// by the filter.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// nImportUID closes both data argument lists: Insert argument 161, just before the ref
        /// key, and Update argument 162.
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
