/*
 * Maps one row of dbo.PointStandardReadings to a LINQ to SQL entity and wraps the stored
 * procedures that number, read, list, insert, update and delete those rows. Each static read
 * method comes in two forms: a public one that opens and disposes its own NorbetraWebDataContext,
 * and an internal one that runs against a context the caller supplies so several calls can share
 * it. Insert and Update call the inherited UpdateControlFields before sending the property values
 * to a procedure, while Delete sends the key and update fields as they stand. Every column
 * property raises change notifications only when its value actually changes. The four association
 * properties hold related objects without touching the key columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Data.Linq.Mapping;
/// <summary>
/// Methods, properties, and data for PointStandardReading
/// </summary>
namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key property for WCF Data Services, and the Table attribute binds
    /// the class to dbo.PointStandardReadings. That is the same table TableName returns without its
    /// schema prefix.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nPointStandardReadingUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.PointStandardReadings")]
    public class PointStandardReading : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. Each column attribute points its Storage at one
        /// of these, so LINQ to SQL reads and writes the field directly when it materializes rows,
        /// without going through the setters or their notifications.
        /// </summary>
        private decimal _nPointStandardReadingUID;

        private decimal _nPointStandardUID;

        private System.Nullable<decimal> _nReadingUnitUID;

        private System.Nullable<decimal> _nReadingFormatUID;

        private decimal _nAssetUID;

        private System.Nullable<int> _nReadingOrdinal;

        private System.Nullable<double> _nReading;

        private System.Nullable<System.DateTime> _tReadingDateTime;

        private string _cReadingUnit;

        private string _cReadingLabel;

        private string _cReadingType;

        /// <summary>
        /// The l-prefixed flags are ints, not bools. The filtered GetList treats lDeleted == 0 as
        /// not deleted and any nonzero lActive as active.
        /// </summary>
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

        /// <summary>
        /// Related objects for the four associations. They are independent of the key fields above:
        /// changing one does not change the other.
        /// </summary>
        private PointStandard _PointStandard;

        private Asset _Asset;

        private Unit _ReadingUnit;

        private Format _ReadingFormat;

        /// <summary>
        /// Runs once, before the first use of the type. The provider makes TypeDescriptor-based
        /// readers, such as data-annotation validation, see the attributes of any associated
        /// metadata class as if they were declared here.
        /// </summary>
        static PointStandardReading()
        {
            // applies the MetadataType attribute
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStandardReading)), typeof(PointStandardReading));
        }

        // constructor
        public PointStandardReading()
        {
            // The assignment goes through the property setter, and -1 differs from the default 0,
            // so the change notifications fire during construction. Insert later replaces -1 with
            // the key the procedure returns.
            nPointStandardReadingUID = -1;
        }


        /// <summary>
        /// Excluded from both JavaScriptSerializer and Json.NET output, so serialized readings
        /// carry only data properties.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName
        {
            get
            {
                // Must stay equal to the table in the Table attribute (without the schema) and to
                // the name passed to spl_NextUID.
                return "PointStandardReadings";
            }
        }


        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                // Matches the name of the key property and the DataServiceKey argument.
                return "nPointStandardReadingUID";
            }
        }


        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                // Reads through the property, so it is -1 on a new instance until Insert or a
                // retrieval fills it.
                return nPointStandardReadingUID;
            }
        }

        public static decimal GetNewUID()
        {
            // The context is disposed as soon as the value returns. A decimal result keeps no link
            // to the context, so nothing breaks afterwards.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string retVal = "";
            // The procedure hands back the next identifier through the ref string argument, not
            // through a return value.
            db.spl_NextUID("PointStandardReadings", "", false, ref retVal);
            // decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number. For example, "1042" becomes 1042.
            return decimal.Parse(retVal);
        }

        public static PointStandardReading Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Uses the caller's context, which stays open after the call and remains the caller's to
        /// dispose.
        /// </summary>
        internal static PointStandardReading Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row, so callers must check.
            // If it returned several rows, only the first is kept.
            return db.spl_PointStandardReadings_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Passing no argument lists only rows the procedure treats as active.
        /// </summary>
        public static IQueryable<PointStandardReading> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<PointStandardReading> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and buffers every row immediately. A procedure result can
            // be enumerated only once, and the public overload disposes the context right after
            // this returns. AsQueryable then wraps the in-memory list, so any further Where or
            // OrderBy a caller adds runs in memory, not in SQL.
            return db.spl_PointStandardReadings_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other GetList overloads, this one queries the mapped table directly instead
        /// of calling the list procedure.
        /// </summary>
        public static IEnumerable<PointStandardReading> GetList(Expression<Func<PointStandardReading, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree that LINQ to SQL translates to SQL. It may use only
        /// mapped members and translatable calls; anything else throws NotSupportedException when
        /// ToList runs the query.
        /// </summary>
        internal static IEnumerable<PointStandardReading> GetList(Expression<Func<PointStandardReading, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, rows flagged deleted or inactive come back too.
            if (includeInactive)
            {
                // no extra delete or inactive criteria
                return db.PointStandardReadings.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Both Where calls end up in the same SQL filter. For example, a row with lActive
                // = 2 and lDeleted = 0 is returned, while lActive = 1 with lDeleted = 1, or
                // lActive = 0 with lDeleted = 0, is dropped. ToList materializes the rows before
                // the public overload disposes the context.
                return db.PointStandardReadings
                    .Where(predicate)
                    .Where(w => w.lDeleted == 0 && w.lActive != 0)
                    .Select(ob => ob).ToList();
            }
        }


        /// <summary>
        /// Returns the new key and also stores it on this instance.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Runs before the procedure call so that whatever control fields it sets are the
            // values sent in the insert.
            UpdateControlFields(db, StampType.AddStamp);
            // Starts at 0 and is overwritten by the procedure through the ref argument.
            System.Nullable<decimal> retVal = 0;
            // Arguments are positional and must follow the procedure's parameter order. The key is
            // not sent because the procedure produces it. tAddTime, tUpdateTime, tMobileTime and
            // tSystemUpdateTime are not among the arguments; only the add user and facility are.
            db.spl_PointStandardReadings_INSERT(this.nPointStandardUID, this.nReadingUnitUID, this.nReadingFormatUID, this.nAssetUID, this.nReadingOrdinal, this.nReading, this.tReadingDateTime, this.cReadingUnit, this.cReadingLabel, this.cReadingType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref retVal);
            // Writing the key back lets a later Update or Delete on the same instance target the
            // new row instead of -1. .Value throws InvalidOperationException if the procedure sets
            // the output to null.
            this.nPointStandardReadingUID = retVal.Value;
            return retVal.Value;
        }


        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamps before the call, as in Insert, so any stamped values are the ones the update
            // receives.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The key goes first to identify the row. The update user and facility replace the add
            // ones used by Insert, and nImportUID is sent again.
            db.spl_PointStandardReadings_UPDATE(this.nPointStandardReadingUID, this.nPointStandardUID, this.nReadingUnitUID, this.nReadingFormatUID, this.nAssetUID, this.nReadingOrdinal, this.nReading, this.tReadingDateTime, this.cReadingUnit, this.cReadingLabel, this.cReadingType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result is true whenever the procedure call returns without throwing; the
            // procedure's outcome is not inspected.
            return true;
        }


        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Filled by the procedure through the ref argument; its value is what Delete returns.
            System.Nullable<byte> retVal = 0;
            // No UpdateControlFields call happens here. The update user and facility passed are
            // whatever the instance holds, for example values from retrieval or from an earlier
            // Update.
            db.spl_PointStandardReadings_DELETE(this.nPointStandardReadingUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref retVal);
            // .Value throws InvalidOperationException if the procedure sets the output to null.
            return retVal.Value;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic-concurrency comparison.
        /// Required on a non-nullable decimal is always satisfied, including for -1 or 0, because
        /// the value is never null.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nPointStandardReadingUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nPointStandardReadingUID
        {
            get
            {
                return this._nPointStandardReadingUID;
            }
            set
            {
                // The equality guard skips both notifications when the value is unchanged. For
                // example, setting 5 twice notifies only once.
                if ((this._nPointStandardReadingUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointStandardReadingUID = value;
                    this.SendPropertyChanged("nPointStandardReadingUID");
                }
            }
        }

        /// <summary>
        /// The ForeignKey helper's first argument matches the associated type and its last matches
        /// the association's OtherKey on the PointStandard property below.
        /// </summary>
        [Required, bravator.Helpers.ForeignKey("PointStandard", "PointStandards", "nPointStandardUID"), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nPointStandardUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nPointStandardUID
        {
            get
            {
                return this._nPointStandardUID;
            }
            set
            {
                if ((this._nPointStandardUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointStandardUID = value;
                    this.SendPropertyChanged("nPointStandardUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a reading may have no unit. The helper's first argument is the type name
        /// "Unit", not the property name ReadingUnit.
        /// </summary>
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID"), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nReadingUnitUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nReadingUnitUID
        {
            get
            {
                return this._nReadingUnitUID;
            }
            set
            {
                // The nullable comparison is lifted: null to null raises nothing, while null to 3
                // or 3 to null raises both notifications.
                if ((this._nReadingUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingUnitUID = value;
                    this.SendPropertyChanged("nReadingUnitUID");
                }
            }
        }

        /// <summary>
        /// Nullable like the unit key; it pairs with ReadingFormat through nFormatUID.
        /// </summary>
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID"), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nReadingFormatUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nReadingFormatUID
        {
            get
            {
                return this._nReadingFormatUID;
            }
            set
            {
                if ((this._nReadingFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingFormatUID = value;
                    this.SendPropertyChanged("nReadingFormatUID");
                }
            }
        }

        /// <summary>
        /// Required key column; it pairs with the Asset association below through nAssetUID.
        /// </summary>
        [Required, bravator.Helpers.ForeignKey("Asset", "Assets", "nAssetUID"), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }

        /// <summary>
        /// Nullable int; sent as-is to both the insert and update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nReadingOrdinal", DbType = "Int", CanBeNull = true)]
        public System.Nullable<int> nReadingOrdinal
        {
            get
            {
                return this._nReadingOrdinal;
            }
            set
            {
                if ((this._nReadingOrdinal != value))
                {
                    this.SendPropertyChanging();
                    this._nReadingOrdinal = value;
                    this.SendPropertyChanged("nReadingOrdinal");
                }
            }
        }

        /// <summary>
        /// Stored as SQL Float, which matches double. A null means no value was recorded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nReading", DbType = "Float", CanBeNull = true)]
        public System.Nullable<double> nReading
        {
            get
            {
                return this._nReading;
            }
            set
            {
                // NaN never equals itself, so assigning NaN when the value is already NaN still
                // raises both notifications every time.
                if ((this._nReading != value))
                {
                    this.SendPropertyChanging();
                    this._nReading = value;
                    this.SendPropertyChanged("nReading");
                }
            }
        }

        /// <summary>
        /// Nullable reading time, distinct from the add, update and mobile stamp times.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tReadingDateTime", DbType = "DateTime", CanBeNull = true)]
        public System.Nullable<System.DateTime> tReadingDateTime
        {
            get
            {
                return this._tReadingDateTime;
            }
            set
            {
                if ((this._tReadingDateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tReadingDateTime = value;
                    this.SendPropertyChanged("tReadingDateTime");
                }
            }
        }

        /// <summary>
        /// StringLength(50) mirrors NVarChar(50) for data-annotation validation. The setter itself
        /// accepts any length.
        /// </summary>
        [StringLength(50), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cReadingUnit", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingUnit
        {
            get
            {
                return this._cReadingUnit;
            }
            set
            {
                // String != compares content ordinally, so an equal string from another instance
                // raises nothing, while "m" to "M" does.
                if ((this._cReadingUnit != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingUnit = value;
                    this.SendPropertyChanged("cReadingUnit");
                }
            }
        }

        [StringLength(50), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cReadingLabel", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingLabel
        {
            get
            {
                return this._cReadingLabel;
            }
            set
            {
                if ((this._cReadingLabel != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingLabel = value;
                    this.SendPropertyChanged("cReadingLabel");
                }
            }
        }

        /// <summary>
        /// Same 50-character limit and nullable mapping as the other two text columns.
        /// </summary>
        [StringLength(50), global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cReadingType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cReadingType
        {
            get
            {
                return this._cReadingType;
            }
            set
            {
                if ((this._cReadingType != value))
                {
                    this.SendPropertyChanging();
                    this._cReadingType = value;
                    this.SendPropertyChanged("cReadingType");
                }
            }
        }

        /// <summary>
        /// Overrides the MetTrackModel member. The filtered GetList reads it in SQL through this
        /// mapping.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Nonzero marks the row as deleted for the filtered GetList, whatever lActive holds.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Sent by both the insert and update procedures, like the other three flags.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// The add-stamp user and facility are sent only by Insert; Update and Delete send the
        /// update pair instead.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
        /// Mapped and overridable, but not passed to any procedure in this class.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Non-nullable like the other stamp times, and likewise not sent to any procedure here.
        /// </summary>
        [Required, global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only nullable stamp time; it is not passed to any procedure in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// Nullable and sent by both Insert and Update, so a null here is written as null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// Hidden from both serializers and from IntelliSense. The association joins
        /// nPointStandardUID to PointStandard's key, and IsForeignKey marks this side as the one
        /// holding the key.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "PointStandard_PointStandardReading", Storage = "_PointStandard", ThisKey = "nPointStandardUID", OtherKey = "nPointStandardUID", IsForeignKey = true)]
        public PointStandard PointStandard
        {
            get
            {
                return this._PointStandard;
            }
            set
            {
                // Only stores the reference, with no notification and no change to
                // nPointStandardUID. Assigning a different PointStandard leaves the key as it was,
                // and the procedures send only the key.
                this._PointStandard = value;
            }
        }

        /// <summary>
        /// Joins nAssetUID to the Asset key, with the same serializer and IntelliSense hiding.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Asset_PointStandardReading", Storage = "_Asset", ThisKey = "nAssetUID", OtherKey = "nAssetUID", IsForeignKey = true)]
        public Asset Asset
        {
            get
            {
                return this._Asset;
            }
            set
            {
                // Like the other association setters, this does not update nAssetUID.
                this._Asset = value;
            }
        }

        /// <summary>
        /// A nullable ThisKey (nReadingUnitUID) joins to nUnitUID, so this may stay null when no
        /// unit is set.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Unit_PointStandardReading", Storage = "_ReadingUnit", ThisKey = "nReadingUnitUID", OtherKey = "nUnitUID", IsForeignKey = true)]
        public Unit ReadingUnit
        {
            get
            {
                return this._ReadingUnit;
            }
            set
            {
                // Setting the unit object does not copy its key into nReadingUnitUID.
                this._ReadingUnit = value;
            }
        }

        /// <summary>
        /// Joins the nullable nReadingFormatUID to nFormatUID.
        /// </summary>
        [ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Format_PointStandardReading", Storage = "_ReadingFormat", ThisKey = "nReadingFormatUID", OtherKey = "nFormatUID", IsForeignKey = true)]
        public Format ReadingFormat
        {
            get
            {
                return this._ReadingFormat;
            }
            set
            {
                // Stores the reference only; nReadingFormatUID must be set separately for the
                // procedures to see it.
                this._ReadingFormat = value;
            }
        }


    } //class
}
