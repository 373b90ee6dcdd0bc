/*
 * Maps one row of dbo.ToolAssignmentFiles, which pairs a tool assignment key with a file key, and
 * moves it to and from the database through a NorbetraWebDataContext. Single-row reads and full
 * lists go through stored procedures. A LINQ query on the mapped table is used when a predicate is
 * given. Writes go through insert, update and delete procedures. Each public static method opens
 * its own context and passes it to an internal overload, so a caller that already holds a context
 * can reuse it. Insert and Update call UpdateControlFields before building procedure arguments, so
 * any values it assigns on this object are the ones sent.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// The Table attribute binds the class to dbo.ToolAssignmentFiles for LINQ to SQL, which the
    /// predicate overload of GetList queries, while DataServiceKey names the key column for
    /// data-service use.
    /// </summary>
    [global::System.Data.Services.Common.DataServiceKey("nToolAssignmentFileUID")]
    [Table(Name = "dbo.ToolAssignmentFiles")]
    public class ToolAssignmentFile : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; the Storage names in the Column attributes point
        /// LINQ to SQL at these, so materialized rows fill the fields directly without going
        /// through the setters.
        /// </summary>
        private decimal _nToolAssignmentFileUID;

        private decimal _nToolAssignmentUID;

        private decimal _nFileUID;

        private int _lPrivate;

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
        /// Navigation references held in memory; assigning them does not change nToolAssignmentUID
        /// or nFileUID, and those key fields are what the write procedures send.
        /// </summary>
        private ToolAssignment _ToolAssignment;

        private File _File;

        static ToolAssignmentFile()
        {
            // Registers a provider so TypeDescriptor-based consumers, such as validation, read
            // attributes from any MetadataType class tied to this type; the static constructor
            // runs once before the type is first used.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ToolAssignmentFile)), typeof(ToolAssignmentFile));
        }

        public ToolAssignmentFile()
        {
            // A fresh object carries -1 as its key until Insert replaces it with the key returned
            // by the insert procedure.
            this.nToolAssignmentFileUID = -1;
        }

        /// <summary>
        /// Excluded from both JavaScriptSerializer and Json.NET output, so these table-level values
        /// never appear beside the column data.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            // The bare table name without the dbo schema prefix that the Table attribute uses.
            get { return "ToolAssignmentFiles"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nToolAssignmentFileUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            // Reads the same field as nToolAssignmentFileUID, so it reports -1 on an unsaved
            // object.
            get { return this.nToolAssignmentFileUID; }
        }


        /// <summary>
        /// Get a new UID number based on the table name (and possibly a migration name) 
        /// </summary>
        public static decimal GetNewUID()
        {
            // The context is disposed when the using block ends, after the overload has produced
            // its value.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next UID for this table into this ref string as text; the
            // empty second argument and the false flag are passed as they stand.
            string migrationTableLongName = "";
            db.spl_NextUID("ToolAssignmentFiles", "", false, ref migrationTableLongName);
            // Decimal.Parse throws FormatException if the text the procedure returns is not a
            // number.
            return Decimal.Parse(migrationTableLongName);
        }

        /// <summary>
        /// Retrieve a specific ToolAssignmentFile
        /// </summary>
        /// <param name="id">The primary key value</param>
        public static ToolAssignmentFile Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ToolAssignmentFile Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row for id, so callers must
            // check the result before use.
            return db.spl_ToolAssignmentFiles_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Gets a list of ToolAssignmentFiles
        /// </summary>
        /// <param name="includeInactive">If true, include inactive rows</param>
        public static IQueryable<ToolAssignmentFile> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ToolAssignmentFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and buffers every row before the caller's context is
            // disposed, so the returned IQueryable works over memory and further operators never
            // reach the database; the flag goes to the procedure as 1 or 0.
            return db.spl_ToolAssignmentFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<ToolAssignmentFile> GetList(Expression<Func<ToolAssignmentFile, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is an expression tree that LINQ to SQL translates to SQL, so it may only
        /// use members and methods that translation supports.
        /// </summary>
        internal static IEnumerable<ToolAssignmentFile> GetList(Expression<Func<ToolAssignmentFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive true only the predicate filters. Otherwise a row must also have
            // lDeleted equal to 0 and lActive nonzero. For example, lActive 2 with lDeleted 0
            // passes, but lActive 1 with lDeleted 1 does not. ToList executes the query while the
            // context is still open.
            if (includeInactive)
                return (from ob in db.ToolAssignmentFiles.Where(predicate) select ob).ToList();
            else
                return (from ob in db.ToolAssignmentFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
        }


        #region DB Methods: INSERT, UPDATE, VALIDATE
        /// <summary>
        /// Saves a new ToolAssignmentFile row. 
        /// </summary>
        /// <param name="db">The active database context</param>
        /// <returns>The new UID</returns>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Runs before the procedure call so any control values it sets on this object are read
            // into the arguments below.
            UpdateControlFields(db, StampType.AddStamp);
            // Receives the new key through the procedure's ref output. The current
            // nToolAssignmentFileUID is not sent, and the returned key is copied onto the object
            // so PrimaryKey reflects the saved row.
            decimal? nToolAssignmentFileUID = 0;
            // Only add-side stamps go to the procedure; tAddTime, tMobileTime and
            // tSystemUpdateTime are not arguments, so values set on those properties are not
            // written by this call.
            db.spl_ToolAssignmentFiles_INSERT(this.nToolAssignmentUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nToolAssignmentFileUID);
            this.nToolAssignmentFileUID = nToolAssignmentFileUID.Value;
            return nToolAssignmentFileUID.Value;
        }

        /// <summary>
        /// Saves changes to this ToolAssignmentFile row
        /// </summary>
        /// <param name="db">The active database context</param>
        /// <returns>Boolean result</returns>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Uses the update stamp, so the values read below are the update-side user and
            // facility rather than the add-side ones.
            UpdateControlFields(db, StampType.UpdateStamp);
            // The key identifies the row to change; add-side stamps and the time properties are
            // not arguments, so changes to them on this object are not saved here.
            db.spl_ToolAssignmentFiles_UPDATE(this.nToolAssignmentFileUID, this.nToolAssignmentUID, this.nFileUID, this.lPrivate, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // Returns true whenever the procedure call completes without an exception; the value
            // does not come from a row count.
            return true;
        }

        /// <summary>
        /// DELETE a ToolAssignmentFile
        /// Use this function instead of linq's DeleteOnSubmit to properly delete dependant data.
        /// </summary>
        /// <param name="db">The active database context</param>
        /// <returns>The result code</returns>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure's result code comes back through this ref value, which starts at 0.
            byte? returnValue = 0;
            // Delete does not call UpdateControlFields, so the update user and facility passed
            // here are whatever this object holds at call time.
            db.spl_ToolAssignmentFiles_DELETE(this.nToolAssignmentFileUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnValue);
            return returnValue.Value;
        }
        #endregion

        /// <summary>
        /// The primary-key mark lets LINQ to SQL track identity by this column, and
        /// UpdateCheck.Never keeps it out of optimistic concurrency checks.
        /// </summary>
        [Column(Storage = "_nToolAssignmentFileUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nToolAssignmentFileUID
        {
            get
            {
                return this._nToolAssignmentFileUID;
            }
            set
            {
                // Assigning an equal value raises neither notification. SendPropertyChanging runs
                // before the field changes and SendPropertyChanged runs after, with the property
                // name. Every column property below follows the same pattern.
                if ((this._nToolAssignmentFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentFileUID = value;
                    this.SendPropertyChanged("nToolAssignmentFileUID");
                }
            }
        }

        /// <summary>
        /// The ForeignKey helper attribute names the related entity, table and column. The
        /// Association attribute on the ToolAssignment property maps the same key.
        /// </summary>
        [Column(Storage = "_nToolAssignmentUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [bravator.Helpers.ForeignKey("ToolAssignment", "ToolAssignments", "nToolAssignmentUID")]
        [Required]
        public decimal nToolAssignmentUID
        {
            get
            {
                return this._nToolAssignmentUID;
            }
            set
            {
                if ((this._nToolAssignmentUID != value))
                {
                    this.SendPropertyChanging();
                    this._nToolAssignmentUID = value;
                    this.SendPropertyChanged("nToolAssignmentUID");
                }
            }
        }

        /// <summary>
        /// Paired with the File association below through the shared nFileUID key.
        /// </summary>
        [Column(Storage = "_nFileUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [bravator.Helpers.ForeignKey("File", "Files", "nFileUID")]
        [Required]
        public decimal nFileUID
        {
            get
            {
                return this._nFileUID;
            }
            set
            {
                if ((this._nFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFileUID = value;
                    this.SendPropertyChanged("nFileUID");
                }
            }
        }

        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lPrivate
        {
            get
            {
                return this._lPrivate;
            }
            set
            {
                if ((this._lPrivate != value))
                {
                    this.SendPropertyChanging();
                    this._lPrivate = value;
                    this.SendPropertyChanged("lPrivate");
                }
            }
        }

        /// <summary>
        /// Overrides the base member so base-class code sees this column. Together with lDeleted it
        /// forms the active-row filter in GetList.
        /// </summary>
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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




        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// Nullable, so an unset value is stored as null rather than a default date; it is not
        /// passed to the insert or update procedures.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // The lifted comparison treats two nulls as equal and a change between null and a
                // date as different, so only the latter raises notifications.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed unchanged to the insert and update procedures, so a null here reaches the
        /// database as null.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// IsForeignKey marks this side as holding the key, and ThisKey and OtherKey both name
        /// nToolAssignmentUID. The attributes hide the reference from serializers and editor
        /// browsing.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "ToolAssignment_ToolAssignmentFile", Storage = "_ToolAssignment", ThisKey = "nToolAssignmentUID", OtherKey = "nToolAssignmentUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ToolAssignment ToolAssignment
        {
            get
            {
                return this._ToolAssignment;
            }
            set
            {
                // Stores the reference only; it raises no change notification and leaves
                // nToolAssignmentUID as it was.
                this._ToolAssignment = value;
            }
        }

        /// <summary>
        /// Same mapping as ToolAssignment, joined on nFileUID and hidden from serializers and
        /// editor browsing.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "File_ToolAssignmentFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        public File File
        {
            get
            {
                return this._File;
            }
            set
            {
                // Stores the reference only; nFileUID keeps its value and no change notification
                // is raised.
                this._File = value;
            }
        }
    }
}
