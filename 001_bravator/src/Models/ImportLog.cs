// --- File: Models/ImportLog.cs ---
#region Imports

using System;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Script.Serialization;


#endregion

namespace bravator.Models
{
    /// <summary>
    /// A class for holding data about an ImportLog.
    /// </summary>
    [Table(Name = "dbo.ImportLogs")]
    [DataServiceKey("nImportLogUID")]
    public class ImportLog : MetTrackModel
    {
        /// <summary>
        /// Primary key field. It holds -1 from the constructor until Insert stores the key that the
        /// insert procedure returns.
        /// </summary>
        private decimal _nImportLogUID;

        /// <summary>
        /// Key of the owning import. It is a non-nullable decimal, so every log row carries an
        /// import key, and it is the first argument to both the insert and the update procedure.
        /// </summary>
        private decimal _nImportUID;

        /// <summary>
        /// Log text stored in an NText column, so the mapping sets no length limit and there is no
        /// StringLength attribute.
        /// </summary>
        private string _cLog;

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

        /// <summary>
        /// Holds the Import object for the association. Only the Import property reads and writes
        /// it, and nothing keeps it in step with nImportUID.
        /// </summary>
        private Import _Import;

        #region Overrides
        /// <summary>
        /// Runs once, before first use, and registers the same kind of description provider as
        /// ImportDefinition. This class has no MetadataType attribute, so no separate metadata
        /// class adds attributes; validation reads only what is declared here.
        /// </summary>
        static ImportLog()
        {
            //adding Meta-data (validation) classes
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ImportLog)), typeof(ImportLog));
        }

        public ImportLog()
        {
            // Assigned through the setter. The field starts at 0, so -1 differs, is stored, and
            // raises the change notifications.
            nImportLogUID = -1;
        }

        /// <summary>
        /// This override and the two below carry JsonIgnore and ScriptIgnore, so the table name,
        /// key name and key value are not written when the object is serialized.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName { get { return "ImportLogs"; } }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName { get { return "nImportLogUID"; } }

        /// <summary>
        /// Returns nImportLogUID under the base type's common name; the value is -1 until Insert
        /// has assigned the real key.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey { get { return nImportLogUID; } }
        #endregion

        #region Static Methods

        /// <summary>
        /// Get an new UID for the ImportLog table.
        /// </summary>
        public static decimal GetNewUID()
        {
            // Uses a context created for this call alone and disposed once the UID has been
            // parsed.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUID = "";
            // The table name "ImportLogs" selects which counter the procedure advances. The UID
            // comes back as text through the ref argument, and decimal.Parse throws if that text
            // is not a number.
            db.spl_NextUID("ImportLogs", "", false, ref newUID);
            return decimal.Parse(newUID);
        }

        /// <summary>
        /// Retrieves a specific row of ImportLog and returns a ImportLog object for that row.
        /// </summary>
        /// <param name="id">ImportLog ID - Type Decimal</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the Retrieve method.
        /// <code>
        ///     // Retrieve ImportLogUID:86
        ///     ImportLog val = ImportLog.Retrieve(86);
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// An ImportLog object for the row retrieved.
        /// </returns>
        public static ImportLog Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        /// <summary>
        /// Returns the first row from the retrieve procedure, or null when no log has that id.
        /// </summary>
        internal static ImportLog Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_ImportLogs_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Retrieves all the rows from ImportLog and returns a list of ImportLog type.
        /// </summary>
        /// <param name="includeInactive">If true, the function returns
        /// all ImportLogs, including ones marked inactive. (Optional)</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the GetList method.
        /// <code>
        ///     // Get a list that contains all ImportLogs.
        ///     IQueryable&lt;ImportLog&gt; list = ImportLog.GetList();
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// A list of ImportLog objects.
        /// </returns>
        public static IQueryable<ImportLog> GetList(bool includeInactive = false)
        {
            // The context is disposed on leaving this block, so the internal overload must
            // materialize the rows before returning.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ImportLog> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // true is sent to the procedure as 1 and false as 0.
            var returnList = from ImportLog ob in db.spl_ImportLogs_LIST(includeInactive ? 1 : 0) select ob;
            // ToList executes the procedure while the context is open. The list is then exposed as
            // IQueryable, so later query operators run in memory over the copied rows.
            return returnList.ToList().AsQueryable();
        }

        /// <summary>
        /// Retrieves a list of ImportLogs using a predicate using the function passed in.
        /// </summary>
        /// <param name="predicate">Lambda expression passed in.
        /// Example: x => x.nImportLogUID == id</param>
        /// <param name="includeInactive">If true, the function returns
        /// ImportLogs including inactive rows. (Optional)</param>
        /// <remarks>
        /// <example>
        /// This sample shows how to call the GetList method.
        /// <code>
        ///     // Get a list of ImportLogs
        ///     var list = ImportLog.GetList(ob => ob.nImportLogUID == id);
        /// </code>
        /// </example>
        /// </remarks>
        /// <returns>
        /// A list of ImportLog objects.
        /// </returns>
        public static IEnumerable<ImportLog> GetList(Expression<Func<ImportLog, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<ImportLog> GetList(Expression<Func<ImportLog, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is translated into SQL by LINQ to SQL, so it may use only translatable
            // members. ToList runs the query before a context opened by the public overload is
            // disposed.
            if (includeInactive)
                return db.ImportLogs.Where(predicate).Select(ob => ob).ToList();
            // The default filter keeps a row only when lDeleted is 0 and lActive is non-zero. For
            // example, lActive 5 with lDeleted 0 is kept, while lDeleted 1 drops the row even if
            // lActive is 1.
            return db.ImportLogs.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Stamps the add control fields before the call, because the add facility and user are
        /// read from this object. The argument order puts nImportUID before cLog, unlike the column
        /// order of the update call's key; the time columns are not passed.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Update Control Fields
            UpdateControlFields(db, StampType.AddStamp);

            // Nullable so it can be bound by ref to the output parameter. If the procedure sets
            // null, .Value throws; if it leaves the value untouched, the stored key becomes 0.
            decimal? returnUID = 0;

            db.spl_ImportLogs_INSERT(
                this.nImportUID,
                this.cLog,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                ref returnUID);

            // Storing the returned key lets Update and Delete target the row that was just
            // inserted, instead of the -1 placeholder.
            this.nImportLogUID = returnUID.Value;
            return returnUID.Value;
        }
        /// <summary>
        /// Stamps the update control fields, then sends the key, the import key, the log text, the
        /// flags and the update user and facility. True is returned whenever the call completes,
        /// whether or not a row matched.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Update Control Fields
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_ImportLogs_UPDATE(
                nImportLogUID,
                nImportUID,
                cLog,
                lActive,
                lDeleted,
                lApproved,
                lAdded,
                nUpdateFacilityUID,
                nUpdateUserUID);

            return true;
        }
        /// <summary>
        /// Does not stamp the control fields first, so the update user and facility are sent as
        /// they currently stand. The procedure's byte result is returned to the caller.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? rv = 0;
            db.spl_ImportLogs_DELETE(nImportLogUID, nUpdateUserUID, nUpdateFacilityUID, ref rv);
            return rv.Value;
        }
        #endregion

        /// <summary>
        /// Every column property uses the same setter pattern: an equal value is ignored, and
        /// otherwise SendPropertyChanging runs before the assignment and SendPropertyChanged after
        /// it. UpdateCheck.Never leaves the key out of LINQ to SQL's concurrency check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportLogUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nImportLogUID
        {
            get
            {
                return this._nImportLogUID;
            }
            set
            {
                if ((this._nImportLogUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportLogUID = value;
                    this.SendPropertyChanged("nImportLogUID");
                }
            }
        }

        /// <summary>
        /// This value, not the Import property, is what the insert and update procedures receive,
        /// so changing the link means changing this field. The ForeignKey attribute names the
        /// Import association, the Imports table and the nImportUID column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        [ForeignKey("Import", "Imports", "nImportUID")]
        public decimal nImportUID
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
        /// UpdateCheck.Never excludes this NText column from LINQ to SQL's optimistic concurrency
        /// comparison, because NText values cannot be compared in SQL Server.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cLog", DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string cLog
        {
            get
            {
                return this._cLog;
            }
            set
            {
                if ((this._cLog != value))
                {
                    this.SendPropertyChanging();
                    this._cLog = value;
                    this.SendPropertyChanged("cLog");
                }
            }
        }

        /// <summary>
        /// Any non-zero value counts as active in the predicate GetList's default filter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Only 0 passes the predicate GetList's default filter, and Update sends this value, so
        /// setting it to 1 and updating removes the row from those results.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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
        /// Filled by UpdateControlFields with AddStamp inside Insert and passed only to the insert
        /// procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// Refreshed by UpdateControlFields before Update, but Delete sends whatever value the
        /// object already holds.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Mapped as a NOT NULL column, but none of the insert, update or delete procedures here
        /// take it as an argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only nullable time column; assigning null when it is already null raises no
        /// notification.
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
        /// Links to the owning Import through nImportUID on both sides. EditorBrowsable(Never)
        /// hides the property from IntelliSense, and JsonIgnore and ScriptIgnore keep it out of
        /// serialized output.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "Import_ImportLog", Storage = "_Import", ThisKey = "nImportUID", OtherKey = "nImportUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonIgnore]
        [ScriptIgnore]
        public Import Import
        {
            get
            {
                return this._Import;
            }
            set
            {
                // Only the cached reference changes here: no change notification is raised and
                // nImportUID is left as it was, so Insert and Update still send the old key.
                this._Import = value;
            }
        }
    }
}
