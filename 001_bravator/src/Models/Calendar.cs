/*
 * Maps a row of the dbo.Calendar table for LINQ to SQL and does its database writes and lookups
 * through stored procedures. Each static operation comes as a public overload that opens and
 * disposes its own NorbetraWebDataContext, plus an internal overload that takes the caller's
 * context so several calls can share one. Insert, Update and Delete override base members and
 * always work on a context supplied by the caller. Every column property raises changing and
 * changed notifications only when its value actually differs. The static constructor registers a
 * metadata provider for the type.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    [System.Data.Linq.Mapping.Table(Name = "dbo.Calendar")]
    [System.Data.Services.Common.DataServiceKey("nCalendarUID")]
    public class Calendar : MetTrackModel
    {
        /// <summary>
        /// Uses the task subject as the display text, so it is null whenever cTaskSubject is null.
        /// </summary>
        public string AuditDisplay { get { return this.cTaskSubject;  } }


#region ActionResult-Compatible Methods

        /// <summary>
        /// Runs once before the type is first used, so attributes from any associated metadata
        /// class show up through TypeDescriptor queries, such as those made by DataAnnotations
        /// validation.
        /// </summary>
        static Calendar()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Calendar)), typeof(Calendar));
        }
        public Calendar()
        {
            // Starts the key at -1 instead of the default 0; Insert later replaces it with the key
            // the insert procedure hands back.
            this.nCalendarUID = -1;
        }

        /// <summary>
        /// Both ignore attributes are applied so neither JavaScriptSerializer nor Json.NET writes
        /// these mapping properties into serialized output.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName { get { return "Calendar"; } }
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName { get { return "nCalendarUID"; } }
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore] 
        public override decimal PrimaryKey { get { return nCalendarUID; } }

        /// <summary>
        /// The context lives only for this call; the internal overload does the work.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string resultID = "";
            // Asks the procedure for the next key of the Calendar table; the value comes back
            // through the ref string.
            db.spl_NextUID("Calendar", "", false, ref resultID);
            // decimal.Parse uses the current culture's number format and throws FormatException if
            // the returned text is not a number.
            return decimal.Parse(resultID);
        }

        public static Calendar Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }
        internal static Calendar Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when no row matches the id, so callers must check for
            // null before using the result.
            return db.spl_Calendar_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Calendar> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }
        internal static IQueryable<Calendar> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and copies the rows before the public overload disposes
            // its context; AsQueryable only wraps that list, so further Where or OrderBy calls run
            // in memory, not in SQL. includeInactive goes to the procedure as 1 or 0.
            return db.spl_Calendar_LIST(includeInactive ? 1 : 0).ToList().AsQueryable ();
        }

        public static System.Collections.Generic.IEnumerable<Calendar> GetList(System.Linq.Expressions.Expression<Func<Calendar, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }
        /// <summary>
        /// The predicate is an expression tree, so LINQ to SQL can translate it into the query;
        /// ToList materializes the rows before a disposing caller closes the context.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Calendar> GetList(System.Linq.Expressions.Expression<Func<Calendar, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive the predicate alone decides. Otherwise a row must also have
            // lDeleted 0 and a non-zero lActive: lActive 1 with lDeleted 0 is kept, while lActive
            // 1 with lDeleted 1, or lActive 0 with lDeleted 0, is dropped.
            if (includeInactive)
                return db.Calendar.Where(predicate).Select(ob => ob).ToList();
            return db.Calendar.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }


        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Called before the procedure so that whatever control fields it stamps are already
            // set when their values are read into the argument list below.
            UpdateControlFields(db, StampType.AddStamp);

            // The new key comes back through this ref parameter; result.Value throws
            // InvalidOperationException if the procedure leaves it null.
            decimal? result = 0;
            // Only the add-side user and facility go in here; the update-side fields are sent by
            // Update.
            db.spl_Calendar_INSERT(this.lTaskComplete, this.lNonWorkday, this.tTaskDueDate, this.cTaskSubject, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref result);
            // Writing the key back lets the same instance be passed to Update or Delete, which
            // both identify the row by nCalendarUID.
            this.nCalendarUID = result.Value;
            return result.Value;
        }
        internal override bool Update(NorbetraWebDataContext db)
        {
            // Stamps with UpdateStamp first, then sends the key, the data columns and the
            // update-side user and facility.
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Calendar_UPDATE(this.nCalendarUID, this.lTaskComplete, this.lNonWorkday, this.tTaskDueDate, this.cTaskSubject, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            // The result does not depend on what the procedure did: any call that returns yields
            // true.
            return true;
        }
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure's status byte is returned unchanged; a null from the procedure makes
            // .Value throw.
            byte? result = 0;
            // Unlike Insert and Update, nothing is stamped first, so the update user and facility
            // sent are whatever the instance currently holds.
            db.spl_Calendar_DELETE(this.nCalendarUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
            return result.Value;
        }
#endregion

#region Columns

        /// <summary>
        /// Each field is named as a column's Storage, so LINQ to SQL writes it directly when
        /// loading a row and the setters and their notifications do not run on load.
        /// </summary>
        private decimal _nCalendarUID;
        private int? _lTaskComplete;
        private int? _lNonWorkday;
        private DateTime? _tTaskDueDate;
        private string _cTaskSubject;
        private string _mNotes;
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
        private decimal? _nImportUID;

        /// <summary>
        /// This is the primary key; UpdateCheck.Never leaves it out of optimistic concurrency
        /// checks when changes are submitted.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nCalendarUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = System.Data.Linq.Mapping.UpdateCheck.Never)]
        public decimal nCalendarUID
        {
            get { return _nCalendarUID; }
            set
            {
                // The early return means assigning an unchanged value raises no notification.
                // SendPropertyChanging must come before the assignment so listeners still see the
                // old value; SendPropertyChanged then names the property.
                if (_nCalendarUID == value) return;
                SendPropertyChanging();
                _nCalendarUID = value;
                SendPropertyChanged("nCalendarUID");
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_lTaskComplete", DbType = "Int", CanBeNull = true)]
        public int? lTaskComplete
        {
            get { return _lTaskComplete; }
            set
            {
                // For nullable columns the lifted == treats null and null as equal, so assigning
                // null to a property that is already null raises nothing.
                if (_lTaskComplete == value) return;
                SendPropertyChanging();
                _lTaskComplete = value;
                SendPropertyChanged("lTaskComplete");
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_lNonWorkday", DbType = "Int", CanBeNull = true)]
        public int? lNonWorkday
        {
            get { return _lNonWorkday; }
            set
            {
                if (_lNonWorkday == value) return;
                SendPropertyChanging();
                _lNonWorkday = value;
                SendPropertyChanged("lNonWorkday");
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_tTaskDueDate", DbType = "DateTime", CanBeNull = true)]
        public DateTime? tTaskDueDate
        {
            get { return _tTaskDueDate; }
            set
            {
                if (_tTaskDueDate == value) return;
                SendPropertyChanging();
                _tTaskDueDate = value;
                SendPropertyChanged("tTaskDueDate");
            }
        }

        /// <summary>
        /// StringLength matches the NVarChar(1000) column, so DataAnnotations validation can reject
        /// a longer subject before it reaches the database.
        /// </summary>
        [StringLength(1000)]
        [System.Data.Linq.Mapping.Column(Storage = "_cTaskSubject", DbType = "NVarChar(1000)", CanBeNull = true)]
        public string cTaskSubject
        {
            get { return _cTaskSubject; }
            set
            {
                if (_cTaskSubject == value) return;
                SendPropertyChanging();
                _cTaskSubject = value;
                SendPropertyChanged("cTaskSubject");
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get { return _mNotes; }
            set
            {
                if (_mNotes == value) return;
                SendPropertyChanging();
                _mNotes = value;
                SendPropertyChanged("mNotes");
            }
        }

        /// <summary>
        /// lActive, lDeleted, lApproved and lAdded are int flags that override base members; the
        /// filtered GetList treats lDeleted 0 with any non-zero lActive as a live row.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive == value) return;
                SendPropertyChanging();
                _lActive = value;
                SendPropertyChanged("lActive");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted == value) return;
                SendPropertyChanging();
                _lDeleted = value;
                SendPropertyChanged("lDeleted");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved == value) return;
                SendPropertyChanging();
                _lApproved = value;
                SendPropertyChanged("lApproved");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded == value) return;
                SendPropertyChanging();
                _lAdded = value;
                SendPropertyChanged("lAdded");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID == value) return;
                SendPropertyChanging();
                _nAddFacilityUID = value;
                SendPropertyChanged("nAddFacilityUID");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID == value) return;
                SendPropertyChanging();
                _nAddUserUID = value;
                SendPropertyChanged("nAddUserUID");
            }
        }

        /// <summary>
        /// tAddTime, tUpdateTime and tMobileTime are mapped NOT NULL, yet none of them is among the
        /// arguments that Insert or Update pass to their procedures.
        /// </summary>
        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime == value) return;
                SendPropertyChanging();
                _tAddTime = value;
                SendPropertyChanged("tAddTime");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID == value) return;
                SendPropertyChanging();
                _nUpdateFacilityUID = value;
                SendPropertyChanged("nUpdateFacilityUID");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID == value) return;
                SendPropertyChanging();
                _nUpdateUserUID = value;
                SendPropertyChanged("nUpdateUserUID");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime == value) return;
                SendPropertyChanging();
                _tUpdateTime = value;
                SendPropertyChanged("tUpdateTime");
            }
        }

        [Required]
        [System.Data.Linq.Mapping.Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime == value) return;
                SendPropertyChanging();
                _tMobileTime = value;
                SendPropertyChanged("tMobileTime");
            }
        }

        [System.Data.Linq.Mapping.Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime == value) return;
                SendPropertyChanging();
                _tSystemUpdateTime = value;
                SendPropertyChanged("tSystemUpdateTime");
            }
        }

        /// <summary>
        /// nImportUID is nullable and goes unchanged to both the insert and the update procedure.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID == value) return;
                SendPropertyChanging();
                _nImportUID = value;
                SendPropertyChanged("nImportUID");
            }
        }

#endregion

    }
}
