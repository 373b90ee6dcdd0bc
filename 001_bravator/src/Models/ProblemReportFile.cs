/*
 * Maps one row of the dbo.ProblemReportFiles table, which ties a problem report to a file, to a
 * LINQ to SQL entity. It also provides static helpers that fetch a new key, retrieve a row or list
 * rows. Each public static helper opens its own data context, disposes it on return and delegates
 * to an internal overload, so callers that already hold a context can share it. The Insert, Update
 * and Delete overrides go through stored procedures, and Insert and Update first stamp audit
 * fields through the base class's UpdateControlFields. Every column setter raises change
 * notifications only when the value actually changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace bravator.Models
{
    /// <summary>
    /// The class is mapped to the table, and DataServiceKey names nProblemReportFileUID as the key
    /// for data-service consumers.
    /// </summary>
    [Table(Name = "dbo.ProblemReportFiles")]
    [System.Data.Services.Common.DataServiceKey("nProblemReportFileUID")]
    public class ProblemReportFile : MetTrackModel
    {
        /// <summary>
        /// These backing fields are named in the Column attributes' Storage settings, so LINQ to
        /// SQL fills them directly when it materializes rows rather than going through the property
        /// setters.
        /// </summary>
        private decimal _nProblemReportFileUID; 
        private decimal _nProblemReportsUID; 
        private decimal _nFileUID; 
        /// <summary>
        /// These int columns are used as flags; GetList treats a row as active only when lDeleted
        /// is 0 and lActive is non-zero.
        /// </summary>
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
        /// <summary>
        /// Both this and nImportUID are nullable, unlike the other columns, and their Column
        /// attributes allow NULL.
        /// </summary>
        private DateTime? _tSystemUpdateTime; 
        private decimal? _nImportUID; 
        /// <summary>
        /// These association backing fields are assigned only through the File and ProblemReports
        /// properties at the end of the class.
        /// </summary>
        private File _File; 
        private ProblemReport _ProblemReports;

        /// <summary>
        /// The static constructor runs once before the type is first used. It registers a
        /// description provider so that TypeDescriptor-based consumers see any attributes supplied
        /// through a MetadataType class as well as those declared here.
        /// </summary>
        static ProblemReportFile()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProblemReportFile)), typeof(ProblemReportFile));
        }

        public ProblemReportFile()
        {
            // The key starts at -1. Because -1 differs from the default 0, the setter raises
            // change notifications. Insert later replaces this value with the key returned by the
            // insert procedure.
            nProblemReportFileUID = -1;
        }

        #region Metadata

        #region JSON and JavaScript Serialization Hints

        /// <summary>
        /// Both ignore attributes keep these mapping properties out of JSON produced by either
        /// Json.NET or JavaScriptSerializer.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "ProblemReportFiles"; } }

        [Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nProblemReportFileUID"; } }

        [Newtonsoft.Json.JsonIgnore, System.Web.Script.Serialization.ScriptIgnore]
        public override decimal PrimaryKey { get { return nProblemReportFileUID; } }
        #endregion

        #endregion

        /// <summary>
        /// The context is created and disposed around a single call; use the internal overload to
        /// stay inside an existing context or transaction.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // A one-element array is used so that its element can be passed by ref. The procedure
            // writes the new UID there as a string, which is then parsed, and a non-numeric result
            // makes decimal.Parse throw.
            string[] UIDs = { "" };
            db.spl_NextUID("ProblemReportFiles", "", false, ref UIDs[0]);
            return decimal.Parse(UIDs[0]);
        }

        public static ProblemReportFile Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }
        internal static ProblemReportFile Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row has this id.
            return db.spl_ProblemReportFiles_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<ProblemReportFile> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }
        internal static IQueryable<ProblemReportFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and buffers the rows before the public overload's using
            // block disposes the context. AsQueryable only wraps that in-memory list, so further
            // query operators run in memory, not in SQL.
            return db.spl_ProblemReportFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<ProblemReportFile> GetList(Expression<Func<ProblemReportFile, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }
        internal static IEnumerable<ProblemReportFile> GetList(Expression<Func<ProblemReportFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // Here the predicate is applied to the mapped table and translated to SQL. With
            // includeInactive false, an extra filter keeps only rows where lDeleted is 0 and
            // lActive is non-zero; for example, a row with lActive 1 and lDeleted 1 is excluded.
            // ToList materializes the rows while the context is still open.
            if (includeInactive)
                return db.ProblemReportFiles.Where(predicate).Select(ob => ob).ToList();
            else
                return db.ProblemReportFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        { 
            // Stamping happens before the procedure call so that the add facility and user values
            // passed below are the current ones.
            UpdateControlFields(db, StampType.AddStamp);
            // This local shadows the property name and receives the new key through the ref
            // argument. It is initialized because a ref argument must be definitely assigned.
            decimal? nProblemReportFileUID = 0;
        
            db.spl_ProblemReportFiles_INSERT(
            nProblemReportsUID, 
            nFileUID, 
            lPrivate, 
            lActive, 
            lDeleted, 
            lApproved, 
            lAdded, 
            nAddFacilityUID, 
            nAddUserUID, 
            nImportUID, 
            
            ref nProblemReportFileUID);
            // The key is copied back onto the object so that later Update or Delete calls target
            // the row just inserted. Value throws if the procedure leaves the output null.
            this.nProblemReportFileUID = nProblemReportFileUID.Value;
                
            return nProblemReportFileUID.Value;
        }
    
        internal override bool Update(NorbetraWebDataContext db)
        { 
            // Update stamping sets the update facility and user, which are sent below along with
            // the key and every writable column.
            UpdateControlFields(db, StampType.UpdateStamp);
        
            db.spl_ProblemReportFiles_UPDATE(
            nProblemReportFileUID, 
            nProblemReportsUID, 
            nFileUID, 
            lPrivate, 
            lActive, 
            lDeleted, 
            lApproved, 
            lAdded, 
            nUpdateFacilityUID, 
            nUpdateUserUID, 
            nImportUID);
                
            // The method returns true whenever the procedure call completes without throwing; the
            // result does not depend on how many rows were affected.
            return true;
        }
    
        internal override byte Delete(NorbetraWebDataContext db)
        { 
            byte? deleteStatus = 0;
        
            // Delete does no stamping of its own, so the update user and facility passed here are
            // whatever values the object currently holds. The procedure reports its outcome
            // through the ref status byte.
            db.spl_ProblemReportFiles_DELETE(nProblemReportFileUID, nUpdateUserUID, nUpdateFacilityUID, ref deleteStatus);
        
            return deleteStatus.Value;
        }

        #region DataMembers and Associations

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL optimistic-concurrency comparisons.
        /// </summary>
        [Column(Storage = "_nProblemReportFileUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [Required]
        public decimal nProblemReportFileUID
        {
            get { return this._nProblemReportFileUID; }
            set
            {
                // Comparing first means that assigning an equal value sends no notifications. The
                // changing notice goes out before the field is written and the changed notice
                // after, so listeners see the old value and then the new one.
                if ((this._nProblemReportFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProblemReportFileUID = value;
                    this.SendPropertyChanged("nProblemReportFileUID");
                }
            }
        }

        /// <summary>
        /// This column links the row to its problem report; the ProblemReports association below
        /// joins on the same nProblemReportsUID key.
        /// </summary>
        [Column(Storage = "_nProblemReportsUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required, Helpers.ForeignKey("ProblemReport", "ProblemReports", "nProblemReportsUID")]
        public decimal nProblemReportsUID
        {
            get { return this._nProblemReportsUID; }
            set
            {
                if ((this._nProblemReportsUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProblemReportsUID = value;
                    this.SendPropertyChanged("nProblemReportsUID");
                }
            }
        }

        /// <summary>
        /// This column links the row to its file; the File association below joins on nFileUID.
        /// </summary>
        [Column(Storage = "_nFileUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required, Helpers.ForeignKey("File", "Files", "nFileUID")]
        public decimal nFileUID
        {
            get { return this._nFileUID; }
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

        [Column(Storage = "_lPrivate", DbType = "Int NOT NULL", CanBeNull = false), Required]
        public int lPrivate
        {
            get { return this._lPrivate; }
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

        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false), Required]
        public override int lActive
        {
            get { return this._lActive; }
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

        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false), Required]
        public override int lDeleted
        {
            get { return this._lDeleted; }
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

        [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false), Required]
        public override int lApproved
        {
            get { return this._lApproved; }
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

        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false), Required]
        public override int lAdded
        {
            get { return this._lAdded; }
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
        /// Set by UpdateControlFields with the AddStamp type and passed by Insert to the insert
        /// procedure.
        /// </summary>
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
        public override decimal nAddFacilityUID
        {
            get { return this._nAddFacilityUID; }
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

        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
        public override decimal nAddUserUID
        {
            get { return this._nAddUserUID; }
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
        /// This value is not among the arguments sent by Insert or Update, so the procedures alone
        /// decide what is stored in the database.
        /// </summary>
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
        public override DateTime tAddTime
        {
            get { return this._tAddTime; }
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
        /// Passed by both Update and Delete; Update restamps it first, while Delete sends it as it
        /// stands.
        /// </summary>
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
        public override decimal nUpdateFacilityUID
        {
            get { return this._nUpdateFacilityUID; }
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

        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false), Required]
        public override decimal nUpdateUserUID
        {
            get { return this._nUpdateUserUID; }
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

        [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
        public override DateTime tUpdateTime
        {
            get { return this._tUpdateTime; }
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
        /// None of the procedure calls in this class pass this column.
        /// </summary>
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false), Required]
        public override DateTime tMobileTime
        {
            get { return this._tMobileTime; }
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

        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return this._tSystemUpdateTime; }
            set
            {
                // Comparing two nullable values uses lifted equality, so null to null counts as no
                // change and sends no notifications, while null to a value does.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Passed to both the insert and update procedures, so it can be null in both.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return this._nImportUID; }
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
        /// The setter only stores the reference and raises no notifications; nFileUID remains the
        /// value that Insert and Update send. Both ignore attributes keep the related file out of
        /// serialized output.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "File_ProblemReportFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public File File
        {
            get { return this._File; }
            set { this._File = value; }
        }

        /// <summary>
        /// Like File, this setter only stores the reference, and the related problem report is
        /// excluded from JSON and script serialization.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "ProblemReport_ProblemReportFile", Storage = "_ProblemReports", ThisKey = "nProblemReportsUID", OtherKey = "nProblemReportsUID", IsForeignKey = true), EditorBrowsable(EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
        public ProblemReport ProblemReports
        {
            get { return this._ProblemReports; }
            set { this._ProblemReports = value; }
        }

        #endregion
    }
}
