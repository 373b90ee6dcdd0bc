/*
 * Maps one uncertainty record of a point onto the dbo.PointUncertainties table through LINQ to SQL
 * column attributes, and moves it to and from the database through stored procedures on a
 * generated data context. The static members only read: Retrieve fetches one row by key, GetList
 * returns rows either from a list procedure or from a filtered table query, and GetNewUID asks a
 * procedure for a fresh key. Insert, Update and Delete override the base model and expect an open
 * context from the caller; Insert and Update first stamp the control fields through
 * UpdateControlFields, then pass the columns positionally in procedure order. Every property
 * setter raises change notifications only when the new value differs from the stored one.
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
    /// The uncertainty of a point: limits, guard bands, the uncertainty budget and its parameters,
    /// each numeric value with its unit and format.
    /// </summary>
    [DataServiceKey("nPointUncertaintyUID")]
    [Table(Name = "dbo.PointUncertainties")]
    public class PointUncertainty : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. Each Column attribute below names one of these as
        /// its Storage, so LINQ to SQL writes loaded rows straight into the fields without running
        /// the setters or raising change notifications. Before a load or an assignment, nullable
        /// fields are null, decimal and int fields are 0, and DateTime fields are
        /// DateTime.MinValue.
        /// </summary>
        private decimal _nPointUncertaintyUID;
        /// <summary>
        /// Key of the owning point. It is not nullable, so a new object holds 0 here until a caller
        /// sets it, and Insert sends whatever value it holds.
        /// </summary>
        private decimal _nPointUID;
        /// <summary>
        /// Unit and format keys come in pairs, one pair for each numeric value further down: the
        /// two guard bands, the four uncertainty values, the two limits, the ten parameters, the
        /// two modifiers, and S1 and S2. A null key means that no unit or format is stored for that
        /// value.
        /// </summary>
        private decimal? _nGuardBandLowerUnitUID;
        private decimal? _nGuardBandLowerFormatUID;
        private decimal? _nGuardBandUpperUnitUID;
        private decimal? _nGuardBandUpperFormatUID;
        private decimal? _nUncertaintyUnitUID;
        private decimal? _nUncertaintyFormatUID;
        private decimal? _nUncertaintyExpandedUnitUID;
        private decimal? _nUncertaintyExpandedFormatUID;
        private decimal? _nUncertaintyDominantUnitUID;
        private decimal? _nUncertaintyDominantFormatUID;
        private decimal? _nUncertaintyStandardUnitUID;
        private decimal? _nUncertaintyStandardFormatUID;
        private decimal? _nLowerLimitUnitUID;
        private decimal? _nLowerLimitFormatUID;
        private decimal? _nUpperLimitUnitUID;
        private decimal? _nUpperLimitFormatUID;
        private decimal? _nUncertaintyParameter1UnitUID;
        private decimal? _nUncertaintyParameter1FormatUID;
        private decimal? _nUncertaintyParameter2UnitUID;
        private decimal? _nUncertaintyParameter2FormatUID;
        private decimal? _nUncertaintyParameter3UnitUID;
        private decimal? _nUncertaintyParameter3FormatUID;
        private decimal? _nUncertaintyParameter4UnitUID;
        private decimal? _nUncertaintyParameter4FormatUID;
        private decimal? _nUncertaintyParameter5UnitUID;
        private decimal? _nUncertaintyParameter5FormatUID;
        private decimal? _nUncertaintyParameter6UnitUID;
        private decimal? _nUncertaintyParameter6FormatUID;
        private decimal? _nUncertaintyParameter7UnitUID;
        private decimal? _nUncertaintyParameter7FormatUID;
        private decimal? _nUncertaintyParameter8UnitUID;
        private decimal? _nUncertaintyParameter8FormatUID;
        private decimal? _nUncertaintyParameter9UnitUID;
        private decimal? _nUncertaintyParameter9FormatUID;
        private decimal? _nUncertaintyParameter10UnitUID;
        private decimal? _nUncertaintyParameter10FormatUID;
        private decimal? _nModifier1UnitUID;
        private decimal? _nModifier1FormatUID;
        private decimal? _nModifier2UnitUID;
        private decimal? _nModifier2FormatUID;
        private decimal? _nS1UnitUID;
        private decimal? _nS1FormatUID;
        private decimal? _nS2UnitUID;
        private decimal? _nS2FormatUID;
        /// <summary>
        /// Method names and measured values. The numbers are double? to match the Float columns, so
        /// an empty column reads back as null rather than as zero.
        /// </summary>
        private string _cGuardBandMethod;
        private double? _nGuardBandLower;
        private double? _nGuardBandUpper;
        private string _cUncertaintyMethod;
        private double? _nUncertainty;
        private double? _nUncertaintyExpanded;
        private double? _nUncertaintyDominant;
        private double? _nUncertaintyStandard;
        private double? _nLowerLimit;
        private double? _nUpperLimit;
        private double? _nCoverageFactor;
        private double? _nSystemCoverageFactor;
        private double? _nConfidenceLevel;
        /// <summary>
        /// Stored as text, separate from the int flag lStudentsT further down. This class never
        /// derives either one from the other.
        /// </summary>
        private string _cStudentsT;
        /// <summary>
        /// Ten numbered parameter slots. Slot N pairs with cSensitivityN, cDegreesOfFreedomN and
        /// the unit and format keys of the same number. No collection wraps them, so code that
        /// loops over the parameters has to name each property in turn.
        /// </summary>
        private double? _nUncertaintyParameter1;
        private double? _nUncertaintyParameter2;
        private double? _nUncertaintyParameter3;
        private double? _nUncertaintyParameter4;
        private double? _nUncertaintyParameter5;
        private double? _nUncertaintyParameter6;
        private double? _nUncertaintyParameter7;
        private double? _nUncertaintyParameter8;
        private double? _nUncertaintyParameter9;
        private double? _nUncertaintyParameter10;
        private string _cSensitivity1;
        private string _cSensitivity2;
        private string _cSensitivity3;
        private string _cSensitivity4;
        private string _cSensitivity5;
        private string _cSensitivity6;
        private string _cSensitivity7;
        private string _cSensitivity8;
        private string _cSensitivity9;
        private string _cSensitivity10;
        /// <summary>
        /// Degrees of freedom are kept as text, not as numbers. Any arithmetic on them has to parse
        /// the strings first, and this class never does that parsing.
        /// </summary>
        private string _cDegreesOfFreedom1;
        private string _cDegreesOfFreedom2;
        private string _cDegreesOfFreedom3;
        private string _cDegreesOfFreedom4;
        private string _cDegreesOfFreedom5;
        private string _cDegreesOfFreedom6;
        private string _cDegreesOfFreedom7;
        private string _cDegreesOfFreedom8;
        private string _cDegreesOfFreedom9;
        private string _cDegreesOfFreedom10;
        /// <summary>
        /// The modifiers and the S values each have a unit and format pair declared above, like the
        /// main values.
        /// </summary>
        private double? _nModifier1;
        private double? _nModifier2;
        private double? _nS1;
        private double? _nS2;
        /// <summary>
        /// Free text in an NVarChar(255) column; its content is stored and passed through without
        /// being checked here.
        /// </summary>
        private string _cEquilibrationParameters;
        /// <summary>
        /// Int flags, prefixed l, in Int NOT NULL columns. lActive and lDeleted drive the filter in
        /// the predicate overload of GetList: a row is current only when lDeleted is 0 and lActive
        /// is nonzero.
        /// </summary>
        private int _lStudentsT;
        private int _lDominant;
        private int _lWelchSatterthwaite;
        private int _lActive;
        private int _lDeleted;
        private int _lApproved;
        private int _lAdded;
        /// <summary>
        /// Add and update stamps, each a facility key, a user key and a time. Insert sends the add
        /// pair, while Update and Delete send the update pair. None of the four time fields is
        /// passed to any procedure in this class.
        /// </summary>
        private decimal _nAddFacilityUID;
        private decimal _nAddUserUID;
        private DateTime _tAddTime;
        private decimal _nUpdateFacilityUID;
        private decimal _nUpdateUserUID;
        private DateTime _tUpdateTime;
        private DateTime _tMobileTime;
        private DateTime? _tSystemUpdateTime;
        /// <summary>
        /// Optional import key. Insert and Update both send it unchanged.
        /// </summary>
        private decimal? _nImportUID;

        /// <summary>
        /// Runs once, before the type is first used, and registers a description provider for
        /// PointUncertainty. Readers that go through TypeDescriptor, such as data-annotation
        /// validation, then also see the attributes of any MetadataType class attached to this type
        /// as if they were declared here. Without the registration, those lookups would not find
        /// such attributes.
        /// </summary>
        static PointUncertainty()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointUncertainty)), typeof(PointUncertainty));
        }

        /// <summary>
        /// The key is assigned through its property, so SendPropertyChanging and
        /// SendPropertyChanged fire once during construction: the field's default of 0 differs from
        /// -1.
        /// </summary>
        public PointUncertainty()
        {
            // -1 marks a row not inserted yet; Insert replaces it with the key the procedure returns.
            nPointUncertaintyUID = -1;
        }

        /// <summary>
        /// Table and key names used by the base model's generic code. JsonIgnore and ScriptIgnore
        /// keep these three members out of Json.NET and JavaScriptSerializer output.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override string TableName { get { return "PointUncertainties"; } }

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName { get { return "nPointUncertaintyUID"; } }

        /// <summary>
        /// Reads the live key, so it returns -1 on a new object and the key set by Insert
        /// afterwards.
        /// </summary>
        [JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey { get { return nPointUncertaintyUID; } }

        #region Statics
        /// <summary>
        /// Opens a context, makes the single call, and disposes the context. To share one context
        /// across several calls, use the internal overload.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext()) { return GetNewUID(db); }
        }

        /// <summary>
        /// Calls the next-key procedure with this table's name and reads the key back through the
        /// ref string. decimal.Parse reads that string under the current culture and throws
        /// FormatException if the text is not a number. The key is only returned; it is not stored
        /// on any object, and Insert takes its key from the insert procedure instead.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string uid = "";
            db.spl_NextUID("PointUncertainties", "", false, ref uid);
            return decimal.Parse(uid);
        }

        /// <summary>
        /// Uses a context of its own that is disposed after the read. The object returned is
        /// already materialized, so it can still be used after disposal.
        /// </summary>
        public static PointUncertainty Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext()) { return Retrieve(id, db); }
        }

        internal static PointUncertainty Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row has the key. If the procedure returns
            // several rows, the first is taken and the rest are ignored.
            return db.spl_PointUncertainties_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// includeInactive defaults to false and reaches the list procedure as 1 or 0. How rows are
        /// chosen is left to that procedure, whereas the predicate overload filters inside the
        /// query itself.
        /// </summary>
        public static IQueryable<PointUncertainty> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(includeInactive, db); }
        }

        internal static IQueryable<PointUncertainty> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure while the context is open; AsQueryable then works in memory.
            return db.spl_PointUncertainties_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Queries the mapped table instead of a procedure, so LINQ to SQL translates predicate
        /// into SQL. A predicate that calls a method with no SQL translation fails only when ToList
        /// runs, not when this method is called.
        /// </summary>
        public static IEnumerable<PointUncertainty> GetList(Expression<Func<PointUncertainty, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext()) { return GetList(predicate, includeInactive, db); }
        }

        internal static IEnumerable<PointUncertainty> GetList(Expression<Func<PointUncertainty, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, the predicate alone decides which rows come back.
            // Otherwise a row must also pass the flag test. For example, lActive 1 with lDeleted 0
            // is kept, lActive 0 is dropped, and lDeleted 1 is dropped whatever lActive holds.
            if (includeInactive)
                return db.PointUncertainties.Where(predicate).ToList();
            // ToList runs the query before the caller's using block disposes the context.
            // Returning the bare query would make its first enumeration fail with
            // ObjectDisposedException.
            return db.PointUncertainties.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
        }
        #endregion

        #region DAL Calls
        /// <summary>
        /// Inserts through the insert procedure and takes the key it returns. The object's current
        /// key is not sent, so -1 or any other value it held before is ignored and then
        /// overwritten.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp comes first: the add user and facility are arguments of the procedure.
            this.UpdateControlFields(db, StampType.AddStamp);
            // Starts at 0 and is filled through the ref parameter. If the procedure leaves it
            // null, id.Value throws InvalidOperationException before the key is assigned, so the
            // object keeps its old key.
            decimal? id = 0;
            // The arguments are positional and must follow the procedure's parameter order
            // exactly. A new column has to go into this call and into the Update call at the
            // position the generated method expects. Only the add user and add facility are sent
            // here, with no update pair and no time field.
            db.spl_PointUncertainties_INSERT(nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
            // Setting the key through the property raises change notifications, and from here on
            // PrimaryKey returns the new value.
            nPointUncertaintyUID = id.Value;
            return id.Value;
        }

        /// <summary>
        /// Stamps the update fields first, because the update user and update facility are among
        /// the procedure's arguments, then sends the key followed by every column.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            // Differs from the insert call in three places: the key comes first, the update user
            // and facility replace the add pair, and there is no output parameter.
            db.spl_PointUncertainties_UPDATE(nPointUncertaintyUID, nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // Returns true whenever the call comes back. An error raised by the database reaches
            // the caller as an exception, not as a false result.
            return true;
        }

        /// <summary>
        /// Sends the key with the update user and facility the object already holds. No stamp is
        /// taken first, so these are whatever the last load, Update or caller left in them.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // The procedure reports a byte through the ref parameter, and that byte is returned as
            // it comes. If it comes back null, result.Value throws InvalidOperationException. The
            // object's own lDeleted and lActive values are left as they were.
            db.spl_PointUncertainties_DELETE(nPointUncertaintyUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
            return result.Value;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Primary key. IsPrimaryKey identifies the row to LINQ to SQL, and UpdateCheck.Never keeps
        /// this column out of the optimistic concurrency comparison that LINQ to SQL builds for
        /// changes it submits itself.
        /// </summary>
        [Required]
        [Column(Storage = "_nPointUncertaintyUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nPointUncertaintyUID
        {
            get { return _nPointUncertaintyUID; }
            // Every setter in this region follows the same pattern. It compares the new value with
            // the stored one and, only when they differ, calls SendPropertyChanging before the
            // write and SendPropertyChanged with the property name after it. Listeners on the
            // changing event therefore still see the old value, and assigning an equal value
            // raises nothing.
            set { if (_nPointUncertaintyUID != value) { SendPropertyChanging(); _nPointUncertaintyUID = value; SendPropertyChanged("nPointUncertaintyUID"); } }
        }
        /// <summary>
        /// Required and NOT NULL, yet a decimal default of 0 passes [Required], which rejects only
        /// null. Validation therefore does not catch a point key that was never set.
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
        /// Decimal(18,0) holds whole numbers of up to 18 digits, so unit and format keys have no
        /// fractional part in the database. The ForeignKey arguments pair the column with the Unit
        /// type and the nUnitUID key of the Units table; each format column pairs with
        /// Formats.nFormatUID in the same way.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nGuardBandLowerUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nGuardBandLowerUnitUID
        {
            get { return _nGuardBandLowerUnitUID; }
            // The lifted != on decimal? treats null and a value as different and two nulls as
            // equal. Clearing a key that is already null raises nothing; setting a value where
            // there was null raises both events.
            set { if (_nGuardBandLowerUnitUID != value) { SendPropertyChanging(); _nGuardBandLowerUnitUID = value; SendPropertyChanged("nGuardBandLowerUnitUID"); } }
        }
        /// <summary>
        /// Format key for the lower guard band value.
        /// </summary>
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nGuardBandLowerFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nGuardBandLowerFormatUID
        {
            get { return _nGuardBandLowerFormatUID; }
            set { if (_nGuardBandLowerFormatUID != value) { SendPropertyChanging(); _nGuardBandLowerFormatUID = value; SendPropertyChanged("nGuardBandLowerFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pair for the upper guard band, independent of the lower pair, so the two
        /// bands can carry different units.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nGuardBandUpperUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nGuardBandUpperUnitUID
        {
            get { return _nGuardBandUpperUnitUID; }
            set { if (_nGuardBandUpperUnitUID != value) { SendPropertyChanging(); _nGuardBandUpperUnitUID = value; SendPropertyChanged("nGuardBandUpperUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nGuardBandUpperFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nGuardBandUpperFormatUID
        {
            get { return _nGuardBandUpperFormatUID; }
            set { if (_nGuardBandUpperFormatUID != value) { SendPropertyChanging(); _nGuardBandUpperFormatUID = value; SendPropertyChanged("nGuardBandUpperFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pair for nUncertainty. The expanded, dominant and standard values that
        /// follow each have a pair of their own.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyUnitUID
        {
            get { return _nUncertaintyUnitUID; }
            set { if (_nUncertaintyUnitUID != value) { SendPropertyChanging(); _nUncertaintyUnitUID = value; SendPropertyChanged("nUncertaintyUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyFormatUID
        {
            get { return _nUncertaintyFormatUID; }
            set { if (_nUncertaintyFormatUID != value) { SendPropertyChanging(); _nUncertaintyFormatUID = value; SendPropertyChanged("nUncertaintyFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pair for the expanded uncertainty.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyExpandedUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyExpandedUnitUID
        {
            get { return _nUncertaintyExpandedUnitUID; }
            set { if (_nUncertaintyExpandedUnitUID != value) { SendPropertyChanging(); _nUncertaintyExpandedUnitUID = value; SendPropertyChanged("nUncertaintyExpandedUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyExpandedFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyExpandedFormatUID
        {
            get { return _nUncertaintyExpandedFormatUID; }
            set { if (_nUncertaintyExpandedFormatUID != value) { SendPropertyChanging(); _nUncertaintyExpandedFormatUID = value; SendPropertyChanged("nUncertaintyExpandedFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pair for the dominant uncertainty.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyDominantUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyDominantUnitUID
        {
            get { return _nUncertaintyDominantUnitUID; }
            set { if (_nUncertaintyDominantUnitUID != value) { SendPropertyChanging(); _nUncertaintyDominantUnitUID = value; SendPropertyChanged("nUncertaintyDominantUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyDominantFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyDominantFormatUID
        {
            get { return _nUncertaintyDominantFormatUID; }
            set { if (_nUncertaintyDominantFormatUID != value) { SendPropertyChanging(); _nUncertaintyDominantFormatUID = value; SendPropertyChanged("nUncertaintyDominantFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pair for the standard uncertainty.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyStandardUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyStandardUnitUID
        {
            get { return _nUncertaintyStandardUnitUID; }
            set { if (_nUncertaintyStandardUnitUID != value) { SendPropertyChanging(); _nUncertaintyStandardUnitUID = value; SendPropertyChanged("nUncertaintyStandardUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyStandardFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyStandardFormatUID
        {
            get { return _nUncertaintyStandardFormatUID; }
            set { if (_nUncertaintyStandardFormatUID != value) { SendPropertyChanging(); _nUncertaintyStandardFormatUID = value; SendPropertyChanged("nUncertaintyStandardFormatUID"); } }
        }
        /// <summary>
        /// Unit and format pairs for the lower limit and, below it, the upper limit.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nLowerLimitUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nLowerLimitUnitUID
        {
            get { return _nLowerLimitUnitUID; }
            set { if (_nLowerLimitUnitUID != value) { SendPropertyChanging(); _nLowerLimitUnitUID = value; SendPropertyChanged("nLowerLimitUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nLowerLimitFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nLowerLimitFormatUID
        {
            get { return _nLowerLimitFormatUID; }
            set { if (_nLowerLimitFormatUID != value) { SendPropertyChanging(); _nLowerLimitFormatUID = value; SendPropertyChanged("nLowerLimitFormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUpperLimitUnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUpperLimitUnitUID
        {
            get { return _nUpperLimitUnitUID; }
            set { if (_nUpperLimitUnitUID != value) { SendPropertyChanging(); _nUpperLimitUnitUID = value; SendPropertyChanged("nUpperLimitUnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUpperLimitFormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUpperLimitFormatUID
        {
            get { return _nUpperLimitFormatUID; }
            set { if (_nUpperLimitFormatUID != value) { SendPropertyChanging(); _nUpperLimitFormatUID = value; SendPropertyChanged("nUpperLimitFormatUID"); } }
        }
        /// <summary>
        /// The unit and format pairs for parameters 1 to 10 follow in number order, the same order
        /// in which Insert and Update pass them.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter1UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter1UnitUID
        {
            get { return _nUncertaintyParameter1UnitUID; }
            set { if (_nUncertaintyParameter1UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter1UnitUID = value; SendPropertyChanged("nUncertaintyParameter1UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter1FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter1FormatUID
        {
            get { return _nUncertaintyParameter1FormatUID; }
            set { if (_nUncertaintyParameter1FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter1FormatUID = value; SendPropertyChanged("nUncertaintyParameter1FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter2UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter2UnitUID
        {
            get { return _nUncertaintyParameter2UnitUID; }
            set { if (_nUncertaintyParameter2UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter2UnitUID = value; SendPropertyChanged("nUncertaintyParameter2UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter2FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter2FormatUID
        {
            get { return _nUncertaintyParameter2FormatUID; }
            set { if (_nUncertaintyParameter2FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter2FormatUID = value; SendPropertyChanged("nUncertaintyParameter2FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter3UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter3UnitUID
        {
            get { return _nUncertaintyParameter3UnitUID; }
            set { if (_nUncertaintyParameter3UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter3UnitUID = value; SendPropertyChanged("nUncertaintyParameter3UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter3FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter3FormatUID
        {
            get { return _nUncertaintyParameter3FormatUID; }
            set { if (_nUncertaintyParameter3FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter3FormatUID = value; SendPropertyChanged("nUncertaintyParameter3FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter4UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter4UnitUID
        {
            get { return _nUncertaintyParameter4UnitUID; }
            set { if (_nUncertaintyParameter4UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter4UnitUID = value; SendPropertyChanged("nUncertaintyParameter4UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter4FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter4FormatUID
        {
            get { return _nUncertaintyParameter4FormatUID; }
            set { if (_nUncertaintyParameter4FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter4FormatUID = value; SendPropertyChanged("nUncertaintyParameter4FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter5UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter5UnitUID
        {
            get { return _nUncertaintyParameter5UnitUID; }
            set { if (_nUncertaintyParameter5UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter5UnitUID = value; SendPropertyChanged("nUncertaintyParameter5UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter5FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter5FormatUID
        {
            get { return _nUncertaintyParameter5FormatUID; }
            set { if (_nUncertaintyParameter5FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter5FormatUID = value; SendPropertyChanged("nUncertaintyParameter5FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter6UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter6UnitUID
        {
            get { return _nUncertaintyParameter6UnitUID; }
            set { if (_nUncertaintyParameter6UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter6UnitUID = value; SendPropertyChanged("nUncertaintyParameter6UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter6FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter6FormatUID
        {
            get { return _nUncertaintyParameter6FormatUID; }
            set { if (_nUncertaintyParameter6FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter6FormatUID = value; SendPropertyChanged("nUncertaintyParameter6FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter7UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter7UnitUID
        {
            get { return _nUncertaintyParameter7UnitUID; }
            set { if (_nUncertaintyParameter7UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter7UnitUID = value; SendPropertyChanged("nUncertaintyParameter7UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter7FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter7FormatUID
        {
            get { return _nUncertaintyParameter7FormatUID; }
            set { if (_nUncertaintyParameter7FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter7FormatUID = value; SendPropertyChanged("nUncertaintyParameter7FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter8UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter8UnitUID
        {
            get { return _nUncertaintyParameter8UnitUID; }
            set { if (_nUncertaintyParameter8UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter8UnitUID = value; SendPropertyChanged("nUncertaintyParameter8UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter8FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter8FormatUID
        {
            get { return _nUncertaintyParameter8FormatUID; }
            set { if (_nUncertaintyParameter8FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter8FormatUID = value; SendPropertyChanged("nUncertaintyParameter8FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter9UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter9UnitUID
        {
            get { return _nUncertaintyParameter9UnitUID; }
            set { if (_nUncertaintyParameter9UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter9UnitUID = value; SendPropertyChanged("nUncertaintyParameter9UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter9FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter9FormatUID
        {
            get { return _nUncertaintyParameter9FormatUID; }
            set { if (_nUncertaintyParameter9FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter9FormatUID = value; SendPropertyChanged("nUncertaintyParameter9FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nUncertaintyParameter10UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter10UnitUID
        {
            get { return _nUncertaintyParameter10UnitUID; }
            set { if (_nUncertaintyParameter10UnitUID != value) { SendPropertyChanging(); _nUncertaintyParameter10UnitUID = value; SendPropertyChanged("nUncertaintyParameter10UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nUncertaintyParameter10FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nUncertaintyParameter10FormatUID
        {
            get { return _nUncertaintyParameter10FormatUID; }
            set { if (_nUncertaintyParameter10FormatUID != value) { SendPropertyChanging(); _nUncertaintyParameter10FormatUID = value; SendPropertyChanged("nUncertaintyParameter10FormatUID"); } }
        }
        /// <summary>
        /// Unit and format pairs for the two modifiers.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nModifier1UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nModifier1UnitUID
        {
            get { return _nModifier1UnitUID; }
            set { if (_nModifier1UnitUID != value) { SendPropertyChanging(); _nModifier1UnitUID = value; SendPropertyChanged("nModifier1UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nModifier1FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nModifier1FormatUID
        {
            get { return _nModifier1FormatUID; }
            set { if (_nModifier1FormatUID != value) { SendPropertyChanging(); _nModifier1FormatUID = value; SendPropertyChanged("nModifier1FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nModifier2UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nModifier2UnitUID
        {
            get { return _nModifier2UnitUID; }
            set { if (_nModifier2UnitUID != value) { SendPropertyChanging(); _nModifier2UnitUID = value; SendPropertyChanged("nModifier2UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nModifier2FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nModifier2FormatUID
        {
            get { return _nModifier2FormatUID; }
            set { if (_nModifier2FormatUID != value) { SendPropertyChanging(); _nModifier2FormatUID = value; SendPropertyChanged("nModifier2FormatUID"); } }
        }
        /// <summary>
        /// Unit and format pairs for S1 and S2, the last of the paired keys. Insert and Update pass
        /// them just before the method strings.
        /// </summary>
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nS1UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nS1UnitUID
        {
            get { return _nS1UnitUID; }
            set { if (_nS1UnitUID != value) { SendPropertyChanging(); _nS1UnitUID = value; SendPropertyChanged("nS1UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nS1FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nS1FormatUID
        {
            get { return _nS1FormatUID; }
            set { if (_nS1FormatUID != value) { SendPropertyChanging(); _nS1FormatUID = value; SendPropertyChanged("nS1FormatUID"); } }
        }
        [ForeignKey("Unit", "Units", "nUnitUID")]
        [Column(Storage = "_nS2UnitUID", DbType = "Decimal(18,0)")]
        public decimal? nS2UnitUID
        {
            get { return _nS2UnitUID; }
            set { if (_nS2UnitUID != value) { SendPropertyChanging(); _nS2UnitUID = value; SendPropertyChanged("nS2UnitUID"); } }
        }
        [ForeignKey("Format", "Formats", "nFormatUID")]
        [Column(Storage = "_nS2FormatUID", DbType = "Decimal(18,0)")]
        public decimal? nS2FormatUID
        {
            get { return _nS2FormatUID; }
            set { if (_nS2FormatUID != value) { SendPropertyChanging(); _nS2FormatUID = value; SendPropertyChanged("nS2FormatUID"); } }
        }
        /// <summary>
        /// NVarChar(255) holds at most 255 characters. The string != compares ordinally by value,
        /// so a change in letter case alone counts as a change, and null and the empty string count
        /// as different values.
        /// </summary>
        [Column(Storage = "_cGuardBandMethod", DbType = "NVarChar(255)")]
        public string cGuardBandMethod
        {
            get { return _cGuardBandMethod; }
            set { if (_cGuardBandMethod != value) { SendPropertyChanging(); _cGuardBandMethod = value; SendPropertyChanged("cGuardBandMethod"); } }
        }
        /// <summary>
        /// SQL Server Float is double precision, so double? values round-trip without loss of
        /// precision. Assigning NaN raises both events every time, because NaN != NaN is true.
        /// </summary>
        [Column(Storage = "_nGuardBandLower", DbType = "Float")]
        public double? nGuardBandLower
        {
            get { return _nGuardBandLower; }
            set { if (_nGuardBandLower != value) { SendPropertyChanging(); _nGuardBandLower = value; SendPropertyChanged("nGuardBandLower"); } }
        }
        /// <summary>
        /// Set separately from nGuardBandLower. Nothing here checks that the lower band is below
        /// the upper one.
        /// </summary>
        [Column(Storage = "_nGuardBandUpper", DbType = "Float")]
        public double? nGuardBandUpper
        {
            get { return _nGuardBandUpper; }
            set { if (_nGuardBandUpper != value) { SendPropertyChanging(); _nGuardBandUpper = value; SendPropertyChanged("nGuardBandUpper"); } }
        }
        /// <summary>
        /// Text naming the uncertainty method, stored in NVarChar(255) like the guard band method.
        /// </summary>
        [Column(Storage = "_cUncertaintyMethod", DbType = "NVarChar(255)")]
        public string cUncertaintyMethod
        {
            get { return _cUncertaintyMethod; }
            set { if (_cUncertaintyMethod != value) { SendPropertyChanging(); _cUncertaintyMethod = value; SendPropertyChanged("cUncertaintyMethod"); } }
        }
        /// <summary>
        /// Each of the four uncertainty values below is a separate nullable column with its own
        /// unit and format keys. This class computes none of them from the others.
        /// </summary>
        [Column(Storage = "_nUncertainty", DbType = "Float")]
        public double? nUncertainty
        {
            get { return _nUncertainty; }
            set { if (_nUncertainty != value) { SendPropertyChanging(); _nUncertainty = value; SendPropertyChanged("nUncertainty"); } }
        }
        [Column(Storage = "_nUncertaintyExpanded", DbType = "Float")]
        public double? nUncertaintyExpanded
        {
            get { return _nUncertaintyExpanded; }
            set { if (_nUncertaintyExpanded != value) { SendPropertyChanging(); _nUncertaintyExpanded = value; SendPropertyChanged("nUncertaintyExpanded"); } }
        }
        [Column(Storage = "_nUncertaintyDominant", DbType = "Float")]
        public double? nUncertaintyDominant
        {
            get { return _nUncertaintyDominant; }
            set { if (_nUncertaintyDominant != value) { SendPropertyChanging(); _nUncertaintyDominant = value; SendPropertyChanged("nUncertaintyDominant"); } }
        }
        [Column(Storage = "_nUncertaintyStandard", DbType = "Float")]
        public double? nUncertaintyStandard
        {
            get { return _nUncertaintyStandard; }
            set { if (_nUncertaintyStandard != value) { SendPropertyChanging(); _nUncertaintyStandard = value; SendPropertyChanged("nUncertaintyStandard"); } }
        }
        /// <summary>
        /// The two limits are stored independently. Nothing here keeps nLowerLimit at or below
        /// nUpperLimit, or checks them against the guard bands.
        /// </summary>
        [Column(Storage = "_nLowerLimit", DbType = "Float")]
        public double? nLowerLimit
        {
            get { return _nLowerLimit; }
            set { if (_nLowerLimit != value) { SendPropertyChanging(); _nLowerLimit = value; SendPropertyChanged("nLowerLimit"); } }
        }
        [Column(Storage = "_nUpperLimit", DbType = "Float")]
        public double? nUpperLimit
        {
            get { return _nUpperLimit; }
            set { if (_nUpperLimit != value) { SendPropertyChanging(); _nUpperLimit = value; SendPropertyChanged("nUpperLimit"); } }
        }
        /// <summary>
        /// Two coverage factors are kept side by side as separate columns. Neither property reads
        /// or updates the other.
        /// </summary>
        [Column(Storage = "_nCoverageFactor", DbType = "Float")]
        public double? nCoverageFactor
        {
            get { return _nCoverageFactor; }
            set { if (_nCoverageFactor != value) { SendPropertyChanging(); _nCoverageFactor = value; SendPropertyChanged("nCoverageFactor"); } }
        }
        [Column(Storage = "_nSystemCoverageFactor", DbType = "Float")]
        public double? nSystemCoverageFactor
        {
            get { return _nSystemCoverageFactor; }
            set { if (_nSystemCoverageFactor != value) { SendPropertyChanging(); _nSystemCoverageFactor = value; SendPropertyChanged("nSystemCoverageFactor"); } }
        }
        /// <summary>
        /// Nullable double. No range is enforced here, so any double, including values above 100 or
        /// below 0, is accepted and stored.
        /// </summary>
        [Column(Storage = "_nConfidenceLevel", DbType = "Float")]
        public double? nConfidenceLevel
        {
            get { return _nConfidenceLevel; }
            set { if (_nConfidenceLevel != value) { SendPropertyChanging(); _nConfidenceLevel = value; SendPropertyChanged("nConfidenceLevel"); } }
        }
        /// <summary>
        /// Text column for Student's t, set independently of the int flag lStudentsT.
        /// </summary>
        [Column(Storage = "_cStudentsT", DbType = "NVarChar(255)")]
        public string cStudentsT
        {
            get { return _cStudentsT; }
            set { if (_cStudentsT != value) { SendPropertyChanging(); _cStudentsT = value; SendPropertyChanged("cStudentsT"); } }
        }
        /// <summary>
        /// First of the ten parameter values. Its unit, format, sensitivity and degrees of freedom
        /// sit in the properties with the same number.
        /// </summary>
        [Column(Storage = "_nUncertaintyParameter1", DbType = "Float")]
        public double? nUncertaintyParameter1
        {
            get { return _nUncertaintyParameter1; }
            set { if (_nUncertaintyParameter1 != value) { SendPropertyChanging(); _nUncertaintyParameter1 = value; SendPropertyChanged("nUncertaintyParameter1"); } }
        }
        [Column(Storage = "_nUncertaintyParameter2", DbType = "Float")]
        public double? nUncertaintyParameter2
        {
            get { return _nUncertaintyParameter2; }
            set { if (_nUncertaintyParameter2 != value) { SendPropertyChanging(); _nUncertaintyParameter2 = value; SendPropertyChanged("nUncertaintyParameter2"); } }
        }
        [Column(Storage = "_nUncertaintyParameter3", DbType = "Float")]
        public double? nUncertaintyParameter3
        {
            get { return _nUncertaintyParameter3; }
            set { if (_nUncertaintyParameter3 != value) { SendPropertyChanging(); _nUncertaintyParameter3 = value; SendPropertyChanged("nUncertaintyParameter3"); } }
        }
        [Column(Storage = "_nUncertaintyParameter4", DbType = "Float")]
        public double? nUncertaintyParameter4
        {
            get { return _nUncertaintyParameter4; }
            set { if (_nUncertaintyParameter4 != value) { SendPropertyChanging(); _nUncertaintyParameter4 = value; SendPropertyChanged("nUncertaintyParameter4"); } }
        }
        [Column(Storage = "_nUncertaintyParameter5", DbType = "Float")]
        public double? nUncertaintyParameter5
        {
            get { return _nUncertaintyParameter5; }
            set { if (_nUncertaintyParameter5 != value) { SendPropertyChanging(); _nUncertaintyParameter5 = value; SendPropertyChanged("nUncertaintyParameter5"); } }
        }
        [Column(Storage = "_nUncertaintyParameter6", DbType = "Float")]
        public double? nUncertaintyParameter6
        {
            get { return _nUncertaintyParameter6; }
            set { if (_nUncertaintyParameter6 != value) { SendPropertyChanging(); _nUncertaintyParameter6 = value; SendPropertyChanged("nUncertaintyParameter6"); } }
        }
        [Column(Storage = "_nUncertaintyParameter7", DbType = "Float")]
        public double? nUncertaintyParameter7
        {
            get { return _nUncertaintyParameter7; }
            set { if (_nUncertaintyParameter7 != value) { SendPropertyChanging(); _nUncertaintyParameter7 = value; SendPropertyChanged("nUncertaintyParameter7"); } }
        }
        [Column(Storage = "_nUncertaintyParameter8", DbType = "Float")]
        public double? nUncertaintyParameter8
        {
            get { return _nUncertaintyParameter8; }
            set { if (_nUncertaintyParameter8 != value) { SendPropertyChanging(); _nUncertaintyParameter8 = value; SendPropertyChanged("nUncertaintyParameter8"); } }
        }
        [Column(Storage = "_nUncertaintyParameter9", DbType = "Float")]
        public double? nUncertaintyParameter9
        {
            get { return _nUncertaintyParameter9; }
            set { if (_nUncertaintyParameter9 != value) { SendPropertyChanging(); _nUncertaintyParameter9 = value; SendPropertyChanged("nUncertaintyParameter9"); } }
        }
        [Column(Storage = "_nUncertaintyParameter10", DbType = "Float")]
        public double? nUncertaintyParameter10
        {
            get { return _nUncertaintyParameter10; }
            set { if (_nUncertaintyParameter10 != value) { SendPropertyChanging(); _nUncertaintyParameter10 = value; SendPropertyChanged("nUncertaintyParameter10"); } }
        }
        /// <summary>
        /// Sensitivities are NVarChar(255) text, not Float, so they are stored as given and never
        /// evaluated here.
        /// </summary>
        [Column(Storage = "_cSensitivity1", DbType = "NVarChar(255)")]
        public string cSensitivity1
        {
            get { return _cSensitivity1; }
            set { if (_cSensitivity1 != value) { SendPropertyChanging(); _cSensitivity1 = value; SendPropertyChanged("cSensitivity1"); } }
        }
        [Column(Storage = "_cSensitivity2", DbType = "NVarChar(255)")]
        public string cSensitivity2
        {
            get { return _cSensitivity2; }
            set { if (_cSensitivity2 != value) { SendPropertyChanging(); _cSensitivity2 = value; SendPropertyChanged("cSensitivity2"); } }
        }
        [Column(Storage = "_cSensitivity3", DbType = "NVarChar(255)")]
        public string cSensitivity3
        {
            get { return _cSensitivity3; }
            set { if (_cSensitivity3 != value) { SendPropertyChanging(); _cSensitivity3 = value; SendPropertyChanged("cSensitivity3"); } }
        }
        [Column(Storage = "_cSensitivity4", DbType = "NVarChar(255)")]
        public string cSensitivity4
        {
            get { return _cSensitivity4; }
            set { if (_cSensitivity4 != value) { SendPropertyChanging(); _cSensitivity4 = value; SendPropertyChanged("cSensitivity4"); } }
        }
        [Column(Storage = "_cSensitivity5", DbType = "NVarChar(255)")]
        public string cSensitivity5
        {
            get { return _cSensitivity5; }
            set { if (_cSensitivity5 != value) { SendPropertyChanging(); _cSensitivity5 = value; SendPropertyChanged("cSensitivity5"); } }
        }
        [Column(Storage = "_cSensitivity6", DbType = "NVarChar(255)")]
        public string cSensitivity6
        {
            get { return _cSensitivity6; }
            set { if (_cSensitivity6 != value) { SendPropertyChanging(); _cSensitivity6 = value; SendPropertyChanged("cSensitivity6"); } }
        }
        [Column(Storage = "_cSensitivity7", DbType = "NVarChar(255)")]
        public string cSensitivity7
        {
            get { return _cSensitivity7; }
            set { if (_cSensitivity7 != value) { SendPropertyChanging(); _cSensitivity7 = value; SendPropertyChanged("cSensitivity7"); } }
        }
        [Column(Storage = "_cSensitivity8", DbType = "NVarChar(255)")]
        public string cSensitivity8
        {
            get { return _cSensitivity8; }
            set { if (_cSensitivity8 != value) { SendPropertyChanging(); _cSensitivity8 = value; SendPropertyChanged("cSensitivity8"); } }
        }
        [Column(Storage = "_cSensitivity9", DbType = "NVarChar(255)")]
        public string cSensitivity9
        {
            get { return _cSensitivity9; }
            set { if (_cSensitivity9 != value) { SendPropertyChanging(); _cSensitivity9 = value; SendPropertyChanged("cSensitivity9"); } }
        }
        [Column(Storage = "_cSensitivity10", DbType = "NVarChar(255)")]
        public string cSensitivity10
        {
            get { return _cSensitivity10; }
            set { if (_cSensitivity10 != value) { SendPropertyChanging(); _cSensitivity10 = value; SendPropertyChanged("cSensitivity10"); } }
        }
        /// <summary>
        /// Degrees of freedom for parameter 1, as text; a caller that needs a number must parse the
        /// string.
        /// </summary>
        [Column(Storage = "_cDegreesOfFreedom1", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom1
        {
            get { return _cDegreesOfFreedom1; }
            set { if (_cDegreesOfFreedom1 != value) { SendPropertyChanging(); _cDegreesOfFreedom1 = value; SendPropertyChanged("cDegreesOfFreedom1"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom2", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom2
        {
            get { return _cDegreesOfFreedom2; }
            set { if (_cDegreesOfFreedom2 != value) { SendPropertyChanging(); _cDegreesOfFreedom2 = value; SendPropertyChanged("cDegreesOfFreedom2"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom3", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom3
        {
            get { return _cDegreesOfFreedom3; }
            set { if (_cDegreesOfFreedom3 != value) { SendPropertyChanging(); _cDegreesOfFreedom3 = value; SendPropertyChanged("cDegreesOfFreedom3"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom4", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom4
        {
            get { return _cDegreesOfFreedom4; }
            set { if (_cDegreesOfFreedom4 != value) { SendPropertyChanging(); _cDegreesOfFreedom4 = value; SendPropertyChanged("cDegreesOfFreedom4"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom5", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom5
        {
            get { return _cDegreesOfFreedom5; }
            set { if (_cDegreesOfFreedom5 != value) { SendPropertyChanging(); _cDegreesOfFreedom5 = value; SendPropertyChanged("cDegreesOfFreedom5"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom6", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom6
        {
            get { return _cDegreesOfFreedom6; }
            set { if (_cDegreesOfFreedom6 != value) { SendPropertyChanging(); _cDegreesOfFreedom6 = value; SendPropertyChanged("cDegreesOfFreedom6"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom7", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom7
        {
            get { return _cDegreesOfFreedom7; }
            set { if (_cDegreesOfFreedom7 != value) { SendPropertyChanging(); _cDegreesOfFreedom7 = value; SendPropertyChanged("cDegreesOfFreedom7"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom8", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom8
        {
            get { return _cDegreesOfFreedom8; }
            set { if (_cDegreesOfFreedom8 != value) { SendPropertyChanging(); _cDegreesOfFreedom8 = value; SendPropertyChanged("cDegreesOfFreedom8"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom9", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom9
        {
            get { return _cDegreesOfFreedom9; }
            set { if (_cDegreesOfFreedom9 != value) { SendPropertyChanging(); _cDegreesOfFreedom9 = value; SendPropertyChanged("cDegreesOfFreedom9"); } }
        }
        [Column(Storage = "_cDegreesOfFreedom10", DbType = "NVarChar(255)")]
        public string cDegreesOfFreedom10
        {
            get { return _cDegreesOfFreedom10; }
            set { if (_cDegreesOfFreedom10 != value) { SendPropertyChanging(); _cDegreesOfFreedom10 = value; SendPropertyChanged("cDegreesOfFreedom10"); } }
        }
        /// <summary>
        /// Modifier values, paired with the modifier unit and format keys declared above.
        /// </summary>
        [Column(Storage = "_nModifier1", DbType = "Float")]
        public double? nModifier1
        {
            get { return _nModifier1; }
            set { if (_nModifier1 != value) { SendPropertyChanging(); _nModifier1 = value; SendPropertyChanged("nModifier1"); } }
        }
        [Column(Storage = "_nModifier2", DbType = "Float")]
        public double? nModifier2
        {
            get { return _nModifier2; }
            set { if (_nModifier2 != value) { SendPropertyChanging(); _nModifier2 = value; SendPropertyChanged("nModifier2"); } }
        }
        /// <summary>
        /// S values, each paired with the S unit and format keys declared above.
        /// </summary>
        [Column(Storage = "_nS1", DbType = "Float")]
        public double? nS1
        {
            get { return _nS1; }
            set { if (_nS1 != value) { SendPropertyChanging(); _nS1 = value; SendPropertyChanged("nS1"); } }
        }
        [Column(Storage = "_nS2", DbType = "Float")]
        public double? nS2
        {
            get { return _nS2; }
            set { if (_nS2 != value) { SendPropertyChanging(); _nS2 = value; SendPropertyChanged("nS2"); } }
        }
        /// <summary>
        /// Free text in NVarChar(255), passed through Insert and Update unchanged.
        /// </summary>
        [Column(Storage = "_cEquilibrationParameters", DbType = "NVarChar(255)")]
        public string cEquilibrationParameters
        {
            get { return _cEquilibrationParameters; }
            set { if (_cEquilibrationParameters != value) { SendPropertyChanging(); _cEquilibrationParameters = value; SendPropertyChanged("cEquilibrationParameters"); } }
        }
        /// <summary>
        /// Int NOT NULL flag that defaults to 0 on a new object. Insert and Update send it as an
        /// int just as it stands.
        /// </summary>
        [Column(Storage = "_lStudentsT", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lStudentsT
        {
            get { return _lStudentsT; }
            set { if (_lStudentsT != value) { SendPropertyChanging(); _lStudentsT = value; SendPropertyChanged("lStudentsT"); } }
        }
        /// <summary>
        /// Int NOT NULL flag, held and sent separately from the nUncertaintyDominant value.
        /// </summary>
        [Column(Storage = "_lDominant", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lDominant
        {
            get { return _lDominant; }
            set { if (_lDominant != value) { SendPropertyChanging(); _lDominant = value; SendPropertyChanged("lDominant"); } }
        }
        /// <summary>
        /// Int NOT NULL flag that defaults to 0 and is sent unchanged by Insert and Update.
        /// </summary>
        [Column(Storage = "_lWelchSatterthwaite", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lWelchSatterthwaite
        {
            get { return _lWelchSatterthwaite; }
            set { if (_lWelchSatterthwaite != value) { SendPropertyChanging(); _lWelchSatterthwaite = value; SendPropertyChanged("lWelchSatterthwaite"); } }
        }
        /// <summary>
        /// Overrides the base model's member, so code in the base class reads and writes this
        /// column. A nonzero value counts as active in the predicate overload of GetList.
        /// </summary>
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } }
        }
        /// <summary>
        /// Also an override. Any nonzero value makes the predicate overload of GetList skip the row
        /// unless includeInactive is set; Delete does not change it on the object.
        /// </summary>
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } }
        }
        /// <summary>
        /// Override of the base member, stored in an Int NOT NULL column and sent by Insert and
        /// Update.
        /// </summary>
        [Required]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } }
        }
        /// <summary>
        /// Override of the base member. It defaults to 0 and Insert and Update send it like the
        /// other flags.
        /// </summary>
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } }
        }
        /// <summary>
        /// Add facility and add user are base-class overrides that the add stamp fills before
        /// Insert sends them. Update and Delete never send them.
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
        /// Add time is stored in the column and filled on loads, but no procedure call in this
        /// class sends it.
        /// </summary>
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } }
        }
        /// <summary>
        /// Update facility and update user are what Update stamps and sends. Delete sends them too,
        /// with whatever values they hold at the time.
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
        /// <summary>
        /// Update time is not an argument of the update procedure and is only set through this
        /// property or by loading.
        /// </summary>
        [Required]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set { if (_tUpdateTime != value) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } }
        }
        /// <summary>
        /// DateTime NOT NULL with the DateTime.MinValue default on a new object. Nothing in this
        /// class sends it to a procedure.
        /// </summary>
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } }
        }
        /// <summary>
        /// The only nullable time column, so it reads back as null when empty. It is not sent to
        /// any procedure here.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } }
        }
        /// <summary>
        /// Nullable Decimal(18,0). Insert and Update send it as held, including null.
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
