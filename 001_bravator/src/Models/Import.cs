/*
 * Maps one row of the dbo.Imports table to an object for LINQ to SQL, and reads and writes it
 * through stored procedures on NorbetraWebDataContext. Each public static method opens its own
 * data context and hands it to an internal overload that takes a context, so a caller can reuse
 * one context across several calls. Insert and Update first stamp the control fields through the
 * base class and then call the matching procedure. Insert also copies the generated key back into
 * the object. Every column property raises change notifications only when its value really
 * changes, while AuditDisplay and HasLog go back to the database when they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The attributes map the class to dbo.Imports, name nImportUID as the key for data services
    /// and take validation attributes from Import_MetaData.
    /// </summary>
    [DataServiceKey("nImportUID")]
    [Table(Name = "dbo.Imports")]
    [MetadataType(typeof(Import_MetaData))]
    public class Import : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped properties; each Column attribute names its field through
        /// Storage, so LINQ to SQL fills these fields directly when it loads a row instead of
        /// calling the setters.
        /// </summary>
        private decimal _nImportUID;
        private decimal _nImportSetupUID;
        private string _cFileName;
        private int _nSkipHeaderRows;
        private DateTime? _tRunDateTime;
        /// <summary>
        /// The l-prefixed ints act as flags: the queries below count a row as live only when
        /// lDeleted is 0 and lActive is nonzero.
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

        /// <summary>
        /// Holds the associated setup; the Association attribute stores into it, and AuditDisplay
        /// fills it on demand when it is still null.
        /// </summary>
        private ImportSetup _ImportSetup;

        /// <summary>
        /// Registering the provider makes TypeDescriptor-based code, such as DataAnnotations
        /// validation, see the attributes declared on Import_MetaData as if they were on Import
        /// itself.
        /// </summary>
        static Import()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Import)), typeof(Import));
        }

        public Import()
        {
            // -1 marks an object that has not been saved yet; Insert replaces it with the key
            // returned by the insert procedure.
            nImportUID = -1;
        }

        /// <summary>
        /// These overrides give the base class the table and key names; the ignore attributes keep
        /// them out of JSON and script serialization.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "Imports"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nImportUID"; }
        }

        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey
        {
            get { return this.nImportUID; }
        }


        /// <summary>
        /// Gets the next key for "Imports" from spl_NextUID, which returns it as a string through a
        /// ref parameter.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var dbMod = new NorbetraWebDataContext())
                return GetNewUID(dbMod);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string str_UID = "";
            db.spl_NextUID("Imports", "", false, ref str_UID);
            // If the procedure leaves the string empty or returns non-numeric text, Decimal.Parse
            // throws FormatException.
            return Decimal.Parse(str_UID);
        }

        public static Import Retrieve(decimal id)
        {
            using (var dbMod = new NorbetraWebDataContext())
                return Retrieve(id, dbMod);
        }

        internal static Import Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault runs the procedure while the context is still open and yields null
            // when no row matches the id.
            return db.spl_Imports_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Import> GetList(bool includeInactive = false)
        {
            using (var dbMod = new NorbetraWebDataContext())
                return GetList(includeInactive, dbMod);
        }

        internal static IQueryable<Import> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0. ToList reads all rows before
            // the public overload disposes its context, so the returned IQueryable runs over an
            // in-memory list and stays usable afterwards.
            var l = db.spl_Imports_LIST(includeInactive ? 1 : 0).ToList();
            return l.AsQueryable();
        }

        public static IEnumerable<Import> GetList(System.Linq.Expressions.Expression<Func<Import, bool>> predicate, bool includeInactive = false)
        {
            using (var dbMod = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, dbMod);
        }

        /// <summary>
        /// Unlike the other list overload, this one queries the Imports table itself, so the
        /// predicate is translated to SQL and may only use expressions LINQ to SQL can translate.
        /// </summary>
        internal static IEnumerable<Import> GetList(System.Linq.Expressions.Expression<Func<Import, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive the predicate alone decides which rows are returned; otherwise
            // the live-row filter is added to it. ToList runs the query before the context can be
            // disposed.
            if (includeInactive)
                return db.Imports.Where(predicate).Select(ob => ob).ToList();
            else
                return db.Imports.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// Sets the add stamps before the call because nAddFacilityUID and nAddUserUID are passed
        /// to the procedure. The key is not sent; the procedure returns the new one through the ref
        /// parameter UID, and casting it throws InvalidOperationException if it comes back null.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            decimal? UID = 0;
            db.spl_Imports_INSERT(nImportSetupUID, cFileName, nSkipHeaderRows, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, ref UID);
            // Writing the key back lets the same object be passed to Update or Delete later.
            this.nImportUID = (decimal)UID;
            return (decimal)UID;
        }

        /// <summary>
        /// Stamps the update fields first, because nUpdateFacilityUID and nUpdateUserUID are among
        /// the values sent. The method returns true whenever the procedure call does not throw.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Imports_UPDATE(nImportUID, nImportSetupUID, cFileName, nSkipHeaderRows, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID);
            return true;
        }

        /// <summary>
        /// Does not call UpdateControlFields, so the update user and facility sent are whatever
        /// values the object already holds. The procedure reports a byte status through the ref
        /// parameter, and the cast throws if that status is null.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? returnValue = 0;
            db.spl_Imports_DELETE(nImportUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
            return (byte)returnValue;
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's concurrency checks. The setter
        /// pattern used by every column property is: call SendPropertyChanging before the write and
        /// SendPropertyChanged after it, and skip both when the value is unchanged.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required()]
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
        /// Links the import to its row in ImportSetups; AuditDisplay treats -1 here as meaning
        /// there is no setup.
        /// </summary>
        [Required()]
        [Column(Storage = "_nImportSetupUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [ForeignKey("ImportSetup", "ImportSetups", "nImportSetupUID")]
        public decimal nImportSetupUID
        {
            get
            {
                return this._nImportSetupUID;
            }
            set
            {
                if ((this._nImportSetupUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportSetupUID = value;
                    this.SendPropertyChanged("nImportSetupUID");
                }
            }
        }

        /// <summary>
        /// The 248-character limit matches the NVarChar(248) column.
        /// </summary>
        [StringLength(248)]
        [Column(Storage = "_cFileName", DbType = "NVarChar(248)")]
        public string cFileName
        {
            get
            {
                return this._cFileName;
            }
            set
            {
                if ((this._cFileName != value))
                {
                    this.SendPropertyChanging();
                    this._cFileName = value;
                    this.SendPropertyChanged("cFileName");
                }
            }
        }

        [Required()]
        [Column(Storage = "_nSkipHeaderRows", DbType = "Int NOT NULL", CanBeNull = false)]
        public int nSkipHeaderRows
        {
            get
            {
                return this._nSkipHeaderRows;
            }
            set
            {
                if ((this._nSkipHeaderRows != value))
                {
                    this.SendPropertyChanging();
                    this._nSkipHeaderRows = value;
                    this.SendPropertyChanged("nSkipHeaderRows");
                }
            }
        }

        /// <summary>
        /// The != comparison on Nullable&lt;DateTime&gt; treats two nulls as equal, so assigning
        /// null over null raises no notifications.
        /// </summary>
        [Column(Storage = "_tRunDateTime", DbType = "DateTime")]
        public System.Nullable<System.DateTime> tRunDateTime
        {
            get
            {
                return this._tRunDateTime;
            }
            set
            {
                if ((this._tRunDateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tRunDateTime = value;
                    this.SendPropertyChanged("tRunDateTime");
                }
            }
        }

        /// <summary>
        /// This and the other override properties let the base class read and set the flags and
        /// stamps without knowing the concrete type.
        /// </summary>
        [Required()]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required()]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only nullable control-time column. It is not passed to the insert or update
        /// procedure.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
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
        /// EditorBrowsable hides the property from IntelliSense, and the ignore attributes stop
        /// serializers from following it into the setup object. Its setter raises no notifications
        /// and does not change nImportSetupUID, so the two can disagree if only one is assigned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Storage = "_ImportSetup", ThisKey = "nImportSetupUID", OtherKey = "nImportSetupUID", Name = "ImportSetup_Import", IsForeignKey = true)]
        [JsonIgnore]
        [ScriptIgnore]
        public ImportSetup ImportSetup
        {
            get
            {
                return this._ImportSetup;
            }
            set
            {
                this._ImportSetup = value;
            }
        }

        /// <summary>
        /// Returns an empty string when no setup is loaded and nImportSetupUID is -1. Otherwise it
        /// loads the setup on first read. As long as ImportSetup stays null, each read calls
        /// Retrieve again, and Retrieve opens a new context every time.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                // The else belongs to the inner if, so Retrieve runs only when the setup is null
                // and the key is not -1.
                if (ImportSetup == null)
                    if (nImportSetupUID == -1)
                        return String.Empty;
                    else
                        ImportSetup = Models.ImportSetup.Retrieve(nImportSetupUID);

                // If Retrieve found no setup, ImportSetup stays null and only the file name part is shown.
                // Example: file name "data.csv" with a setup label "Daily" gives "data.csv
                // Daily", two spaces between the parts; a null file name gives just "Daily".
                return (cFileName == null ? String.Empty : cFileName + "  ") + (ImportSetup == null ? String.Empty : ImportSetup.AuditDisplay);
            }
        }

        /// <summary>
        /// The result is not cached: each read opens a new context and runs a query. For an unsaved
        /// object, whose key is -1, the query looks for logs with key -1.
        /// </summary>
        public bool HasLog
        {
            get
            {
                using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                {
                    // Any stops at the first match and applies the same live-row rule as GetList,
                    // so inactive or deleted log rows do not count.
                    return db.ImportLogs.Any(log => log.lActive != 0 && log.lDeleted == 0 && log.nImportUID == this.nImportUID);
                }
            }
        }
    }
}
