using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// UID Name: nProcedureFileUID
    /// Type: decimal
    /// </summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.ProcedureFiles")]
    [System.Data.Services.Common.DataServiceKey("nProcedureFileUID")]
    public class ProcedureFile : MetTrackModel
    {
        private decimal _nProcedureFileUID;
        private decimal _nProcedureUID;
        private decimal _nFileUID;
        private int _lPrivate;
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
        private System.Nullable<DateTime> _tSystemUpdateTime;
        private System.Nullable<decimal> _nImportUID;

        private Procedure _Procedure;
        private File _File;

        /// <summary>
        /// Attend to make sure that the Associated Metadata Provides are added
        /// so that buddy validation can take place.
        /// </summary>
        static ProcedureFile()
        {
            // This runs once per AppDomain, before the type is first used. It lets
            // TypeDescriptor-based validation see attributes declared on an associated metadata
            // class as well as on this class.
            System.ComponentModel.TypeDescriptor.AddProvider
                (new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedureFile)), typeof(ProcedureFile));
        }

        /// <summary>
        /// Default Constructor for in case we want to initialize any member variables.
        /// </summary>
        public ProcedureFile()
        {
            // set default key value
            nProcedureFileUID = -1;
        }

        /// <summary>
        /// This is table metadata for the base class, not record data. It is excluded from both the
        /// JavaScriptSerializer and the Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override System.String TableName { get { return "ProcedureFiles"; } }

        [ScriptIgnore]
        [JsonIgnore]
        public override System.String PrimaryKeyName { get { return "nProcedureFileUID"; } }

        [JsonIgnore] [ScriptIgnore]
        public override System.Decimal PrimaryKey { get { return this.nProcedureFileUID; } }

        /// <summary>
        /// Static method that returns the next unique id for this table
        /// </summary>
        /// <returns></returns>
        public static decimal GetNewUID()
        {
            // This opens a context of its own for one call and disposes it afterwards. Use the
            // internal overload to share a context across several operations.
            using (NorbetraWebDataContext linqDB = new NorbetraWebDataContext())
                return GetNewUID(linqDB);
        }

        /// <summary>
        /// Static method that returns the next unique id for this table using a specified DataContext.
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUID = "";
            // The procedure returns the next id for the named table as text through the ref
            // parameter.
            db.spl_NextUID("ProcedureFiles", "", false, ref newUID);
            // decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number.
            return decimal.Parse(newUID);
        }

        /// <summary>
        /// Static method that returns an instance of the object using the primary key specified 
        /// as a parameter
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ProcedureFile Retrieve(decimal id)
        {
            // The context lives only for this lookup, so the returned object is not tracked by any
            // context the caller holds.
            using (NorbetraWebDataContext linqDB = new NorbetraWebDataContext())
                return Retrieve(id, linqDB);
        }

        /// <summary>
        /// Static method that returns an instance of the object using the primary key and a specified
        /// DataContext.  This is useful when you want to run several database actions within a single 
        /// transaction.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static ProcedureFile Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // This returns null when the procedure yields no row for the id, so callers must check
            // the result.
            return db.spl_ProcedureFiles_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Static method that returns a generic list of the object we are declaring.  It will perform
        /// a LIST stored procedure that will return all rows in the table that meet the 
        /// inActive flag setting (along with standard active and non-deleted flags.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        public static IQueryable<ProcedureFile> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext linqDB = new NorbetraWebDataContext())
            {
                // The result must not depend on the context after this returns. The internal
                // overload loads every row before the using block disposes linqDB.
                return GetList(includeInactive, linqDB);
            }
        }

        /// <summary>
        /// Static method that returns a generic list of the object we are declaring.  It will perform
        /// a LIST stored procedure that will return all rows in the table that meet the 
        /// inActive flag setting (along with standard active and non-deleted flags.
        /// </summary>
        /// <param name="includeInactive"></param>
        /// <param name="db">Reference to shared db</param>
        internal static IQueryable<ProcedureFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The LIST procedure's rows are copied into a list before the caller's context is
            // disposed. The returned IQueryable runs over that list in memory, so later Where or
            // OrderBy calls never go back to the database.
            return db.spl_ProcedureFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Static method that returns a generic list of the object we are declaring.  It will perform
        /// a Where() using the lambda expression parameter and, unless includeInactive is true,
        /// keep only rows that are active and not deleted.
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        public static IEnumerable<ProcedureFile> GetList(Expression<Func<ProcedureFile, Boolean>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext linqDB = new NorbetraWebDataContext())
            {
                // The context is disposed as this returns, so the internal overload has to load
                // its rows first, which it does with ToList.
                return GetList(predicate, includeInactive, linqDB);
            }
        }

        /// <summary>
        /// Static method that returns a generic list of the object we are declaring.  It will perform
        /// a Where() using the lambda expression parameter and, unless includeInactive is true,
        /// keep only rows that are active and not deleted.
        /// </summary>
        /// <param name="predicate"></param>
        /// <param name="includeInactive"></param>
        /// <param name="db">Reference to shared LinqDB</param>
        internal static IEnumerable<ProcedureFile> GetList(Expression<Func<ProcedureFile, Boolean>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                // The predicate becomes part of the SQL sent to the server, so it must use only
                // members and calls that LINQ to SQL can translate. Otherwise the query fails when
                // ToList runs.
                return db.ProcedureFiles.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Without includeInactive, a row is kept only if lDeleted is exactly 0 and lActive
                // is any non-zero value. Both conditions are added to the caller's predicate, so
                // rows must pass all three.
                return db.ProcedureFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            }
        }

        /// <summary>
        /// Method to insert the current object into the database
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp is applied before the INSERT call so that the audit fields passed
            // below carry this request's facility and user.
            UpdateControlFields(db, StampType.AddStamp);

            // This receives the key the procedure generates. Any value set on the object
            // beforehand, including the -1 from the constructor, is ignored on insert.
            decimal? nProcedureFileUID = 0;

            db.spl_ProcedureFiles_INSERT(
                this.nProcedureUID,
                this.nFileUID,
                this.lPrivate,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nAddFacilityUID,
                this.nAddUserUID,
                this.nImportUID, ref nProcedureFileUID);

            // The object takes the database-issued key, so a later Update or Delete on this
            // instance targets the inserted row. .Value throws if the procedure leaves the output
            // null.
            this.nProcedureFileUID = nProcedureFileUID.Value;
            return nProcedureFileUID.Value;
        }

        /// <summary>
        /// Method to update the current object in the database
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            // The update stamp has to be applied before the call, or the UPDATE would record the
            // previous editor's facility and user.
            UpdateControlFields(db, StampType.UpdateStamp);

            // Only the update audit fields are sent here. The add stamp and times set on the
            // object do not reach this procedure, and neither does tMobileTime.
            db.spl_ProcedureFiles_UPDATE(
                this.nProcedureFileUID,
                this.nProcedureUID,
                this.nFileUID,
                this.lPrivate,
                this.lActive,
                this.lDeleted,
                this.lApproved,
                this.lAdded,
                this.nUpdateFacilityUID,
                this.nUpdateUserUID,
                this.nImportUID);

            // This always returns true. A failed update shows up only as an exception thrown by
            // the procedure call.
            return true;
        }

        /// <summary>
        /// Method to delete the current object in the database
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? byAffected = 0;

            // The update stamp is applied first so the delete records this request's facility
            // and user.
            UpdateControlFields(db, StampType.UpdateStamp);

            // Here the user comes before the facility, which is the reverse of the order in
            // Update. The arguments must stay in the order of this procedure's parameters.
            db.spl_ProcedureFiles_DELETE(
                this.nProcedureFileUID,
                this.nUpdateUserUID,
                this.nUpdateFacilityUID,
                ref byAffected);

            // This is the count the procedure reports back through byAffected. .Value throws if
            // the procedure sets it to null.
            return byAffected.Value;
        }

        #region Declared Members

        /// <summary>
        /// The key is excluded from optimistic concurrency checks. It still identifies the row in
        /// updates.
        /// </summary>
        [Column(Storage = "_nProcedureFileUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false,
            UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        [Required]
        public decimal nProcedureFileUID
        {
            get
            {
                return this._nProcedureFileUID;
            }
            set
            {
                // Notifications fire only on a real change. SendPropertyChanging comes before the
                // assignment so a change tracker can capture the original value first.
                if ((this._nProcedureFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureFileUID = value;
                    this.SendPropertyChanged("nProcedureFileUID");
                }

            }
        }

        /// <summary>
        /// This key links to the Procedure association below. Changing it does not load or clear
        /// the Procedure object.
        /// </summary>
        [ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [Column(Storage = "_nProcedureUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }

            }
        }

        /// <summary>
        /// This key links to the File association below. Changing it does not load or clear the
        /// File object.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage = "_nFileUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// This is an int flag sent to the INSERT and UPDATE procedures as is. Only 0 and non-zero
        /// appear as meaningful in the shown code.
        /// </summary>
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
        /// GetList treats any non-zero value as active.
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

        /// <summary>
        /// GetList treats only 0 as not deleted, so any other value hides the row.
        /// </summary>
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
        /// This maps a non-null column, but neither INSERT nor UPDATE passes it. Its stored value
        /// therefore comes from the database side.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// This is nullable and is never sent by Insert or Update. Null means the database has
        /// supplied no value.
        /// </summary>
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override System.Nullable<DateTime> tSystemUpdateTime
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
        /// This is passed to both INSERT and UPDATE. A null value is sent as a database null.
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

        #endregion

        #region Associations
        /// <summary>
        /// Association to Procedure Table
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Procedure_ProcedureFile", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Procedure Procedure
        {
            get
            {
                return this._Procedure;
            }
            set
            {
                // This assigns the storage directly, with no change notification. Setting
                // Procedure does not update nProcedureUID, so the key must be set separately.
                this._Procedure = value;
            }
        }

        /// <summary>
        /// This is hidden from both serializers so a serialized record does not pull in the linked
        /// File.
        /// </summary>
        [ScriptIgnore]
        [System.Data.Linq.Mapping.Association(Name = "File_ProcedureFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public File File
        {
            get
            {
                return this._File;
            }
            set
            {
                // Like the Procedure setter, this raises no change notification and does not
                // update nFileUID.
                this._File = value;
            }
        }

        #endregion
    }
}
