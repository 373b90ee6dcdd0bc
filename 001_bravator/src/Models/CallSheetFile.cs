/*
 * Maps one row of the dbo.CallSheetFiles table, which pairs a call sheet UID with a file UID, to a
 * LINQ to SQL entity built on MetTrackModel. Each public static method opens its own
 * NorbetraWebDataContext and passes it to an internal overload, so callers that already hold a
 * context can share it. Reads go through the RETRIEVE and LIST stored procedures, or through a
 * LINQ query over db.CallSheetFiles when a predicate is given. Insert, Update and Delete first
 * stamp the control fields where they apply, then call the matching stored procedure. Each column
 * setter brackets its assignment with SendPropertyChanging and SendPropertyChanged, so the data
 * context can track edits.
 */
namespace bravator.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.Web.Script.Serialization;
    using System.ComponentModel.DataAnnotations;
    using bravator.Helpers;
    using Newtonsoft.Json;

    /// <summary>
    /// The Table attribute binds the class to dbo.CallSheetFiles for LINQ to SQL. DataServiceKey
    /// names the same key column for data services.
    /// </summary>
    [Table(Name = "dbo.CallSheetFiles")]
    [System.Data.Services.Common.DataServiceKey("nCallSheetFileUID")]
    public class CallSheetFile : MetTrackModel
    {
        /// <summary>
        /// Backing store for the primary key. The constructor sets it to -1 and Insert replaces it
        /// with the UID that the database returns.
        /// </summary>
        private decimal _nCallSheetFileUID;

        private decimal _nCallSheetUID;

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

        private CallSheet _CallSheet;

        private File _File;

        /// <summary>
        /// Runs once, before the type is first used. It registers
        /// AssociatedMetadataTypeTypeDescriptionProvider, so that attributes placed on a
        /// MetadataType class become visible through TypeDescriptor, for example to DataAnnotations
        /// validation.
        /// </summary>
        static CallSheetFile()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetFile)), typeof(CallSheetFile));
        }
        
        public CallSheetFile()
        {
            // Starts the key at -1 instead of the decimal default of 0. The setter then raises
            // change notifications, because -1 differs from the field's initial 0.
            nCallSheetFileUID = -1;
        }

        /// <summary>
        /// TableName, PrimaryKeyName and PrimaryKey are marked with both ScriptIgnore and
        /// JsonIgnore. This keeps them out of JavaScriptSerializer output and Newtonsoft.Json
        /// output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "CallSheetFiles"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetFileUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            get { return nCallSheetFileUID; }
        }

        /// <summary>
        /// The context is disposed as soon as the UID has been read. The using block covers only
        /// that one call.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                return GetNewUID(context);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // spl_NextUID fills UID through the ref argument for the CallSheetFiles table.
            // decimal.Parse throws if the returned text is not a valid number.
            String UID = "";
            db.spl_NextUID("CallSheetFiles", "", false, ref UID);
            return decimal.Parse(UID);
        }
        
        /// <summary>
        /// Convenience overload. It opens a context, runs the RETRIEVE procedure and disposes the
        /// context before the entity is returned.
        /// </summary>
        public static CallSheetFile Retrieve(decimal id)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                return Retrieve(id, context);
            }
        }

        internal static CallSheetFile Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault gives null when the procedure returns no row for the id. Callers must
            // check for null.
            return (db.spl_CallSheetFiles_RETRIEVE(id)).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload materializes the rows before this using block disposes the
        /// context. Because of that, the returned IQueryable can still be enumerated afterwards.
        /// </summary>
        public static IQueryable<CallSheetFile> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, context);
            }
        }

        internal static IQueryable<CallSheetFile> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The bool is sent as 1 or 0, and the procedure decides which rows count as inactive.
            // ToList runs the procedure immediately. AsQueryable only wraps that in-memory list,
            // so any further Where runs in LINQ to Objects, not in SQL.
            return db.spl_CallSheetFiles_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is an expression tree, not a delegate. LINQ to SQL translates it to SQL,
        /// so it may only use members and methods that LINQ to SQL can translate.
        /// </summary>
        public static IEnumerable<CallSheetFile> GetList(Expression<Func<CallSheetFile, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext context = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, context);
            }
        }

        /// <summary>
        /// Unlike the LIST procedure overload, this overload applies the active and deleted filter
        /// in the LINQ query itself. ToList runs the query while the context is still open.
        /// </summary>
        internal static IEnumerable<CallSheetFile> GetList(Expression<Func<CallSheetFile, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                return (from ob in db.CallSheetFiles.Where(predicate) select ob).ToList();
            }
            else
            {
                // Keeps a row only when lDeleted is 0 and lActive is any nonzero value. For
                // example, lActive 2 with lDeleted 0 is returned. lActive 1 with lDeleted 1 is
                // dropped, and so is lActive 0 with lDeleted 0.
                return (from ob in db.CallSheetFiles.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
            }
        }

        /// <summary>
        /// Must stamp before calling the procedure. nAddFacilityUID and nAddUserUID are read as
        /// arguments right after the stamp, so reversing the order would send stale values. None of
        /// the time columns is among the arguments.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure returns the new key through the ref argument. If it leaves UID null,
            // .Value throws InvalidOperationException and nCallSheetFileUID keeps its old value.
            decimal? UID = 0;
            db.spl_CallSheetFiles_INSERT(nCallSheetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref UID);
            // Writes the database key back onto the instance, so PrimaryKey and later Update or
            // Delete calls address the inserted row.
            nCallSheetFileUID = UID.Value;
            return UID.Value;
        }

        /// <summary>
        /// Stamps the update fields, then sends every column keyed by nCallSheetFileUID, so the
        /// whole row is overwritten. It returns true whenever the procedure call does not throw. No
        /// affected-row count is checked.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetFiles_UPDATE(nCallSheetFileUID, nCallSheetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// No UpdateControlFields call happens here. The update user and facility sent are whatever
        /// the instance already holds. The byte result is the value the DELETE procedure writes
        /// back through the ref argument.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? RV = Convert.ToByte(0);
            db.spl_CallSheetFiles_DELETE(nCallSheetFileUID, nUpdateUserUID, nUpdateFacilityUID, ref RV);
            return RV.Value;
        }



        /// <summary>
        /// Primary key column. UpdateCheck.Never leaves it out of LINQ to SQL's
        /// optimistic-concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nCallSheetFileUID", DbType = "decimal NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nCallSheetFileUID
        {
            get
            {
                return this._nCallSheetFileUID;
            }
            set
            {
                // The notifications fire only when the value actually changes. Assigning the
                // current value again raises neither one, and every column setter below follows
                // this pattern.
                if ((this._nCallSheetFileUID != value))
                {
                     this.SendPropertyChanging();
                    this._nCallSheetFileUID = value;
                    this.SendPropertyChanged("nCallSheetFileUID");
                }
            }
        }

        /// <summary>
        /// Links to CallSheets through nCallSheetUID. The CallSheet association further down uses
        /// this column as its ThisKey.
        /// </summary>
        [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [Column(Storage = "_nCallSheetUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [Required]
        public decimal nCallSheetUID
        {
            get
            {
                return this._nCallSheetUID;
            }
            set
            {
                if ((this._nCallSheetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetUID = value;
                    this.SendPropertyChanged("nCallSheetUID");
                }
            }
        }

        /// <summary>
        /// Links to Files through nFileUID. The File association further down uses this column as
        /// its ThisKey.
        /// </summary>
        [ForeignKey("File", "Files", "nFileUID")]
        [Column(Storage = "_nFileUID", DbType = "decimal NOT NULL", CanBeNull = false)]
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
        /// Overrides the base member. The predicate overload of GetList treats any nonzero value as
        /// active.
        /// </summary>
        [Required]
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

        /// <summary>
        /// The predicate overload of GetList keeps rows only when this column is exactly 0, unless
        /// includeInactive is set.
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

        [Required]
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

        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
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
        /// tAddTime is not among the arguments that Insert or Update send to the procedures.
        /// </summary>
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

        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_nUpdateUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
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

        [Required]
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

        /// <summary>
        /// Like the other time columns, tMobileTime is not among the arguments that Insert or
        /// Update send.
        /// </summary>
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
        /// The != check uses lifted Nullable comparison. Going from null to null raises no
        /// notification. Going from null to a date, or from a date to null, does raise one.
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
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        /// <summary>
        /// Nullable Decimal(18,0) column. It is passed unchanged to both the INSERT and UPDATE
        /// procedures, so null is a valid value to store.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
        /// The setter stores only the reference and raises no change notification. Assigning a
        /// CallSheet here does not change nCallSheetUID, which is the value Insert and Update
        /// actually send.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetFile", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
        public CallSheet CallSheet
        {
            get
            {
                return this._CallSheet;
            }
            set
            {
                this._CallSheet = value;
            }
        }

        /// <summary>
        /// Hidden from both serializers and from IntelliSense. As with CallSheet, setting this
        /// reference leaves nFileUID untouched, and only nFileUID reaches the stored procedures.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "File_CallSheetFile", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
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
                this._File = value;
            }
        }
    }
}
