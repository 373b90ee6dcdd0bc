/*
 * Maps one row of dbo.PointTolerances for LINQ to SQL and moves it to and from the database,
 * mostly through stored procedures. Each public static method opens a NorbetraWebDataContext,
 * hands it to an internal overload of the same name, and disposes it when that overload returns,
 * so every result is materialized before the context closes. Insert, Update and Delete are
 * overrides: Insert and Update first run UpdateControlFields and then pass every writable column
 * by position to a procedure, while Delete passes only the key and the update pair. Column setters
 * raise changing and changed notifications only when the new value differs. The association
 * properties at the end hold related Unit, Format and Point objects and are kept out of JSON
 * output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace bravator.Models
{
    [Table(Name = "dbo.PointTolerances")]
    [DataServiceKey("nPointToleranceUID")]
    public class PointTolerance : MetTrackModel
    {
        /// <summary>
        /// Key of the row. The constructor sets it to -1, and Insert replaces it with the value the
        /// insert procedure returns.
        /// </summary>
        private decimal _nPointToleranceUID;
        
        /// <summary>
        /// Required key of the owning Point row; Insert and Update always send it, and the Point
        /// association joins on it.
        /// </summary>
        private decimal _nPointUID;
        
        /// <summary>
        /// Twelve nullable unit and format keys follow, paired by name prefix. Null means no Unit
        /// or Format row is linked, and each key feeds one association property at the end of the
        /// class.
        /// </summary>
        private System.Nullable<decimal> _nToleranceUnitUID;
        
        private System.Nullable<decimal> _nToleranceFormatUID;
        
        private System.Nullable<decimal> _nTolerancePositiveUnitUID;
        
        private System.Nullable<decimal> _nTolerancePositiveFormatUID;
        
        private System.Nullable<decimal> _nToleranceNegativeUnitUID;
        
        private System.Nullable<decimal> _nToleranceNegativeFormatUID;
        
        private System.Nullable<decimal> _nReferenceToleranceUnitUID;
        
        private System.Nullable<decimal> _nReferenceToleranceFormatUID;
        
        private System.Nullable<decimal> _nErrorUnitUID;
        
        private System.Nullable<decimal> _nErrorFormatUID;
        
        private System.Nullable<decimal> _nToleranceErrorUnitUID;
        
        private System.Nullable<decimal> _nToleranceErrorFormatUID;
        
        /// <summary>
        /// Measured values are nullable doubles stored in SQL Float columns, so null stays distinct
        /// from 0.
        /// </summary>
        private System.Nullable<double> _nTolerance;
        
        private System.Nullable<double> _nTolerancePositive;
        
        private System.Nullable<double> _nToleranceNegative;
        
        /// <summary>
        /// Free text capped at 50 characters by both its column type and its StringLength
        /// attribute.
        /// </summary>
        private string _cToleranceReference;
        
        private System.Nullable<double> _nReferenceTolerance;
        
        private System.Nullable<double> _nReadingErrorPercent;
        
        private System.Nullable<double> _nReadingErrorReferencePercent;
        
        private System.Nullable<double> _nFullScaleErrorPercent;
        
        private System.Nullable<double> _nFullScaleErrorReferencePercent;
        
        private System.Nullable<double> _nSetErrorPercent;
        
        private System.Nullable<double> _nSetFullScaleErrorPercent;
        
        private System.Nullable<double> _nToleranceErrorPercent;
        
        private System.Nullable<double> _nError;
        
        private System.Nullable<double> _nToleranceError;
        
        /// <summary>
        /// Int flags rather than bools. The predicate overload of GetList treats a row as visible
        /// only when lDeleted is 0 and lActive is not 0.
        /// </summary>
        private int _lActive;
        
        private int _lDeleted;
        
        private int _lApproved;
        
        private int _lAdded;
        
        /// <summary>
        /// Add and update stamps. Insert sends only the add pair, and Update and Delete send only
        /// the update pair. None of the time fields are passed to any procedure in this class.
        /// </summary>
        private decimal _nAddFacilityUID;
        
        private decimal _nAddUserUID;
        
        private System.DateTime _tAddTime;
        
        private decimal _nUpdateFacilityUID;
        
        private decimal _nUpdateUserUID;
        
        private System.DateTime _tUpdateTime;
        
        private System.DateTime _tMobileTime;
        
        private System.Nullable<System.DateTime> _tSystemUpdateTime;
        
        /// <summary>
        /// Nullable import key, sent by both Insert and Update.
        /// </summary>
        private System.Nullable<decimal> _nImportUID;
        
        #region Extensibility Method Definitions
        /// <summary>
        /// Static constructor that runs once, before the type is first used. It registers a
        /// metadata-aware description provider, so TypeDescriptor lookups for this type go through
        /// that provider.
        /// </summary>
        static PointTolerance()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointTolerance)), typeof(PointTolerance));
        }

        /// <summary>
        /// Starts the key at -1 rather than 0. Because -1 differs from the default 0, the setter
        /// raises both notifications during construction. Insert never sends this value, so -1
        /// stays until Insert overwrites it.
        /// </summary>
        public PointTolerance()
        {
            nPointToleranceUID = -1;
        }

        #endregion
        /// <summary>
        /// Table name exposed to the base class. JsonIgnore and ScriptIgnore keep it out of
        /// Newtonsoft and JavaScriptSerializer output. It equals the name GetNewUID passes to
        /// spl_NextUID.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string TableName
        {
            get
            {
                return "PointTolerances";
            }
        }

        /// <summary>
        /// Returned as a plain string, so it has to keep matching the key property's name and the
        /// DataServiceKey attribute above the class.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nPointToleranceUID";
            }
        }

        /// <summary>
        /// Returns nPointToleranceUID unchanged, so on a new instance it reads -1 until Insert
        /// runs.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nPointToleranceUID;
            }
        }

        #region Model Management Methods
        /// <summary>
        /// Overload that owns its context: the using block disposes it once the nested call has
        /// returned the parsed key.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Asks spl_NextUID for this table's next key through a string output parameter and parses
        /// it. An output of "1042" gives 1042m, while text that is not a number makes decimal.Parse
        /// throw FormatException. Parsing follows the current culture.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string retval = "";
            db.spl_NextUID("PointTolerances", "", false, ref retval);
            return decimal.Parse(retval);
        }

        /// <summary>
        /// Retrieve one by ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static PointTolerance Retrieve(decimal id)
        {
            // Owns and disposes its own context. Callers that already hold a context use the
            // internal overload instead of opening a second one.
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the first row the RETRIEVE procedure yields. No row gives null, and any extra rows
        /// are ignored.
        /// </summary>
        internal static PointTolerance Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_PointTolerances_RETRIEVE(id).FirstOrDefault<PointTolerance>();
        }

        /// <summary>
        /// Get the entire list, an IQueryable.
        /// </summary>
        /// <returns></returns>
        public static IQueryable<PointTolerance> GetList(bool includeInactive = false)
        {
            // The overload below materializes the list before this using block disposes the
            // context, so the returned IQueryable does not depend on it.
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// Sends 1 or 0 for the inactive flag. ToList runs the procedure at once and AsQueryable
        /// wraps that in-memory list, so any further Where or OrderBy on the result runs as LINQ to
        /// Objects, not SQL.
        /// </summary>
        internal static IQueryable<PointTolerance> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            return db.spl_PointTolerances_LIST(includeInactive ? 1 : 0).ToList<PointTolerance>().AsQueryable<PointTolerance>();
        }

        /// <summary>
        /// Get the list, filtered by a predicate.
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<PointTolerance> GetList(Expression<Func<PointTolerance, bool>> predicate, bool includeInactive = false)
        {
            // Same ownership rule: the overload below calls ToList, so every matching row is
            // loaded before the context is disposed.
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<PointTolerance> GetList(Expression<Func<PointTolerance, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive false, a second filter keeps only rows with lDeleted 0 and
            // lActive not 0. A row with lActive 1 and lDeleted 0 is kept; lActive 0 or lDeleted 1
            // drops it. Both filters are translated to SQL, so the predicate may only use members
            // LINQ to SQL can translate, or ToList throws. Select(ob => ob) adds no projection.
            if (includeInactive)
                return db.PointTolerances.Where(predicate).Select(ob => ob).ToList<PointTolerance>();
            else
                return db.PointTolerances.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList<PointTolerance>();
        }

        /// <summary>
        /// Insert this record (always an insert, the data context is stateless)
        /// </summary>
        /// <returns></returns>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping must come first, so whatever control fields it sets are already on this
            // object when the arguments below are read. Calling it after the procedure would send
            // the earlier values.
            this.UpdateControlFields(db, StampType.AddStamp); // update all control fields
            // Starts at 0 and is passed by ref; the procedure writes the new key into it. If it
            // comes back null, .Value below throws InvalidOperationException.
            decimal? retval = 0;
            // Arguments are positional and must follow the procedure's parameter order. The key is
            // not sent because it comes back through retval, and neither the update stamps nor any
            // time field are sent. A new column must be added here at its matching position.
            db.spl_PointTolerances_INSERT(
                nPointUID,
                nToleranceUnitUID,
                nToleranceFormatUID,
                nTolerancePositiveUnitUID,
                nTolerancePositiveFormatUID,
                nToleranceNegativeUnitUID,
                nToleranceNegativeFormatUID,
                nReferenceToleranceUnitUID,
                nReferenceToleranceFormatUID,
                nErrorUnitUID,
                nErrorFormatUID,
                nToleranceErrorUnitUID,
                nToleranceErrorFormatUID,
                nTolerance,
                nTolerancePositive,
                nToleranceNegative,
                cToleranceReference,
                nReferenceTolerance,
                nReadingErrorPercent,
                nReadingErrorReferencePercent,
                nFullScaleErrorPercent,
                nFullScaleErrorReferencePercent,
                nSetErrorPercent,
                nSetFullScaleErrorPercent,
                nToleranceErrorPercent,
                nError,
                nToleranceError,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nAddFacilityUID,
                nAddUserUID,
                nImportUID,
                ref retval
               );
            // Copies the new key onto this object so that PrimaryKey, Update and Delete all target
            // the inserted row. The key setter raises notifications unless the field already held
            // that value.
            this.nPointToleranceUID = retval.Value;
            return retval.Value;
        }

        /// <summary>
        /// Update this record with all its fields (the data context is stateless)
        /// </summary>
        /// <returns></returns>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Same ordering rule as Insert, but with the update stamp, so whatever it sets is in
            // place before the update facility and user are read below.
            this.UpdateControlFields(db, StampType.UpdateStamp); // update all control fields

            // Here the key leads the list, and the update facility and user take the add pair's
            // place. Add stamps and all time fields are not sent, so changes to them on this
            // object do not reach the row through this call.
            db.spl_PointTolerances_UPDATE(
                nPointToleranceUID,
                nPointUID,
                nToleranceUnitUID,
                nToleranceFormatUID,
                nTolerancePositiveUnitUID,
                nTolerancePositiveFormatUID,
                nToleranceNegativeUnitUID,
                nToleranceNegativeFormatUID,
                nReferenceToleranceUnitUID,
                nReferenceToleranceFormatUID,
                nErrorUnitUID,
                nErrorFormatUID,
                nToleranceErrorUnitUID,
                nToleranceErrorFormatUID,
                nTolerance,
                nTolerancePositive,
                nToleranceNegative,
                cToleranceReference,
                nReferenceTolerance,
                nReadingErrorPercent,
                nReadingErrorReferencePercent,
                nFullScaleErrorPercent,
                nFullScaleErrorReferencePercent,
                nSetErrorPercent,
                nSetFullScaleErrorPercent,
                nToleranceErrorPercent,
                nError,
                nToleranceError,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nUpdateFacilityUID,
                nUpdateUserUID,
                nImportUID
               );
            // Returns true whenever the call returns without throwing; no row count from the
            // procedure is examined.
            return true;
        }

        /// <summary>
        /// Delete this record through the stored procedure
        /// </summary>
        /// <returns></returns>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Delete does not call UpdateControlFields, so the update user and facility it sends
            // are whatever this object already holds. The order is user then facility, the reverse
            // of Update's arguments.
            byte? retval = 0;
            db.spl_PointTolerances_DELETE(
                nPointToleranceUID,
                nUpdateUserUID,
                nUpdateFacilityUID,
                ref retval
               );
            // Returns the byte the procedure wrote into the output parameter; a null output makes
            // .Value throw InvalidOperationException.
            return retval.Value;
        }
        #endregion

        /// <summary>
        /// Primary key column. UpdateCheck.Never leaves it out of LINQ to SQL's optimistic
        /// concurrency comparison.
        /// </summary>
        [Column(Storage="_nPointToleranceUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal nPointToleranceUID
        {
            get
            {
                return this._nPointToleranceUID;
            }
            set
            {
                // Every column setter follows this pattern. It compares first, so assigning an
                // equal value raises nothing. Otherwise it raises the changing notification before
                // the field changes and the changed one after, naming the property by string.
                if ((this._nPointToleranceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointToleranceUID = value;
                    this.SendPropertyChanged("nPointToleranceUID");
                }
            }
        }
        
        /// <summary>
        /// Required, non-nullable link to Point. The helper ForeignKey attribute is given "Point",
        /// "Points" and "nPointUID", the same column the Point association uses as OtherKey.
        /// </summary>
        [Column(Storage="_nPointUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [bravator.Helpers.ForeignKey("Point", "Points", "nPointUID")]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal nPointUID
        {
            get
            {
                return this._nPointUID;
            }
            set
            {
                if ((this._nPointUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointUID = value;
                    this.SendPropertyChanged("nPointUID");
                }
            }
        }
        
        /// <summary>
        /// First of the nullable unit keys. The lifted != treats null and null as equal, so
        /// assigning null to a field that is already null raises nothing, while null against 5
        /// counts as a change.
        /// </summary>
        [Column(Storage="_nToleranceUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nToleranceUnitUID
        {
            get
            {
                return this._nToleranceUnitUID;
            }
            set
            {
                if ((this._nToleranceUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceUnitUID = value;
                    this.SendPropertyChanged("nToleranceUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Format keys carry the helper ForeignKey arguments "Format", "Formats" and "nFormatUID",
        /// mirroring the Unit arguments on the unit keys.
        /// </summary>
        [Column(Storage="_nToleranceFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nToleranceFormatUID
        {
            get
            {
                return this._nToleranceFormatUID;
            }
            set
            {
                if ((this._nToleranceFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceFormatUID = value;
                    this.SendPropertyChanged("nToleranceFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Read by TolerancePositiveUnit. Nothing in this class keeps it in step with
        /// nToleranceUnitUID.
        /// </summary>
        [Column(Storage="_nTolerancePositiveUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nTolerancePositiveUnitUID
        {
            get
            {
                return this._nTolerancePositiveUnitUID;
            }
            set
            {
                if ((this._nTolerancePositiveUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositiveUnitUID = value;
                    this.SendPropertyChanged("nTolerancePositiveUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Read by TolerancePositiveFormat through its ThisKey.
        /// </summary>
        [Column(Storage="_nTolerancePositiveFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nTolerancePositiveFormatUID
        {
            get
            {
                return this._nTolerancePositiveFormatUID;
            }
            set
            {
                if ((this._nTolerancePositiveFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositiveFormatUID = value;
                    this.SendPropertyChanged("nTolerancePositiveFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Key behind the ToleranceNegativeUnit association.
        /// </summary>
        [Column(Storage="_nToleranceNegativeUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nToleranceNegativeUnitUID
        {
            get
            {
                return this._nToleranceNegativeUnitUID;
            }
            set
            {
                if ((this._nToleranceNegativeUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegativeUnitUID = value;
                    this.SendPropertyChanged("nToleranceNegativeUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Key behind the ToleranceNegativeFormat association.
        /// </summary>
        [Column(Storage="_nToleranceNegativeFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nToleranceNegativeFormatUID
        {
            get
            {
                return this._nToleranceNegativeFormatUID;
            }
            set
            {
                if ((this._nToleranceNegativeFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegativeFormatUID = value;
                    this.SendPropertyChanged("nToleranceNegativeFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Key behind the ReferenceToleranceUnit association.
        /// </summary>
        [Column(Storage="_nReferenceToleranceUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nReferenceToleranceUnitUID
        {
            get
            {
                return this._nReferenceToleranceUnitUID;
            }
            set
            {
                if ((this._nReferenceToleranceUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceToleranceUnitUID = value;
                    this.SendPropertyChanged("nReferenceToleranceUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Key behind the ReferenceToleranceFormat association.
        /// </summary>
        [Column(Storage="_nReferenceToleranceFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nReferenceToleranceFormatUID
        {
            get
            {
                return this._nReferenceToleranceFormatUID;
            }
            set
            {
                if ((this._nReferenceToleranceFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceToleranceFormatUID = value;
                    this.SendPropertyChanged("nReferenceToleranceFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Read by ErrorUnit through its ThisKey.
        /// </summary>
        [Column(Storage="_nErrorUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nErrorUnitUID
        {
            get
            {
                return this._nErrorUnitUID;
            }
            set
            {
                if ((this._nErrorUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nErrorUnitUID = value;
                    this.SendPropertyChanged("nErrorUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Read by ErrorFormat through its ThisKey.
        /// </summary>
        [Column(Storage="_nErrorFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nErrorFormatUID
        {
            get
            {
                return this._nErrorFormatUID;
            }
            set
            {
                if ((this._nErrorFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nErrorFormatUID = value;
                    this.SendPropertyChanged("nErrorFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Read by ToleranceErrorUnit through its ThisKey.
        /// </summary>
        [Column(Storage="_nToleranceErrorUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public System.Nullable<decimal> nToleranceErrorUnitUID
        {
            get
            {
                return this._nToleranceErrorUnitUID;
            }
            set
            {
                if ((this._nToleranceErrorUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorUnitUID = value;
                    this.SendPropertyChanged("nToleranceErrorUnitUID");
                }
            }
        }
        
        /// <summary>
        /// Last of the twelve keys, read by ToleranceErrorFormat. Insert and Update send all twelve
        /// in this same declaration order.
        /// </summary>
        [Column(Storage="_nToleranceErrorFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public System.Nullable<decimal> nToleranceErrorFormatUID
        {
            get
            {
                return this._nToleranceErrorFormatUID;
            }
            set
            {
                if ((this._nToleranceErrorFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorFormatUID = value;
                    this.SendPropertyChanged("nToleranceErrorFormatUID");
                }
            }
        }
        
        /// <summary>
        /// Float maps to double. The setter's lifted != means that for NaN every assignment counts
        /// as a change, because NaN never equals itself.
        /// </summary>
        [Column(Storage="_nTolerance", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nTolerance
        {
            get
            {
                return this._nTolerance;
            }
            set
            {
                if ((this._nTolerance != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerance = value;
                    this.SendPropertyChanged("nTolerance");
                }
            }
        }
        
        /// <summary>
        /// No check ties nTolerancePositive to nToleranceNegative or to nTolerance. Any
        /// combination, including all null, is stored as given.
        /// </summary>
        [Column(Storage="_nTolerancePositive", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nTolerancePositive
        {
            get
            {
                return this._nTolerancePositive;
            }
            set
            {
                if ((this._nTolerancePositive != value))
                {
                    this.SendPropertyChanging();
                    this._nTolerancePositive = value;
                    this.SendPropertyChanged("nTolerancePositive");
                }
            }
        }
        
        /// <summary>
        /// Sent right after nTolerancePositive in both procedure calls.
        /// </summary>
        [Column(Storage="_nToleranceNegative", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nToleranceNegative
        {
            get
            {
                return this._nToleranceNegative;
            }
            set
            {
                if ((this._nToleranceNegative != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceNegative = value;
                    this.SendPropertyChanged("nToleranceNegative");
                }
            }
        }
        
        /// <summary>
        /// String != compares contents ordinally and case-sensitively, so changing only letter case
        /// raises notifications. A value longer than 50 characters fails StringLength wherever
        /// DataAnnotations validation runs.
        /// </summary>
        [Column(Storage="_cToleranceReference", DbType="NVarChar(50)", CanBeNull=true)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cToleranceReference
        {
            get
            {
                return this._cToleranceReference;
            }
            set
            {
                if ((this._cToleranceReference != value))
                {
                    this.SendPropertyChanging();
                    this._cToleranceReference = value;
                    this.SendPropertyChanged("cToleranceReference");
                }
            }
        }
        
        /// <summary>
        /// Sent between cToleranceReference and nReadingErrorPercent, the declaration order both
        /// procedure calls follow.
        /// </summary>
        [Column(Storage="_nReferenceTolerance", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nReferenceTolerance
        {
            get
            {
                return this._nReferenceTolerance;
            }
            set
            {
                if ((this._nReferenceTolerance != value))
                {
                    this.SendPropertyChanging();
                    this._nReferenceTolerance = value;
                    this.SendPropertyChanged("nReferenceTolerance");
                }
            }
        }
        
        /// <summary>
        /// The percent columns that follow are plain doubles. This class neither converts nor
        /// range-checks them, so 5 is stored as 5, not 0.05.
        /// </summary>
        [Column(Storage="_nReadingErrorPercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nReadingErrorPercent
        {
            get
            {
                return this._nReadingErrorPercent;
            }
            set
            {
                if ((this._nReadingErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingErrorPercent = value;
                    this.SendPropertyChanged("nReadingErrorPercent");
                }
            }
        }
        
        /// <summary>
        /// Sent directly after nReadingErrorPercent in both calls.
        /// </summary>
        [Column(Storage="_nReadingErrorReferencePercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nReadingErrorReferencePercent
        {
            get
            {
                return this._nReadingErrorReferencePercent;
            }
            set
            {
                if ((this._nReadingErrorReferencePercent != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingErrorReferencePercent = value;
                    this.SendPropertyChanged("nReadingErrorReferencePercent");
                }
            }
        }
        
        /// <summary>
        /// Sent directly before nFullScaleErrorReferencePercent in both calls.
        /// </summary>
        [Column(Storage="_nFullScaleErrorPercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nFullScaleErrorPercent
        {
            get
            {
                return this._nFullScaleErrorPercent;
            }
            set
            {
                if ((this._nFullScaleErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nFullScaleErrorPercent = value;
                    this.SendPropertyChanged("nFullScaleErrorPercent");
                }
            }
        }
        
        /// <summary>
        /// Last of the reading and full-scale percent group in the argument lists.
        /// </summary>
        [Column(Storage="_nFullScaleErrorReferencePercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nFullScaleErrorReferencePercent
        {
            get
            {
                return this._nFullScaleErrorReferencePercent;
            }
            set
            {
                if ((this._nFullScaleErrorReferencePercent != value))
                {
                    this.SendPropertyChanging();
                    this._nFullScaleErrorReferencePercent = value;
                    this.SendPropertyChanged("nFullScaleErrorReferencePercent");
                }
            }
        }
        
        /// <summary>
        /// nSetErrorPercent and nSetFullScaleErrorPercent are passed consecutively to both
        /// procedures.
        /// </summary>
        [Column(Storage="_nSetErrorPercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nSetErrorPercent
        {
            get
            {
                return this._nSetErrorPercent;
            }
            set
            {
                if ((this._nSetErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nSetErrorPercent = value;
                    this.SendPropertyChanged("nSetErrorPercent");
                }
            }
        }
        
        /// <summary>
        /// Precedes nToleranceErrorPercent in both argument lists.
        /// </summary>
        [Column(Storage="_nSetFullScaleErrorPercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nSetFullScaleErrorPercent
        {
            get
            {
                return this._nSetFullScaleErrorPercent;
            }
            set
            {
                if ((this._nSetFullScaleErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nSetFullScaleErrorPercent = value;
                    this.SendPropertyChanged("nSetFullScaleErrorPercent");
                }
            }
        }
        
        /// <summary>
        /// Sent before nError and nToleranceError in both calls.
        /// </summary>
        [Column(Storage="_nToleranceErrorPercent", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nToleranceErrorPercent
        {
            get
            {
                return this._nToleranceErrorPercent;
            }
            set
            {
                if ((this._nToleranceErrorPercent != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceErrorPercent = value;
                    this.SendPropertyChanged("nToleranceErrorPercent");
                }
            }
        }
        
        /// <summary>
        /// nError and nToleranceError are the last measured values before the int flags in every
        /// procedure argument list.
        /// </summary>
        [Column(Storage="_nError", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nError
        {
            get
            {
                return this._nError;
            }
            set
            {
                if ((this._nError != value))
                {
                    this.SendPropertyChanging();
                    this._nError = value;
                    this.SendPropertyChanged("nError");
                }
            }
        }
        
        /// <summary>
        /// Last nullable double, stored as given with no derivation from nError or the percent
        /// fields.
        /// </summary>
        [Column(Storage="_nToleranceError", DbType="Float", CanBeNull=true)]
        public System.Nullable<double> nToleranceError
        {
            get
            {
                return this._nToleranceError;
            }
            set
            {
                if ((this._nToleranceError != value))
                {
                    this.SendPropertyChanging();
                    this._nToleranceError = value;
                    this.SendPropertyChanged("nToleranceError");
                }
            }
        }
        
        /// <summary>
        /// Overrides a base member, so base-class code can read and set the flag through
        /// MetTrackModel. GetList's filter tests it only for non-zero, so any value other than 0,
        /// such as 2, counts as active.
        /// </summary>
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// In the GetList filter only exactly 0 counts as not deleted. Delete itself does not set
        /// this field on the object.
        /// </summary>
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// Sent to both Insert and Update but not used by any filter in this class.
        /// </summary>
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// Like the other flags, an int mapped to a NOT NULL column, so a new instance carries 0
        /// until assigned.
        /// </summary>
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// The add facility and user are sent only by Insert; Update sends the update pair in their
        /// place.
        /// </summary>
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// Sent right after nAddFacilityUID and before nImportUID in the insert call.
        /// </summary>
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// Not passed to Insert or Update, so a value set here does not reach the row through those
        /// methods.
        /// </summary>
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// Sent by Update and by Delete. Delete passes it as the third argument, after the user.
        /// </summary>
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// Delete reads this without restamping, so it sends whatever value was last assigned or
        /// loaded.
        /// </summary>
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// Like tAddTime, not passed to Insert or Update.
        /// </summary>
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// Required and non-nullable, yet no procedure call in this class passes it.
        /// </summary>
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// The only nullable time column; no procedure call in this class passes it.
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
        /// Passed as the last input argument to both Insert and Update.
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
        /// Storage fields named by the Association attributes below. Each is a plain reference, not
        /// an EntityRef.
        /// </summary>
        private Unit _ErrorUnit;
        
        private Unit _ReferenceToleranceUnit;
        
        private Unit _ToleranceErrorUnit;
        
        private Unit _ToleranceNegativeUnit;
        
        private Unit _TolerancePositiveUnit;
        
        private Unit _ToleranceUnit;
        
        private Format _ErrorFormat;
        
        private Format _ReferenceToleranceFormat;
        
        private Format _ToleranceErrorFormat;
        
        private Format _ToleranceFormat;
        
        private Format _ToleranceNegativeFormat;
        
        private Format _TolerancePositiveFormat;
        
        /// <summary>
        /// Storage field for the Point association.
        /// </summary>
        private Point _Point;
        
        /// <summary>
        /// The six Unit associations share the Unit_PointTolerance name stem with distinct
        /// suffixes, which must stay unique. The setter only stores the object: it neither raises
        /// notifications nor updates nErrorUnitUID.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance", Storage="_ErrorUnit", ThisKey="nErrorUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit ErrorUnit
        {
            get
            {
                return this._ErrorUnit;
            }
            set
            {
                this._ErrorUnit = value;
            }
        }
        
        /// <summary>
        /// Joins on nReferenceToleranceUnitUID. Assigning a Unit here leaves that key unchanged, so
        /// Insert and Update still send the old key.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance1", Storage="_ReferenceToleranceUnit", ThisKey="nReferenceToleranceUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit ReferenceToleranceUnit
        {
            get
            {
                return this._ReferenceToleranceUnit;
            }
            set
            {
                this._ReferenceToleranceUnit = value;
            }
        }
        
        /// <summary>
        /// EditorBrowsable Never hides it from IntelliSense, but it stays public and usable from
        /// code.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance2", Storage="_ToleranceErrorUnit", ThisKey="nToleranceErrorUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit ToleranceErrorUnit
        {
            get
            {
                return this._ToleranceErrorUnit;
            }
            set
            {
                this._ToleranceErrorUnit = value;
            }
        }
        
        /// <summary>
        /// Links nToleranceNegativeUnitUID to Unit.nUnitUID; the suffix 3 does not follow
        /// declaration order.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance3", Storage="_ToleranceNegativeUnit", ThisKey="nToleranceNegativeUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit ToleranceNegativeUnit
        {
            get
            {
                return this._ToleranceNegativeUnit;
            }
            set
            {
                this._ToleranceNegativeUnit = value;
            }
        }
        
        /// <summary>
        /// Pairs by name with TolerancePositiveFormat, but the two use separate keys, and nothing
        /// ties them together.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance4", Storage="_TolerancePositiveUnit", ThisKey="nTolerancePositiveUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit TolerancePositiveUnit
        {
            get
            {
                return this._TolerancePositiveUnit;
            }
            set
            {
                this._TolerancePositiveUnit = value;
            }
        }
        
        /// <summary>
        /// Named with suffix 5 although it joins the first unit key declared; a rename needs a name
        /// still unique within the mapping.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Unit_PointTolerance5", Storage="_ToleranceUnit", ThisKey="nToleranceUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Unit ToleranceUnit
        {
            get
            {
                return this._ToleranceUnit;
            }
            set
            {
                this._ToleranceUnit = value;
            }
        }
        
        /// <summary>
        /// The Format associations mirror the Unit ones, joining each format key to
        /// Format.nFormatUID under Format_PointTolerance names.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance", Storage="_ErrorFormat", ThisKey="nErrorFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format ErrorFormat
        {
            get
            {
                return this._ErrorFormat;
            }
            set
            {
                this._ErrorFormat = value;
            }
        }
        
        /// <summary>
        /// Joins on nReferenceToleranceFormatUID; setting it leaves that key untouched.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance1", Storage="_ReferenceToleranceFormat", ThisKey="nReferenceToleranceFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format ReferenceToleranceFormat
        {
            get
            {
                return this._ReferenceToleranceFormat;
            }
            set
            {
                this._ReferenceToleranceFormat = value;
            }
        }
        
        /// <summary>
        /// Joins on nToleranceErrorFormatUID with the same store-only setter.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance2", Storage="_ToleranceErrorFormat", ThisKey="nToleranceErrorFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format ToleranceErrorFormat
        {
            get
            {
                return this._ToleranceErrorFormat;
            }
            set
            {
                this._ToleranceErrorFormat = value;
            }
        }
        
        /// <summary>
        /// Joins on nToleranceFormatUID although its suffix is 3.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance3", Storage="_ToleranceFormat", ThisKey="nToleranceFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format ToleranceFormat
        {
            get
            {
                return this._ToleranceFormat;
            }
            set
            {
                this._ToleranceFormat = value;
            }
        }
        
        /// <summary>
        /// Joins on nToleranceNegativeFormatUID; the setter raises no notification.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance4", Storage="_ToleranceNegativeFormat", ThisKey="nToleranceNegativeFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format ToleranceNegativeFormat
        {
            get
            {
                return this._ToleranceNegativeFormat;
            }
            set
            {
                this._ToleranceNegativeFormat = value;
            }
        }
        
        /// <summary>
        /// Last Format link. As with the rest, JsonIgnore and ScriptIgnore mean serialized output
        /// carries only nTolerancePositiveFormatUID, not the Format object.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Format_PointTolerance5", Storage="_TolerancePositiveFormat", ThisKey="nTolerancePositiveFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Format TolerancePositiveFormat
        {
            get
            {
                return this._TolerancePositiveFormat;
            }
            set
            {
                this._TolerancePositiveFormat = value;
            }
        }
        
        /// <summary>
        /// Links to the owning Point through nPointUID on both sides; it is the only association
        /// built on a required key.
        /// </summary>
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name="Point_PointTolerance", Storage="_Point", ThisKey="nPointUID", OtherKey="nPointUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never), ScriptIgnore]
        public Point Point
        {
            get
            {
                return this._Point;
            }
            // Assigning a Point does not change nPointUID, so the row keeps its old owner when
            // Update runs.
            set
            {
                this._Point = value;
            }
        }
    }
}
