/*
 * Maps one row of dbo.PointExNumerics onto an object for LINQ to SQL: a point key plus sixty
 * nullable numeric values, each paired with a unit key and a format key. Reads come back either
 * from the retrieve and list stored procedures or from a LINQ query over the mapped table. Writes
 * go out through insert, update and delete procedures, which take every column they need as a
 * positional argument. Each data call has a public overload that opens and disposes its own
 * context, and an internal one that uses the caller's, so several calls can share a context.
 * Property setters raise change notifications only when the new value differs from the stored one.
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
    /// The sixty numeric values of a point, each with its unit and format; nField019 to nField034
    /// are declared in PointExNumeric.cs.
    /// </summary>
    [DataServiceKey("nPointExNumericUID")]
    [Table(Name = "dbo.PointExNumerics")]
    public partial class PointExNumeric : MetTrackModel
    {
        /// <summary>
        /// Starts at 0 like any decimal field. The constructor moves it through the property before
        /// any load, and LINQ to SQL writes it directly when it materialises a row.
        /// </summary>
        private decimal _nPointExNumericUID;
        /// <summary>
        /// A plain decimal, so an object that was never given a point holds 0 here, and Insert
        /// sends that 0 as its first argument.
        /// </summary>
        private decimal _nPointUID;
        /// <summary>
        /// Stored as double? to match the Float column. Null means no value, and Insert and Update
        /// both send it as null.
        /// </summary>
        private double? _nField001;
        /// <summary>
        /// The value, its unit key and its format key are independent nullable fields, so any of
        /// the three can be null while the others are set.
        /// </summary>
        private decimal? _nField001UnitUID;
        /// <summary>
        /// Like the unit key, this is a Decimal(18,0) column, so it holds whole numbers of up to 18
        /// digits.
        /// </summary>
        private decimal? _nField001FormatUID;
        /// <summary>
        /// Every later number repeats this value, unit key and format key layout. Insert and Update
        /// send the sixty triples in numeric order, three arguments each, which makes up 180 of
        /// their arguments.
        /// </summary>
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
        /// <summary>
        /// These triples keep the same value, unit and format layout, and Insert and Update read
        /// them through the nField019 to nField034 properties at the same position as every other
        /// triple.
        /// </summary>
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
        private double? _nField031;
        private decimal? _nField031UnitUID;
        private decimal? _nField031FormatUID;
        private double? _nField032;
        private decimal? _nField032UnitUID;
        private decimal? _nField032FormatUID;
        private double? _nField033;
        private decimal? _nField033UnitUID;
        private decimal? _nField033FormatUID;
        private double? _nField034;
        private decimal? _nField034UnitUID;
        private decimal? _nField034FormatUID;
        /// <summary>
        /// A new object has every value, unit and format field null until it is assigned or loaded,
        /// because nullable fields start as null.
        /// </summary>
        private double? _nField035;
        private decimal? _nField035UnitUID;
        private decimal? _nField035FormatUID;
        private double? _nField036;
        private decimal? _nField036UnitUID;
        private decimal? _nField036FormatUID;
        private double? _nField037;
        private decimal? _nField037UnitUID;
        private decimal? _nField037FormatUID;
        private double? _nField038;
        private decimal? _nField038UnitUID;
        private decimal? _nField038FormatUID;
        private double? _nField039;
        private decimal? _nField039UnitUID;
        private decimal? _nField039FormatUID;
        private double? _nField040;
        private decimal? _nField040UnitUID;
        private decimal? _nField040FormatUID;
        private double? _nField041;
        private decimal? _nField041UnitUID;
        private decimal? _nField041FormatUID;
        private double? _nField042;
        private decimal? _nField042UnitUID;
        private decimal? _nField042FormatUID;
        private double? _nField043;
        private decimal? _nField043UnitUID;
        private decimal? _nField043FormatUID;
        private double? _nField044;
        private decimal? _nField044UnitUID;
        private decimal? _nField044FormatUID;
        private double? _nField045;
        private decimal? _nField045UnitUID;
        private decimal? _nField045FormatUID;
        private double? _nField046;
        private decimal? _nField046UnitUID;
        private decimal? _nField046FormatUID;
        private double? _nField047;
        private decimal? _nField047UnitUID;
        private decimal? _nField047FormatUID;
        private double? _nField048;
        private decimal? _nField048UnitUID;
        private decimal? _nField048FormatUID;
        private double? _nField049;
        private decimal? _nField049UnitUID;
        private decimal? _nField049FormatUID;
        private double? _nField050;
        private decimal? _nField050UnitUID;
        private decimal? _nField050FormatUID;
        private double? _nField051;
        private decimal? _nField051UnitUID;
        private decimal? _nField051FormatUID;
        private double? _nField052;
        private decimal? _nField052UnitUID;
        private decimal? _nField052FormatUID;
        private double? _nField053;
        private decimal? _nField053UnitUID;
        private decimal? _nField053FormatUID;
        private double? _nField054;
        private decimal? _nField054UnitUID;
        private decimal? _nField054FormatUID;
        private double? _nField055;
        private decimal? _nField055UnitUID;
        private decimal? _nField055FormatUID;
        private double? _nField056;
        private decimal? _nField056UnitUID;
        private decimal? _nField056FormatUID;
        private double? _nField057;
        private decimal? _nField057UnitUID;
        private decimal? _nField057FormatUID;
        private double? _nField058;
        private decimal? _nField058UnitUID;
        private decimal? _nField058FormatUID;
        private double? _nField059;
        private decimal? _nField059UnitUID;
        private decimal? _nField059FormatUID;
        /// <summary>
        /// This is the last triple: nField060FormatUID is the final field argument before the flag
        /// group in both the insert and the update call.
        /// </summary>
        private double? _nField060;
        private decimal? _nField060UnitUID;
        private decimal? _nField060FormatUID;
        /// <summary>
        /// The flags are int, not bool. The predicate overload of GetList treats any nonzero
        /// lActive as active, so a value of 2 counts as active just as 1 does.
        /// </summary>
        private int _lActive;
        /// <summary>
        /// For the predicate query, only lDeleted equal to 0 means a live row. A row with lDeleted
        /// of 1 is left out even when lActive is nonzero, unless includeInactive is true.
        /// </summary>
        private int _lDeleted;
        /// <summary>
        /// lApproved and lAdded are sent by Insert and Update, but no filter in this class reads
        /// them.
        /// </summary>
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// The add stamp's facility and user keys go to the insert procedure after the four flags,
        /// facility before user.
        /// </summary>
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        /// <summary>
        /// A non-null DateTime, so an object that was never loaded or stamped holds
        /// DateTime.MinValue here. None of the three write procedures takes it as an argument.
        /// </summary>
        private DateTime _tAddTime;
        /// <summary>
        /// Update sends this pair facility before user, while Delete sends them user before
        /// facility. A change to either call must keep that call's own order.
        /// </summary>
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        /// <summary>
        /// Like tAddTime, this is mapped for reads but is not an argument to any write procedure.
        /// </summary>
        private DateTime _tUpdateTime;
        /// <summary>
        /// Another non-null DateTime that none of the write procedures receives.
        /// </summary>
        private DateTime _tMobileTime;
        /// <summary>
        /// The only nullable time field: null is a valid state here, unlike the three times above,
        /// which always hold some DateTime.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        /// <summary>
        /// Optional import key. It is the last value argument of both Insert and Update, and unlike
        /// the flag and stamp members it overrides nothing.
        /// </summary>
        private decimal? _nImportUID;

        /// <summary>
        /// Runs once, before the type is first used. It registers a description provider so that
        /// code reading attributes through TypeDescriptor also sees the attributes of an associated
        /// metadata class, when the type names one with MetadataTypeAttribute.
        /// </summary>
        static PointExNumeric()
        {
            // The provider is built for PointExNumeric and registered for PointExNumeric. Both
            // arguments must name the same type, or the metadata would be read for the wrong
            // class.
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointExNumeric)), typeof(PointExNumeric));
        }

        /// <summary>
        /// Setting the key through the property rather than the field means the change
        /// notifications fire once during construction, because the field's starting 0 differs from
        /// -1.
        /// </summary>
        public PointExNumeric()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nPointExNumericUID = -1;
        }

        /// <summary>
        /// JsonIgnore keeps this out of Json.NET output and ScriptIgnore keeps it out of
        /// JavaScriptSerializer output, so serialized rows do not carry the table name.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "PointExNumerics"; } }

        /// <summary>
        /// Names the key column as a string. It must match the nPointExNumericUID property and the
        /// DataServiceKey and Column attributes, since nothing ties these together at compile time.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointExNumericUID"; } }

        /// <summary>
        /// Reads the live key. It returns -1 for an object built with the constructor and not yet
        /// inserted, and the procedure's key once Insert has run.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nPointExNumericUID; } }

        #region Statics
        /// <summary>
        /// Opens a context only for this call and disposes it on return. Insert does not call this,
        /// because it takes its key from the insert procedure's output, so a key drawn here is not
        /// the one Insert assigns.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        /// <summary>
        /// Asks the key procedure for the next key of this table, which arrives as text through a
        /// ref argument, and returns it as a decimal.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // C# requires a ref variable to be assigned before the call; the procedure overwrites
            // this value.
            string uid = "";
            // The table name is the only argument tied to this entity; the other two are fixed for
            // every call.
            db.spl_NextUID("PointExNumerics", "", false, ref uid);
            // decimal.Parse uses the current culture. It throws FormatException when the text is
            // not a number, and ArgumentNullException when the procedure leaves it null. A reply
            // of "1045" becomes 1045m.
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Opens its own context, runs the retrieve procedure for one key, and disposes the
        /// context. The row has already been read by then, so the returned object stays usable.
        /// </summary>
        public static PointExNumeric Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        /// <summary>
        /// Returns the first row the retrieve procedure yields for id, or null when it yields none,
        /// so callers must check for null before reading members.
        /// </summary>
        internal static PointExNumeric Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault reads only the first row of the result. If the procedure yields more
            // than one row for the key, the rest are dropped.
            return db.spl_PointExNumerics_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to false. Disposing the context on return works only because
        /// the internal overload has already read every row into memory.
        /// </summary>
        public static IQueryable<PointExNumeric> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        /// <summary>
        /// Sends includeInactive as 1 or 0. Which rows each value selects is decided by the list
        /// procedure, not by a filter in this method, unlike the predicate overload below.
        /// </summary>
        internal static IQueryable<PointExNumeric> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_PointExNumerics_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Filters with a caller's predicate instead of the list procedure. Disposal after return
        /// is fine because the internal overload returns a list that is already filled.
        /// </summary>
        public static IEnumerable<PointExNumeric> GetList(Expression<Func<PointExNumeric, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate into SQL over the mapped columns, so it may only
        /// use members and methods that translate. An untranslatable call throws when ToList runs,
        /// not when the expression is built.
        /// </summary>
        internal static IEnumerable<PointExNumeric> GetList(Expression<Func<PointExNumeric, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true, the predicate alone decides, so deleted rows and inactive
            // rows are both returned.
            if (includeInactive)
                return db.PointExNumerics.Where(predicate).ToList();
            // Both flag tests join the same SQL query as the predicate. A row with lActive 1 and
            // lDeleted 1 is left out, and a row with lActive 3 and lDeleted 0 is kept.
            return db.PointExNumerics.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        /// <summary>
        /// Stamps the add fields, calls the insert procedure with every column value, then stores
        /// and returns the key the procedure hands back. The object's own key, -1 when new, is not
        /// an argument.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Starts at 0 only to satisfy the ref rule. If the procedure leaves it null, id.Value
            // below throws InvalidOperationException and the object keeps its old key.
            decimal? id = 0;
            // Arguments are positional and must match the procedure's parameter order: the point
            // key, the sixty triples from 001 to 060, the four flags, add facility, add user, the
            // import key, and the output key last. The update stamp fields and all times are not
            // sent.
            db.spl_PointExNumerics_INSERT(nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Writing through the property raises change notifications, since the old value, -1
            // for a new object, differs from the new key.
            nPointExNumericUID = id.Value;
            // Returns the key it just stored, so callers can use either the return value or
            // PrimaryKey afterwards.
            return id.Value;
        }

        /// <summary>
        /// Stamps the update fields, then sends the whole row by key to the update procedure. Every
        /// column in the list is sent with the object's current value, including nulls for fields
        /// that were never set.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // The stamp runs before the call so that whatever it changes on this object is read
            // into the arguments below. Moving it after the call would send the previous stamp
            // values.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Same layout as the insert call, with two differences: the key leads the list, and
            // the update facility and update user take the place of the add pair after the flags.
            // Nothing is read back from the procedure.
            db.spl_PointExNumerics_UPDATE(nPointExNumericUID, nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // There is no path that returns false; the method returns true whenever the procedure
            // call returns.
            return true;
        }

        /// <summary>
        /// Deletes by key without stamping first, so the user and facility sent are whatever the
        /// update fields already hold from the last load, stamp or assignment. Returns the
        /// procedure's byte reply.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Starts at 0 for the ref rule. Its meaning is set by the procedure, and the value is
            // handed to the caller unchanged.
            byte? result = 0;
            // Unlike Update, this call passes the user before the facility.
            db.spl_PointExNumerics_DELETE(nPointExNumericUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            // result.Value throws InvalidOperationException if the procedure leaves the output
            // null.
            return result.Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Required always passes on a decimal, since a value type is never null, so a key of 0 or
        /// -1 is valid to the attribute. UpdateCheck.Never keeps the key out of LINQ to SQL's
        /// optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointExNumericUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nPointExNumericUID
        {
            // Storage in the Column attribute points LINQ to SQL at the backing field, so rows
            // read from the database go straight into the fields and no change notification fires
            // while loading.
            get { return _nPointExNumericUID; }
            // SendPropertyChanging runs before the field changes and SendPropertyChanged after it.
            // The name string must equal the property name, or listeners attribute the change to
            // the wrong member.
            set { if (_nPointExNumericUID != value) { SendPropertyChanging(); _nPointExNumericUID = value; SendPropertyChanged("nPointExNumericUID"); } }
        }
        /// <summary>
        /// Required cannot fail on this non-nullable decimal either: an object with no point set
        /// passes validation with nPointUID equal to 0.
        /// </summary>
        [Required]
        [ForeignKey("Point", "Points", "nPointUID")]
        [Column(Storage = "_nPointUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nPointUID
        {
            get { return _nPointUID; }
            // Assigning the same point key twice raises notifications only the first time, because
            // the setter compares before it writes.
            set { if (_nPointUID != value) { SendPropertyChanging(); _nPointUID = value; SendPropertyChanged("nPointUID"); } }
        }
        /// <summary>
        /// DbType Float is SQL Server's 8-byte float, which matches double. Decimal fractions such
        /// as 0.1 are held as the nearest binary double, not exactly.
        /// </summary>
        [Column(Storage = "_nField001", DbType = "Float")]
        public double? nField001
        {
            get { return _nField001; }
            // The lifted != on double? treats null and null as equal, so clearing an already null
            // value raises nothing, while assigning 0 over null counts as a change and raises both
            // notifications.
            set { if (_nField001 != value) { SendPropertyChanging(); _nField001 = value; SendPropertyChanged("nField001"); } }
        }
        /// <summary>
        /// The unit key is independent of the value: setting nField001 to null leaves
        /// nField001UnitUID as it was, and Insert then sends a null value alongside a unit key.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField001UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField001UnitUID
        {
            get { return _nField001UnitUID; }
            // decimal equality ignores scale, so assigning 5.00m over a stored 5m compares equal,
            // raises nothing, and keeps 5m.
            set { if (_nField001UnitUID != value) { SendPropertyChanging(); _nField001UnitUID = value; SendPropertyChanged("nField001UnitUID"); } }
        }
        /// <summary>
        /// Format keys follow the same nullable rules as unit keys: null compared with null is
        /// equal, and any change between null and a key raises both notifications.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField001FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField001FormatUID
        {
            get { return _nField001FormatUID; }
            set { if (_nField001FormatUID != value) { SendPropertyChanging(); _nField001FormatUID = value; SendPropertyChanged("nField001FormatUID"); } }
        }
        /// <summary>
        /// From nField002 on, each triple repeats the first one's mapping and setter pattern. Only
        /// the number in the field name, the Storage string and the notified name change, and all
        /// three must agree.
        /// </summary>
        [Column(Storage = "_nField002", DbType = "Float")]
        public double? nField002
        {
            get { return _nField002; }
            // NaN never equals itself, so assigning double.NaN to a field that already holds NaN
            // raises both notifications on every assignment.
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
        /// Negative zero equals zero for double, so assigning -0.0 over a stored 0.0 compares
        /// equal, raises nothing, and keeps 0.0.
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
        /// If only nField004 is set on a new object, say to 2.5, Insert sends 2.5 in that position
        /// and null for the other 179 field arguments.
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
        /// Nothing here limits the range of a value: any double that is set, infinities included,
        /// is passed to the procedures as it stands.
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
        /// These mappings are what the predicate overload of GetList translates, so a predicate
        /// such as x =&gt; x.nField006 &gt; 10 becomes a comparison on the nField006 column.
        /// </summary>
        [Column(Storage = "_nField006", DbType = "Float")]
        public double? nField006
        {
            get { return _nField006; }
            set { if (_nField006 != value) { SendPropertyChanging(); _nField006 = value; SendPropertyChanged("nField006"); } }
        }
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
        /// A predicate such as x =&gt; x.nField007 == null is translated by LINQ to SQL into a null
        /// test on the column.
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
        /// Rows from the retrieve and list procedures are materialised by matching their result
        /// column names to these mappings, so a column name that differs from the mapped name is
        /// not filled into this member.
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
        /// <summary>
        /// The Column attributes name no column, so LINQ to SQL uses the property name, here
        /// nField011, as the column name.
        /// </summary>
        [Column(Storage = "_nField011", DbType = "Float")]
        public double? nField011
        {
            get { return _nField011; }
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
        /// CanBeNull keeps its default on these value columns. The nullable CLR type lets a
        /// database null land as null instead of failing to convert.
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
        /// Adding a field by copying a block means changing the Storage string, the backing field
        /// and the notified name together. A stale name reports a change to the wrong property.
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
        /// A new triple also needs matching arguments in both the insert call and the update call,
        /// at the positions the procedures expect, because both calls pass every field by position.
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
        /// <summary>
        /// Assigning a value and then its unit raises two separate pairs of notifications; no
        /// setter changes a whole triple at once.
        /// </summary>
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
        /// A key of 0 is a value, not null: assigning 0m over null raises notifications, and Insert
        /// then sends 0 rather than null for that unit.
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
        /// <summary>
        /// This is the last property before the thirty-fifth triple. The order of properties in the
        /// class does not affect the procedures, which receive the triples strictly by number.
        /// </summary>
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
        /// Insert and Update pass nField035 right after the nField034 triple, so its position in
        /// the argument list follows its number, not where the property sits in the class.
        /// </summary>
        [Column(Storage = "_nField035", DbType = "Float")]
        public double? nField035
        {
            get { return _nField035; }
            set { if (_nField035 != value) { SendPropertyChanging(); _nField035 = value; SendPropertyChanged("nField035"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField035UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField035UnitUID
        {
            get { return _nField035UnitUID; }
            set { if (_nField035UnitUID != value) { SendPropertyChanging(); _nField035UnitUID = value; SendPropertyChanged("nField035UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField035FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField035FormatUID
        {
            get { return _nField035FormatUID; }
            set { if (_nField035FormatUID != value) { SendPropertyChanging(); _nField035FormatUID = value; SendPropertyChanged("nField035FormatUID"); } }
        }
        /// <summary>
        /// Measurements here are double, while the unit and format keys are decimal.
        /// </summary>
        [Column(Storage = "_nField036", DbType = "Float")]
        public double? nField036
        {
            get { return _nField036; }
            set { if (_nField036 != value) { SendPropertyChanging(); _nField036 = value; SendPropertyChanged("nField036"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField036UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField036UnitUID
        {
            get { return _nField036UnitUID; }
            set { if (_nField036UnitUID != value) { SendPropertyChanging(); _nField036UnitUID = value; SendPropertyChanged("nField036UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField036FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField036FormatUID
        {
            get { return _nField036FormatUID; }
            set { if (_nField036FormatUID != value) { SendPropertyChanging(); _nField036FormatUID = value; SendPropertyChanged("nField036FormatUID"); } }
        }
        /// <summary>
        /// No implicit conversion exists between double and decimal, so a predicate comparing
        /// nField037 with a decimal literal does not compile without a cast.
        /// </summary>
        [Column(Storage = "_nField037", DbType = "Float")]
        public double? nField037
        {
            get { return _nField037; }
            set { if (_nField037 != value) { SendPropertyChanging(); _nField037 = value; SendPropertyChanged("nField037"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField037UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField037UnitUID
        {
            get { return _nField037UnitUID; }
            set { if (_nField037UnitUID != value) { SendPropertyChanging(); _nField037UnitUID = value; SendPropertyChanged("nField037UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField037FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField037FormatUID
        {
            get { return _nField037FormatUID; }
            set { if (_nField037FormatUID != value) { SendPropertyChanging(); _nField037FormatUID = value; SendPropertyChanged("nField037FormatUID"); } }
        }
        /// <summary>
        /// The ForeignKey arguments name a table and its key column. LINQ to SQL itself reads only
        /// the Column and Table attributes when mapping this member.
        /// </summary>
        [Column(Storage = "_nField038", DbType = "Float")]
        public double? nField038
        {
            get { return _nField038; }
            set { if (_nField038 != value) { SendPropertyChanging(); _nField038 = value; SendPropertyChanged("nField038"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField038UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField038UnitUID
        {
            get { return _nField038UnitUID; }
            set { if (_nField038UnitUID != value) { SendPropertyChanging(); _nField038UnitUID = value; SendPropertyChanged("nField038UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField038FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField038FormatUID
        {
            get { return _nField038FormatUID; }
            set { if (_nField038FormatUID != value) { SendPropertyChanging(); _nField038FormatUID = value; SendPropertyChanged("nField038FormatUID"); } }
        }
        [Column(Storage = "_nField039", DbType = "Float")]
        public double? nField039
        {
            get { return _nField039; }
            set { if (_nField039 != value) { SendPropertyChanging(); _nField039 = value; SendPropertyChanged("nField039"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField039UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField039UnitUID
        {
            get { return _nField039UnitUID; }
            set { if (_nField039UnitUID != value) { SendPropertyChanging(); _nField039UnitUID = value; SendPropertyChanged("nField039UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField039FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField039FormatUID
        {
            get { return _nField039FormatUID; }
            set { if (_nField039FormatUID != value) { SendPropertyChanging(); _nField039FormatUID = value; SendPropertyChanged("nField039FormatUID"); } }
        }
        [Column(Storage = "_nField040", DbType = "Float")]
        public double? nField040
        {
            get { return _nField040; }
            set { if (_nField040 != value) { SendPropertyChanging(); _nField040 = value; SendPropertyChanged("nField040"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField040UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField040UnitUID
        {
            get { return _nField040UnitUID; }
            set { if (_nField040UnitUID != value) { SendPropertyChanging(); _nField040UnitUID = value; SendPropertyChanged("nField040UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField040FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField040FormatUID
        {
            get { return _nField040FormatUID; }
            set { if (_nField040FormatUID != value) { SendPropertyChanging(); _nField040FormatUID = value; SendPropertyChanged("nField040FormatUID"); } }
        }
        /// <summary>
        /// double? equality compares exact values, so assigning 0.1 + 0.2 over a stored 0.3 counts
        /// as a change and raises both notifications.
        /// </summary>
        [Column(Storage = "_nField041", DbType = "Float")]
        public double? nField041
        {
            get { return _nField041; }
            set { if (_nField041 != value) { SendPropertyChanging(); _nField041 = value; SendPropertyChanged("nField041"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField041UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField041UnitUID
        {
            get { return _nField041UnitUID; }
            set { if (_nField041UnitUID != value) { SendPropertyChanging(); _nField041UnitUID = value; SendPropertyChanged("nField041UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField041FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField041FormatUID
        {
            get { return _nField041FormatUID; }
            set { if (_nField041FormatUID != value) { SendPropertyChanging(); _nField041FormatUID = value; SendPropertyChanged("nField041FormatUID"); } }
        }
        [Column(Storage = "_nField042", DbType = "Float")]
        public double? nField042
        {
            get { return _nField042; }
            set { if (_nField042 != value) { SendPropertyChanging(); _nField042 = value; SendPropertyChanged("nField042"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField042UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField042UnitUID
        {
            get { return _nField042UnitUID; }
            set { if (_nField042UnitUID != value) { SendPropertyChanging(); _nField042UnitUID = value; SendPropertyChanged("nField042UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField042FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField042FormatUID
        {
            get { return _nField042FormatUID; }
            set { if (_nField042FormatUID != value) { SendPropertyChanging(); _nField042FormatUID = value; SendPropertyChanged("nField042FormatUID"); } }
        }
        /// <summary>
        /// A null unit key and a unit key of 0 are different states: the setter treats moving
        /// between them as a change, and the procedures receive null or 0 accordingly.
        /// </summary>
        [Column(Storage = "_nField043", DbType = "Float")]
        public double? nField043
        {
            get { return _nField043; }
            set { if (_nField043 != value) { SendPropertyChanging(); _nField043 = value; SendPropertyChanged("nField043"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField043UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField043UnitUID
        {
            get { return _nField043UnitUID; }
            set { if (_nField043UnitUID != value) { SendPropertyChanging(); _nField043UnitUID = value; SendPropertyChanged("nField043UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField043FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField043FormatUID
        {
            get { return _nField043FormatUID; }
            set { if (_nField043FormatUID != value) { SendPropertyChanging(); _nField043FormatUID = value; SendPropertyChanged("nField043FormatUID"); } }
        }
        [Column(Storage = "_nField044", DbType = "Float")]
        public double? nField044
        {
            get { return _nField044; }
            set { if (_nField044 != value) { SendPropertyChanging(); _nField044 = value; SendPropertyChanged("nField044"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField044UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField044UnitUID
        {
            get { return _nField044UnitUID; }
            set { if (_nField044UnitUID != value) { SendPropertyChanging(); _nField044UnitUID = value; SendPropertyChanged("nField044UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField044FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField044FormatUID
        {
            get { return _nField044FormatUID; }
            set { if (_nField044FormatUID != value) { SendPropertyChanging(); _nField044FormatUID = value; SendPropertyChanged("nField044FormatUID"); } }
        }
        [Column(Storage = "_nField045", DbType = "Float")]
        public double? nField045
        {
            get { return _nField045; }
            set { if (_nField045 != value) { SendPropertyChanging(); _nField045 = value; SendPropertyChanged("nField045"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField045UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField045UnitUID
        {
            get { return _nField045UnitUID; }
            set { if (_nField045UnitUID != value) { SendPropertyChanging(); _nField045UnitUID = value; SendPropertyChanged("nField045UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField045FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField045FormatUID
        {
            get { return _nField045FormatUID; }
            set { if (_nField045FormatUID != value) { SendPropertyChanging(); _nField045FormatUID = value; SendPropertyChanged("nField045FormatUID"); } }
        }
        [Column(Storage = "_nField046", DbType = "Float")]
        public double? nField046
        {
            get { return _nField046; }
            set { if (_nField046 != value) { SendPropertyChanging(); _nField046 = value; SendPropertyChanged("nField046"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField046UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField046UnitUID
        {
            get { return _nField046UnitUID; }
            set { if (_nField046UnitUID != value) { SendPropertyChanging(); _nField046UnitUID = value; SendPropertyChanged("nField046UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField046FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField046FormatUID
        {
            get { return _nField046FormatUID; }
            set { if (_nField046FormatUID != value) { SendPropertyChanging(); _nField046FormatUID = value; SendPropertyChanged("nField046FormatUID"); } }
        }
        [Column(Storage = "_nField047", DbType = "Float")]
        public double? nField047
        {
            get { return _nField047; }
            set { if (_nField047 != value) { SendPropertyChanging(); _nField047 = value; SendPropertyChanged("nField047"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField047UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField047UnitUID
        {
            get { return _nField047UnitUID; }
            set { if (_nField047UnitUID != value) { SendPropertyChanging(); _nField047UnitUID = value; SendPropertyChanged("nField047UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField047FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField047FormatUID
        {
            get { return _nField047FormatUID; }
            set { if (_nField047FormatUID != value) { SendPropertyChanging(); _nField047FormatUID = value; SendPropertyChanged("nField047FormatUID"); } }
        }
        [Column(Storage = "_nField048", DbType = "Float")]
        public double? nField048
        {
            get { return _nField048; }
            set { if (_nField048 != value) { SendPropertyChanging(); _nField048 = value; SendPropertyChanged("nField048"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField048UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField048UnitUID
        {
            get { return _nField048UnitUID; }
            set { if (_nField048UnitUID != value) { SendPropertyChanging(); _nField048UnitUID = value; SendPropertyChanged("nField048UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField048FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField048FormatUID
        {
            get { return _nField048FormatUID; }
            set { if (_nField048FormatUID != value) { SendPropertyChanging(); _nField048FormatUID = value; SendPropertyChanged("nField048FormatUID"); } }
        }
        /// <summary>
        /// Values are never checked against their unit key: any double is stored with any key, as
        /// given.
        /// </summary>
        [Column(Storage = "_nField049", DbType = "Float")]
        public double? nField049
        {
            get { return _nField049; }
            set { if (_nField049 != value) { SendPropertyChanging(); _nField049 = value; SendPropertyChanged("nField049"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField049UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField049UnitUID
        {
            get { return _nField049UnitUID; }
            set { if (_nField049UnitUID != value) { SendPropertyChanging(); _nField049UnitUID = value; SendPropertyChanged("nField049UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField049FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField049FormatUID
        {
            get { return _nField049FormatUID; }
            set { if (_nField049FormatUID != value) { SendPropertyChanging(); _nField049FormatUID = value; SendPropertyChanged("nField049FormatUID"); } }
        }
        [Column(Storage = "_nField050", DbType = "Float")]
        public double? nField050
        {
            get { return _nField050; }
            set { if (_nField050 != value) { SendPropertyChanging(); _nField050 = value; SendPropertyChanged("nField050"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField050UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField050UnitUID
        {
            get { return _nField050UnitUID; }
            set { if (_nField050UnitUID != value) { SendPropertyChanging(); _nField050UnitUID = value; SendPropertyChanged("nField050UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField050FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField050FormatUID
        {
            get { return _nField050FormatUID; }
            set { if (_nField050FormatUID != value) { SendPropertyChanging(); _nField050FormatUID = value; SendPropertyChanged("nField050FormatUID"); } }
        }
        [Column(Storage = "_nField051", DbType = "Float")]
        public double? nField051
        {
            get { return _nField051; }
            set { if (_nField051 != value) { SendPropertyChanging(); _nField051 = value; SendPropertyChanged("nField051"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField051UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField051UnitUID
        {
            get { return _nField051UnitUID; }
            set { if (_nField051UnitUID != value) { SendPropertyChanging(); _nField051UnitUID = value; SendPropertyChanged("nField051UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField051FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField051FormatUID
        {
            get { return _nField051FormatUID; }
            set { if (_nField051FormatUID != value) { SendPropertyChanging(); _nField051FormatUID = value; SendPropertyChanged("nField051FormatUID"); } }
        }
        [Column(Storage = "_nField052", DbType = "Float")]
        public double? nField052
        {
            get { return _nField052; }
            set { if (_nField052 != value) { SendPropertyChanging(); _nField052 = value; SendPropertyChanged("nField052"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField052UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField052UnitUID
        {
            get { return _nField052UnitUID; }
            set { if (_nField052UnitUID != value) { SendPropertyChanging(); _nField052UnitUID = value; SendPropertyChanged("nField052UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField052FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField052FormatUID
        {
            get { return _nField052FormatUID; }
            set { if (_nField052FormatUID != value) { SendPropertyChanging(); _nField052FormatUID = value; SendPropertyChanged("nField052FormatUID"); } }
        }
        /// <summary>
        /// As with every triple, Update rewrites this value with the object's current one even if
        /// it was not changed since the row was loaded.
        /// </summary>
        [Column(Storage = "_nField053", DbType = "Float")]
        public double? nField053
        {
            get { return _nField053; }
            set { if (_nField053 != value) { SendPropertyChanging(); _nField053 = value; SendPropertyChanged("nField053"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField053UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField053UnitUID
        {
            get { return _nField053UnitUID; }
            set { if (_nField053UnitUID != value) { SendPropertyChanging(); _nField053UnitUID = value; SendPropertyChanged("nField053UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField053FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField053FormatUID
        {
            get { return _nField053FormatUID; }
            set { if (_nField053FormatUID != value) { SendPropertyChanging(); _nField053FormatUID = value; SendPropertyChanged("nField053FormatUID"); } }
        }
        [Column(Storage = "_nField054", DbType = "Float")]
        public double? nField054
        {
            get { return _nField054; }
            set { if (_nField054 != value) { SendPropertyChanging(); _nField054 = value; SendPropertyChanged("nField054"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField054UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField054UnitUID
        {
            get { return _nField054UnitUID; }
            set { if (_nField054UnitUID != value) { SendPropertyChanging(); _nField054UnitUID = value; SendPropertyChanged("nField054UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField054FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField054FormatUID
        {
            get { return _nField054FormatUID; }
            set { if (_nField054FormatUID != value) { SendPropertyChanging(); _nField054FormatUID = value; SendPropertyChanged("nField054FormatUID"); } }
        }
        [Column(Storage = "_nField055", DbType = "Float")]
        public double? nField055
        {
            get { return _nField055; }
            set { if (_nField055 != value) { SendPropertyChanging(); _nField055 = value; SendPropertyChanged("nField055"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField055UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField055UnitUID
        {
            get { return _nField055UnitUID; }
            set { if (_nField055UnitUID != value) { SendPropertyChanging(); _nField055UnitUID = value; SendPropertyChanged("nField055UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField055FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField055FormatUID
        {
            get { return _nField055FormatUID; }
            set { if (_nField055FormatUID != value) { SendPropertyChanging(); _nField055FormatUID = value; SendPropertyChanged("nField055FormatUID"); } }
        }
        [Column(Storage = "_nField056", DbType = "Float")]
        public double? nField056
        {
            get { return _nField056; }
            set { if (_nField056 != value) { SendPropertyChanging(); _nField056 = value; SendPropertyChanged("nField056"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField056UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField056UnitUID
        {
            get { return _nField056UnitUID; }
            set { if (_nField056UnitUID != value) { SendPropertyChanging(); _nField056UnitUID = value; SendPropertyChanged("nField056UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField056FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField056FormatUID
        {
            get { return _nField056FormatUID; }
            set { if (_nField056FormatUID != value) { SendPropertyChanging(); _nField056FormatUID = value; SendPropertyChanged("nField056FormatUID"); } }
        }
        /// <summary>
        /// The value and unit getters return the field as it stands, with no conversion or default,
        /// so a field never set reads as null.
        /// </summary>
        [Column(Storage = "_nField057", DbType = "Float")]
        public double? nField057
        {
            get { return _nField057; }
            set { if (_nField057 != value) { SendPropertyChanging(); _nField057 = value; SendPropertyChanged("nField057"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField057UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField057UnitUID
        {
            get { return _nField057UnitUID; }
            set { if (_nField057UnitUID != value) { SendPropertyChanging(); _nField057UnitUID = value; SendPropertyChanged("nField057UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField057FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField057FormatUID
        {
            get { return _nField057FormatUID; }
            set { if (_nField057FormatUID != value) { SendPropertyChanging(); _nField057FormatUID = value; SendPropertyChanged("nField057FormatUID"); } }
        }
        [Column(Storage = "_nField058", DbType = "Float")]
        public double? nField058
        {
            get { return _nField058; }
            set { if (_nField058 != value) { SendPropertyChanging(); _nField058 = value; SendPropertyChanged("nField058"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField058UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField058UnitUID
        {
            get { return _nField058UnitUID; }
            set { if (_nField058UnitUID != value) { SendPropertyChanging(); _nField058UnitUID = value; SendPropertyChanged("nField058UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField058FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField058FormatUID
        {
            get { return _nField058FormatUID; }
            set { if (_nField058FormatUID != value) { SendPropertyChanging(); _nField058FormatUID = value; SendPropertyChanged("nField058FormatUID"); } }
        }
        [Column(Storage = "_nField059", DbType = "Float")]
        public double? nField059
        {
            get { return _nField059; }
            set { if (_nField059 != value) { SendPropertyChanging(); _nField059 = value; SendPropertyChanged("nField059"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField059UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField059UnitUID
        {
            get { return _nField059UnitUID; }
            set { if (_nField059UnitUID != value) { SendPropertyChanging(); _nField059UnitUID = value; SendPropertyChanged("nField059UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField059FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField059FormatUID
        {
            get { return _nField059FormatUID; }
            set { if (_nField059FormatUID != value) { SendPropertyChanging(); _nField059FormatUID = value; SendPropertyChanged("nField059FormatUID"); } }
        }
        /// <summary>
        /// The sixtieth triple closes the set. A sixty-first would need new backing fields, new
        /// properties, and new arguments in both Insert and Update at the matching procedure
        /// positions.
        /// </summary>
        [Column(Storage = "_nField060", DbType = "Float")]
        public double? nField060
        {
            get { return _nField060; }
            set { if (_nField060 != value) { SendPropertyChanging(); _nField060 = value; SendPropertyChanged("nField060"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nField060UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nField060UnitUID
        {
            get { return _nField060UnitUID; }
            set { if (_nField060UnitUID != value) { SendPropertyChanging(); _nField060UnitUID = value; SendPropertyChanged("nField060UnitUID"); } }
        }
        /// <summary>
        /// This is the final field argument in both procedure calls. The flags that follow must
        /// stay directly after it.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nField060FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nField060FormatUID
        {
            get { return _nField060FormatUID; }
            set { if (_nField060FormatUID != value) { SendPropertyChanging(); _nField060FormatUID = value; SendPropertyChanged("nField060FormatUID"); } }
        }
        /// <summary>
        /// Overrides a MetTrackModel member, so code typed against the base class reaches this flag
        /// through the override. Required cannot fail on an int.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// This is the flag the predicate list tests for 0. Any other value hides the row from that
        /// list unless includeInactive is true.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        /// <summary>
        /// Sent by Insert and Update right after lDeleted; no query in this class filters on it.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        /// <summary>
        /// The last of the four flags, which both procedures receive in the order lActive,
        /// lDeleted, lApproved, lAdded.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// Goes to the insert procedure just before nAddUserUID. Neither Update nor Delete sends
        /// the add stamp.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set { if (_nAddFacilityUID != value) { SendPropertyChanging(); _nAddFacilityUID = value; SendPropertyChanged("nAddFacilityUID"); } }
        }
        /// <summary>
        /// The insert call reads this after the add stamp has been applied, so it sends whatever
        /// that stamp left here.
        /// </summary>
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set { if (_nAddUserUID != value) { SendPropertyChanging(); _nAddUserUID = value; SendPropertyChanged("nAddUserUID"); } }
        }
        /// <summary>
        /// Loaded from the row on reads. The insert procedure is not given this value, so a time
        /// set here before Insert is not part of what the insert call sends.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } }
        }
        /// <summary>
        /// Update sends this before nUpdateUserUID. Delete sends it after the user and without
        /// restamping, so a delete reports whatever value is here at that moment.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set { if (_nUpdateFacilityUID != value) { SendPropertyChanging(); _nUpdateFacilityUID = value; SendPropertyChanged("nUpdateFacilityUID"); } }
        }
        /// <summary>
        /// Delete's first stamp argument. It is stamped by Update but not by Delete, so calling
        /// Delete on a freshly retrieved row sends the user stored with that row.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set { if (_nUpdateUserUID != value) { SendPropertyChanging(); _nUpdateUserUID = value; SendPropertyChanged("nUpdateUserUID"); } }
        }
        /// <summary>
        /// Not an argument to the update procedure, so changing it here does not change what Update
        /// sends.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set { if (_tUpdateTime != value) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } }
        }
        /// <summary>
        /// A non-null DateTime like the add and update times, and also absent from every write
        /// call.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// Nullable, so a row with no system update time loads as null. Like the other times, it is
        /// absent from the write calls.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// Declared without override, unlike the stamp members, so it is reached only through
        /// PointExNumeric itself. Insert and Update both send it as their last value argument.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            // null compared with null is equal, so clearing an import key that is already unset
            // raises no notification.
            set { if (_nImportUID != value) { SendPropertyChanging(); _nImportUID = value; SendPropertyChanged("nImportUID"); } }
        }
        #endregion
    }
}
