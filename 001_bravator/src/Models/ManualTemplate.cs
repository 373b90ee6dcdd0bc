/*
 * Maps the dbo.ManualTemplates table through LINQ to SQL and also carries call-sheet fields that
 * are never stored with the template. Single records and unfiltered lists come from stored
 * procedures, while the predicate overload of GetList queries the mapped table directly. Insert,
 * Update and Delete stamp control fields through UpdateControlFields and then call stored
 * procedures. The public static helpers each open and dispose their own NorbetraWebDataContext and
 * hand it to an internal overload, so callers that already hold a context can run several steps on
 * it. TryCreateFileLink and TryDeleteFileLink keep File rows that point at this template matched
 * to its name and active flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace bravator.Models
{
    /// <summary>
    /// The Table attribute binds the class to dbo.ManualTemplates for LINQ to SQL, and
    /// DataServiceKey names nManualTemplateUID as the entity key when the type is exposed through
    /// WCF Data Services.
    /// </summary>
    [Table(Name = "dbo.ManualTemplates")]
    [System.Data.Services.Common.DataServiceKey("nManualTemplateUID")]
    public class ManualTemplate : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; because each Column attribute names one of them
        /// as Storage, LINQ to SQL writes loaded values straight into these fields and skips the
        /// setters and their change notifications.
        /// </summary>
        private decimal _nManualTemplateUID;
        private string _cTemplateName;
        private string _mNotes;
        private int _lAllowActual;
        private int _lIsTransducer;
        /// <summary>
        /// The int flags are read as booleans: GetList and TryDeleteFileLink treat any nonzero
        /// lActive as active, and TryCreateFileLink uses -1 for true.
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
        /// <summary>
        /// The only nullable columns are this one and _nImportUID; every other mapped column is
        /// declared NOT NULL.
        /// </summary>
        private DateTime? _tSystemUpdateTime;
        private decimal? _nImportUID;

        #region Extensibility Method Definitions
        /// <summary>
        /// Runs once before the type is first used and registers a description provider, so
        /// attributes from a MetadataType companion class become visible to TypeDescriptor-based
        /// validation of this class.
        /// </summary>
        static ManualTemplate()
        {
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ManualTemplate)),
                typeof(ManualTemplate));
        }

        #endregion
        /// <summary>
        /// Because the field starts at 0, assigning -1 here goes through the setter and raises the
        /// changing and changed notifications during construction.
        /// </summary>
        public ManualTemplate()
        {
            // -1 stays in place until Insert overwrites it with the key returned by the insert
            // procedure.
            this.nManualTemplateUID = -1;
        }

        #region MetTrackModel Interface Implementation
        //Table Attribute
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get
            {
                // Returns the bare table name, without the dbo schema prefix that the Table
                // attribute uses.
                return "ManualTemplates";
            }
        }
        //Primary Key Attribute
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public override string PrimaryKeyName
        {
            // Serializers skip these members because of the ignore attributes, so they never show
            // up in JSON output.
            get { return "nManualTemplateUID"; }
        }
        //Primary Key Value
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnoreAttribute]
        public override decimal PrimaryKey
        {
            get
            {
                return this.nManualTemplateUID;

            }
        }
        #endregion


        /// <summary>
        /// The context is disposed once the UID has been read, so the returned number is the only
        /// thing that outlives the call.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// spl_NextUID gets the table name and sends the next UID back through the ref string, not
        /// through a return value.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string strError = "";
            decimal parameterValue = 0;
            db.spl_NextUID("ManualTemplates", "", false, ref strError);
            // decimal.Parse uses the current culture and throws FormatException if the text that
            // comes back is not a number.
            parameterValue = decimal.Parse(strError);
            return parameterValue;
        }

        public static ManualTemplate Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// FirstOrDefault returns null when the procedure yields no row for the id.
        /// </summary>
        internal static ManualTemplate Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_ManualTemplates_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<ManualTemplate> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The procedure takes the flag as an int, so true is sent as 1 and false as 0.
        /// </summary>
        internal static IQueryable<ManualTemplate> GetList(bool includeInactive, NorbetraWebDataContext db)
        {

            // ToList reads the procedure result once, while the context is still open, because a
            // stored-procedure result can only be enumerated once and the public overload disposes
            // the context on return; any later query on the returned IQueryable runs in memory.
            return db.spl_ManualTemplates_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();

        }

        public static IEnumerable<ManualTemplate> GetList(Expression<Func<ManualTemplate, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated to SQL against the mapped table rather than run through a
        /// stored procedure, and ToList runs the query before the caller's context can be disposed.
        /// </summary>
        internal static IEnumerable<ManualTemplate> GetList(Expression<Func<ManualTemplate, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                var ob = from o in db.ManualTemplates.Where(predicate) select o;
                return ob.ToList();
            }

            // Without includeInactive a row must pass both tests: lActive = -1 with lDeleted = 0
            // is kept, while lActive = 0, or lDeleted = 1 with any lActive, is dropped.
            var ob2 = from o in db.ManualTemplates.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select o;
            return ob2.ToList();
        }

        /// <summary>
        /// The control fields are stamped first because the insert procedure receives
        /// nAddFacilityUID and nAddUserUID; none of the time fields are passed to it.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? parameterValue = 0;
            db.spl_ManualTemplates_INSERT(this.cTemplateName, this.mNotes, this.lAllowActual, this.lIsTransducer, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref parameterValue);
            // The new key comes back through the ref parameter and replaces the -1 set by the
            // constructor; .Value throws InvalidOperationException if the procedure leaves the
            // parameter null.
            this.nManualTemplateUID = parameterValue.Value;
            return parameterValue.Value;
        }

        /// <summary>
        /// Stamps the update fields before the call because nUpdateFacilityUID and nUpdateUserUID
        /// go to the procedure; the method returns true whenever the call does not throw, without
        /// looking at what the procedure reports.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ManualTemplates_UPDATE(this.nManualTemplateUID, this.cTemplateName, this.mNotes, this.lAllowActual, this.lIsTransducer, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// No stamping runs here, so the delete procedure receives whatever update user and
        /// facility the object already holds; the byte result is whatever the procedure writes to
        /// the ref parameter.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? parameterValue = 0;
            db.spl_ManualTemplates_DELETE(this.nManualTemplateUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref parameterValue);
            return parameterValue.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of the WHERE clause that LINQ to SQL builds for
        /// optimistic concurrency checks.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nManualTemplateUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nManualTemplateUID
        {
            get
            {
                return this._nManualTemplateUID;
            }
            set
            {
                // Every mapped setter in this class uses the same pattern: nothing happens when
                // the value is unchanged, and SendPropertyChanging fires before the assignment so
                // change tracking can capture the old value.
                if ((this._nManualTemplateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nManualTemplateUID = value;
                    this.SendPropertyChanged("nManualTemplateUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets an empty name pass validation while null still fails it, and
        /// StringLength(100) matches the NVarChar(100) column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cTemplateName", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(100)]
        public string cTemplateName
        {
            get
            {
                return this._cTemplateName;
            }
            set
            {
                if ((this._cTemplateName != value))
                {
                    this.SendPropertyChanging();
                    this._cTemplateName = value;
                    this.SendPropertyChanged("cTemplateName");
                }
            }
        }

        /// <summary>
        /// NText values cannot be compared in SQL, so UpdateCheck.Never is needed to keep this
        /// column out of concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_mNotes", DbType = "NText", CanBeNull = true, UpdateCheck = UpdateCheck.Never)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if ((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lAllowActual", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lAllowActual
        {
            get
            {
                return this._lAllowActual;
            }
            set
            {
                if ((this._lAllowActual != value))
                {
                    this.SendPropertyChanging();
                    this._lAllowActual = value;
                    this.SendPropertyChanged("lAllowActual");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lIsTransducer", DbType = "Int NOT NULL", CanBeNull = false)]
        [Required]
        public int lIsTransducer
        {
            get
            {
                return this._lIsTransducer;
            }
            set
            {
                if ((this._lIsTransducer != value))
                {
                    this.SendPropertyChanging();
                    this._lIsTransducer = value;
                    this.SendPropertyChanged("lIsTransducer");
                }
            }
        }

        /// <summary>
        /// This flag and the control fields below override base-class members, so MetTrackModel
        /// code can read and stamp them without knowing the concrete type.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// UpdateCheck is not set here, so the LINQ to SQL default applies to this nullable
        /// timestamp.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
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
        /// nImportUID is passed to both the insert and the update procedures, so a null value is
        /// sent to them as a database null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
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
        /// These public fields have no Column attribute, so LINQ to SQL neither loads nor saves
        /// them, and none of the insert or update procedure calls pass them.
        /// </summary>
        public decimal[] nCallSheetUID;
        public decimal[] nCallSheetResultUIDList;
        public List<vw_CallSheet> CallSheetList = new List<vw_CallSheet>();
        public string mCSRNotes = "";

        /// <summary>
        /// Returns the template name so that audit output can label the record.
        /// </summary>
        public string AuditDisplay
        {
            get
            {
                return cTemplateName;
            }
        }

        #region "CallSheetResult"
        /// <summary>
        /// The CallSheetResult object
        /// </summary>
        public CallSheetResult callSheetResult
        {
            // Like the fields above, these auto-properties have no mapping and only travel with
            // the object in memory.
            set;
            get;
        }

        /// <summary>
        /// CallSheetResult PK UID
        /// </summary>
        public decimal? nCallSheetResultUID
        {
            set;
            get;
        }

        /// <summary>
        /// CallSheetResult FK to ProcedureUID
        /// </summary>
        public decimal? nProcedureUID
        {
            set;
            get;
        }

        /// <summary>
        /// CallSheetResult Initial Condition
        /// </summary>
        public string cInitialCondition
        {
            set;
            get;
        }
        #endregion

        /// <summary>
        /// Try to Create a File reference to this manual template.
        /// </summary>
        public void TryCreateFileLink()
        {
            // The context is used only for the lookup; File.Insert and File.Update are called
            // without it, so those writes go through File's own handling. Call this after Insert,
            // because while the key is still -1 the lookup and any new File would use -1.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                var files = db.Files;
                // Only the first non-deleted File for this template is considered, even if several
                // exist.
                var o = files.Where(f => f.nManualTemplateUID == this.nManualTemplateUID && f.lDeleted == 0).FirstOrDefault();
                if (o == null)
                {
                    o = new File();
                    o.cFileName = this.cTemplateName;
                    o.cFileType = "Manual Template";
                    // A new link starts active with -1, whatever the template's own lActive is;
                    // any difference is corrected the next time this method runs and finds the
                    // existing row.
                    o.lActive = -1;
                    o.nManualTemplateUID = this.nManualTemplateUID;
                    o.cAuthority = "System";
                    o.Insert();
                }
                else
                {
                    if (o != null)
                    {
                        // Update runs only when something changed: if the template was renamed and
                        // its lActive went from -1 to 0, both values are copied and one Update is
                        // issued; if neither differs, no write happens.
                        bool update = false;
                        if (o.cFileName != this.cTemplateName)
                        {
                            o.cFileName = this.cTemplateName;
                            update = true;
                        }
                        if (o.lActive != this.lActive)
                        {
                            o.lActive = this.lActive;
                            update = true;
                        }
                        if (update)
                            o.Update();
                    }
                }
            }
        }

        /// <summary>
        /// Delete any File references to this manual template.
        /// </summary>
        public void TryDeleteFileLink()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                var files = db.Files;
                // Files whose lActive is 0 are not deleted here, so an inactive link stays in
                // place.
                var l = files.Where(f => f.nManualTemplateUID == this.nManualTemplateUID && f.lActive != 0 && f.lDeleted == 0).ToList();
                foreach (var o in l)
                {
                    // Each matching file is deleted through its own Delete method, one call per
                    // row.
                    o.Delete();
                }
            }
        }
    }
}
