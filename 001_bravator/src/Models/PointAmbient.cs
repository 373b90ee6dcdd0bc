/*
 * Maps one row of dbo.PointAmbients to a LINQ to SQL entity: a point key, optional pressure,
 * temperature and humidity readings, a unit key and a format key for each reading, and the status
 * and audit columns it inherits from MetTrackModel. Each static read method has a public overload
 * that opens and disposes its own NorbetraWebDataContext, and an internal overload that runs on a
 * caller's context so several calls can share one. Reads use the RETRIEVE and LIST stored
 * procedures or a LINQ query on db.PointAmbients. Writes go through the Insert, Update and Delete
 * overrides, which pass the current property values to the matching stored procedures.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq.Mapping;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Data.Services.Common;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Newtonsoft.Json;
    using System.Web.Script.Serialization;

    [DataServiceKey("nPointAmbientUID")]
    [Table(Name="dbo.PointAmbients")]
    public class PointAmbient : MetTrackModel
    {
        /// <summary>
        /// Runs once per type, before the first instance or static member is used. It registers a
        /// TypeDescriptor provider for PointAmbient so TypeDescriptor lookups also see attributes
        /// from an associated metadata type, if one is declared.
        /// </summary>
        static PointAmbient()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointAmbient)), typeof(PointAmbient));
        }

        /// <summary>
        /// Backing fields for the mapped columns. The Column attributes name them through Storage,
        /// so LINQ to SQL writes these fields directly when it loads a row, without running the
        /// setters or their change events.
        /// </summary>
        private decimal _nPointAmbientUID;
        private decimal _nPointUID;
        private Nullable<decimal> _nAmbientPressureUnitUID;
        private Nullable<decimal> _nAmbientPressureFormatUID;
        private Nullable<decimal> _nAmbientTemperatureUnitUID;
        private Nullable<decimal> _nAmbientTemperatureFormatUID;
        private Nullable<decimal> _nAmbientHumidityUnitUID;
        private Nullable<decimal> _nAmbientHumidityFormatUID;
        /// <summary>
        /// Readings are nullable doubles to match the nullable Float columns, so a reading can be
        /// absent apart from its unit and format keys.
        /// </summary>
        private Nullable<double> _nAmbientPressure;
        private Nullable<double> _nAmbientTemperature;
        private Nullable<double> _nAmbientHumidity;
        /// <summary>
        /// The status flags are ints, not bools. GetList treats any nonzero lActive as active, and
        /// only an lDeleted of exactly 0 as not deleted.
        /// </summary>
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
        private Nullable<decimal> _nImportUID;

        /// <summary>
        /// Hold the related Unit, Format and Point objects. Nothing in this class loads them or
        /// keeps them in step with the matching key fields.
        /// </summary>
        private Unit _AmbientHumidityUnit;
        private Unit _AmbientPressureUnit;
        private Unit _AmbientTemperatureUnit;
        private Format _AmbientHumidityFormat;
        private Format _AmbientPressureFormat;
        private Format _AmbientTemperatureFormat;
        private Point _Point;

        /// <summary>
        /// The key starts at -1 rather than the default 0, so an unsaved object has a key set apart
        /// from it. Insert replaces it with the key the insert procedure returns.
        /// </summary>
        public PointAmbient()
        {
            this.nPointAmbientUID = -1;
        }

        /// <summary>
        /// Both ignore attributes keep this property out of Json.NET and JavaScriptSerializer
        /// output, so the table name is not sent to clients.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get
            {
                return "PointAmbients";
            }
        }

        /// <summary>
        /// Gives the base class the key column's name as a string. It must match the
        /// nPointAmbientUID property and the DataServiceKey attribute.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName
        {
            get
            {
                return "nPointAmbientUID";
            }
        }

        /// <summary>
        /// Reads the mapped key property, so before Insert it is -1 and after Insert it is the key
        /// from the database.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get
            {
                return nPointAmbientUID;
            }
        }

        //static methods

        public static decimal GetNewUID()
        {
            // The context is disposed when the using block ends. This is safe here because the
            // internal overload has already turned the procedure's output into a decimal.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return PointAmbient.GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure returns the next UID through a ref string. It starts empty so the
            // variable is assigned before the call.
            string newUID = "";
            db.spl_NextUID("PointAmbients", "", false, ref newUID);

            // Decimal.Parse uses the current culture. If the procedure leaves the string empty or
            // non-numeric it throws FormatException, and if it sets it to null it throws
            // ArgumentNullException.
            return Decimal.Parse(newUID);
        }

        public static PointAmbient Retrieve(decimal id)
        {
            // The result is built by FirstOrDefault inside the using block, so the returned object
            // is complete before the context is disposed.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return PointAmbient.Retrieve(id, db);
            }
        }

        internal static PointAmbient Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row matches the id, so callers must check for
            // null. If the procedure returns several rows, only the first is used.
            return db.spl_PointAmbients_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<PointAmbient> GetList(bool includeInactive = false)
        {
            // The internal overload copies the rows into a list, so the query stays usable after
            // this context is disposed.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return PointAmbient.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<PointAmbient> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive becomes 1 or 0 for the procedure. ToList runs the procedure at once.
            // AsQueryable then wraps the in-memory list, so further LINQ on the result runs in
            // memory, not in SQL.
            return db.spl_PointAmbients_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<PointAmbient>();
        }
        public static IEnumerable<PointAmbient> GetList(Expression<Func<PointAmbient, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Returns a materialized list, not a deferred query, so it is already complete
                // when the context is disposed.
                return PointAmbient.GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<PointAmbient> GetList(Expression<Func<PointAmbient, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is an expression tree that LINQ to SQL translates to SQL against the
            // table. It must use only members and methods that can be translated, or running the
            // query throws.
            if (includeInactive) return db.PointAmbients.Where(predicate).Select(ob => ob).ToList();
            // Without includeInactive, rows are kept only when lDeleted is 0 and lActive is
            // nonzero. For example, lActive 2 with lDeleted 0 is kept, and lActive 1 with lDeleted
            // 1 is dropped. ToList runs the query while the context is still open.
            return db.PointAmbients.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        //instance methods

        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Runs first so any control fields it stamps are already set when the property values
            // are passed to the insert procedure.
            UpdateControlFields(db, StampType.AddStamp);

            // new decimal() gives a non-null 0. The procedure overwrites it through the ref
            // parameter with the new key. If the procedure sets it to null, ret.Value throws
            // InvalidOperationException.
            decimal? ret = new decimal();

            // Only the add user and add facility are passed from the audit fields. tAddTime, the
            // update fields, tMobileTime and tSystemUpdateTime are not arguments, so their values
            // here are not written by this call.
            db.spl_PointAmbients_INSERT(nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref ret);
            // Saving the returned key through the property raises change events and updates
            // PrimaryKey, so later Update or Delete calls on this object target the new row.
            nPointAmbientUID = ret.Value;

            return ret.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamps with UpdateStamp before the call, so the update user and update facility sent
            // below are the stamped values.
            UpdateControlFields(db, StampType.UpdateStamp);

            // The key is passed first to pick the row. Only the update user and update facility
            // are passed from the audit fields; the add fields and times are not arguments.
            db.spl_PointAmbients_UPDATE(nPointAmbientUID, nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // Returns true whenever the procedure call does not throw. The procedure's row count
            // or other outcome is not read.
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Starts as a non-null 0 that the delete procedure overwrites through the ref
            // parameter. If the procedure sets it to null, ret.Value throws
            // InvalidOperationException.
            byte? ret = new byte();
            // UpdateControlFields is not called before this, so the update user and update
            // facility passed here are whatever this object already holds.
            db.spl_PointAmbients_DELETE(nPointAmbientUID, nUpdateUserUID, nUpdateFacilityUID, ref ret);

            return ret.Value;
        }

        /// <summary>
        /// IsPrimaryKey marks this column as the entity's identity for LINQ to SQL.
        /// UpdateCheck.Never leaves it out of optimistic concurrency checks.
        /// </summary>
        [Column(Storage="_nPointAmbientUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        [Required]
        public decimal nPointAmbientUID
        {
            get
            {
                return this._nPointAmbientUID;
            }
            set
            {
                // Every mapped setter follows this pattern. It compares first, then raises
                // changing, assigns, and raises changed with the property name. Assigning the
                // value already held raises no events.
                if ((this._nPointAmbientUID != value))
                {
                    this.SendPropertyChanging();
                    this._nPointAmbientUID = value;
                    this.SendPropertyChanged("nPointAmbientUID");
                }
            }
        }

        /// <summary>
        /// Required and NOT NULL mean every row needs a point. Because the type is a non-nullable
        /// decimal, an unset key is 0, not null, and still counts as present to Required.
        /// </summary>
        [Column(Storage="_nPointUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [bravator.Helpers.ForeignKey("Point", "Points", "nPointUID")]
        [Required]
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
        /// Nullable, so a reading can have no pressure unit. A null key here pairs with a null
        /// AmbientPressureUnit.
        /// </summary>
        [Column(Storage="_nAmbientPressureUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public Nullable<decimal> nAmbientPressureUnitUID
        {
            get
            {
                return this._nAmbientPressureUnitUID;
            }
            set
            {
                // Lifted comparison on decimal?: null against null counts as equal and raises no
                // events, while null against a value counts as a change.
                if ((this._nAmbientPressureUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressureUnitUID = value;
                    this.SendPropertyChanged("nAmbientPressureUnitUID");
                }
            }
        }

        /// <summary>
        /// Each reading has its own unit key and format key. Pressure, temperature and humidity
        /// therefore point to separate Unit and Format rows.
        /// </summary>
        [Column(Storage="_nAmbientPressureFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public Nullable<decimal> nAmbientPressureFormatUID
        {
            get
            {
                return this._nAmbientPressureFormatUID;
            }
            set
            {
                if ((this._nAmbientPressureFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressureFormatUID = value;
                    this.SendPropertyChanged("nAmbientPressureFormatUID");
                }
            }
        }

        [Column(Storage="_nAmbientTemperatureUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public Nullable<decimal> nAmbientTemperatureUnitUID
        {
            get
            {
                return this._nAmbientTemperatureUnitUID;
            }
            set
            {
                if ((this._nAmbientTemperatureUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperatureUnitUID = value;
                    this.SendPropertyChanged("nAmbientTemperatureUnitUID");
                }
            }
        }

        [Column(Storage="_nAmbientTemperatureFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public Nullable<decimal> nAmbientTemperatureFormatUID
        {
            get
            {
                return this._nAmbientTemperatureFormatUID;
            }
            set
            {
                if ((this._nAmbientTemperatureFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperatureFormatUID = value;
                    this.SendPropertyChanged("nAmbientTemperatureFormatUID");
                }
            }
        }

        [Column(Storage="_nAmbientHumidityUnitUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Unit", "Units", "nUnitUID")]
        public Nullable<decimal> nAmbientHumidityUnitUID
        {
            get
            {
                return this._nAmbientHumidityUnitUID;
            }
            set
            {
                if ((this._nAmbientHumidityUnitUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidityUnitUID = value;
                    this.SendPropertyChanged("nAmbientHumidityUnitUID");
                }
            }
        }

        [Column(Storage="_nAmbientHumidityFormatUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [bravator.Helpers.ForeignKey("Format", "Formats", "nFormatUID")]
        public Nullable<decimal> nAmbientHumidityFormatUID
        {
            get
            {
                return this._nAmbientHumidityFormatUID;
            }
            set
            {
                if ((this._nAmbientHumidityFormatUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidityFormatUID = value;
                    this.SendPropertyChanged("nAmbientHumidityFormatUID");
                }
            }
        }

        /// <summary>
        /// DbType Float is SQL Server's 8-byte float, which matches double.
        /// </summary>
        [Column(Storage="_nAmbientPressure", DbType="Float", CanBeNull=true)]
        public Nullable<double> nAmbientPressure
        {
            get
            {
                return this._nAmbientPressure;
            }
            set
            {
                // With doubles, NaN never equals itself, so assigning NaN when NaN is already
                // stored still counts as a change and raises both events.
                if ((this._nAmbientPressure != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientPressure = value;
                    this.SendPropertyChanged("nAmbientPressure");
                }
            }
        }

        [Column(Storage="_nAmbientTemperature", DbType="Float", CanBeNull=true)]
        public Nullable<double> nAmbientTemperature
        {
            get
            {
                return this._nAmbientTemperature;
            }
            set
            {
                if ((this._nAmbientTemperature != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientTemperature = value;
                    this.SendPropertyChanged("nAmbientTemperature");
                }
            }
        }

        [Column(Storage="_nAmbientHumidity", DbType="Float", CanBeNull=true)]
        public Nullable<double> nAmbientHumidity
        {
            get
            {
                return this._nAmbientHumidity;
            }
            set
            {
                if ((this._nAmbientHumidity != value))
                {
                    this.SendPropertyChanging();
                    this._nAmbientHumidity = value;
                    this.SendPropertyChanged("nAmbientHumidity");
                }
            }
        }

        /// <summary>
        /// Overrides a base-class member so shared MetTrackModel code can read and set the flag.
        /// The setter still raises this entity's change events.
        /// </summary>
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// GetList's default filter excludes a row when this flag is anything other than 0.
        /// </summary>
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// The add user and add facility are sent only by Insert. The update user and update
        /// facility are sent by Update and Delete.
        /// </summary>
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        /// No procedure in this class receives this value, so it reaches the row only through the
        /// database or a load, not through Insert.
        /// </summary>
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        /// <summary>
        /// NOT NULL in the database, but no procedure call in this class passes it.
        /// </summary>
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// The only nullable audit time. It is mapped and raises change events like the others, but
        /// it is not passed to any procedure here.
        /// </summary>
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        /// Passed unchanged to both the insert and update procedures, so a null here is written as
        /// a null column.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public Nullable<decimal> nImportUID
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
        /// The association names end in nothing, 1 and 2 so LINQ to SQL can tell apart the three
        /// links from this table to Units.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Unit_PointAmbient", Storage="_AmbientHumidityUnit", ThisKey="nAmbientHumidityUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Unit AmbientHumidityUnit
        {
            get
            {
                return this._AmbientHumidityUnit;
            }
            // Only assigns the field. It raises no change events and does not update
            // nAmbientHumidityUnitUID, so to save a new unit set the key property instead.
            set
            {
                this._AmbientHumidityUnit = value;
            }
        }

        /// <summary>
        /// Links through nAmbientPressureUnitUID. EditorBrowsable Never hides it from IntelliSense,
        /// and the ignore attributes keep it out of JSON.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Unit_PointAmbient1", Storage="_AmbientPressureUnit", ThisKey="nAmbientPressureUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Unit AmbientPressureUnit
        {
            get
            {
                return this._AmbientPressureUnit;
            }
            set
            {
                this._AmbientPressureUnit = value;
            }
        }

        /// <summary>
        /// Links through nAmbientTemperatureUnitUID to Units.nUnitUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Unit_PointAmbient2", Storage="_AmbientTemperatureUnit", ThisKey="nAmbientTemperatureUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Unit AmbientTemperatureUnit
        {
            get
            {
                return this._AmbientTemperatureUnit;
            }
            set
            {
                this._AmbientTemperatureUnit = value;
            }
        }

        /// <summary>
        /// The three Format associations, suffixed like the Unit ones, all join on nFormatUID but
        /// each uses its own key property on this side.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Format_PointAmbient", Storage="_AmbientHumidityFormat", ThisKey="nAmbientHumidityFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Format AmbientHumidityFormat
        {
            get
            {
                return this._AmbientHumidityFormat;
            }
            set
            {
                this._AmbientHumidityFormat = value;
            }
        }

        /// <summary>
        /// Links through nAmbientPressureFormatUID to Formats.nFormatUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Format_PointAmbient1", Storage="_AmbientPressureFormat", ThisKey="nAmbientPressureFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Format AmbientPressureFormat
        {
            get
            {
                return this._AmbientPressureFormat;
            }
            set
            {
                this._AmbientPressureFormat = value;
            }
        }

        /// <summary>
        /// Links through nAmbientTemperatureFormatUID to Formats.nFormatUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Format_PointAmbient2", Storage="_AmbientTemperatureFormat", ThisKey="nAmbientTemperatureFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Format AmbientTemperatureFormat
        {
            get
            {
                return this._AmbientTemperatureFormat;
            }
            set
            {
                this._AmbientTemperatureFormat = value;
            }
        }

        /// <summary>
        /// The key has the same name on both sides, nPointUID. Setting this property does not
        /// change nPointUID, so the procedures still write the key value.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Point_PointAmbient", Storage="_Point", ThisKey="nPointUID", OtherKey="nPointUID", IsForeignKey=true)]
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Point Point
        {
            get
            {
                return this._Point;
            }
            set
            {
                this._Point = value;
            }
        }
    }
}
