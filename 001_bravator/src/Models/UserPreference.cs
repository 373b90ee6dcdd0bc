/*
 * Maps one row of the UserPreferences table to a LINQ to SQL entity and wraps its stored-procedure
 * reads and writes. Each public static entry point opens and disposes its own data context, then
 * hands it to an internal overload that does the work, so callers that already hold a context can
 * share it. Preferences are looked up by user, form, control and property, or by user, context and
 * property. SaveUserPreference upserts on that key, and the GetUserPreference helpers read cValue
 * or cValue2 back with a caller-supplied default. GetWindowPreferences collects the rows whose
 * form is "Window" into one JSON object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// The data-service key and the mapped table are the same column and table that the
    /// PrimaryKeyName and TableName overrides below report.
    /// </summary>
    [DataServiceKey("nUserPreferenceUID")]
    [Table(Name="dbo.UserPreferences")]
    public class UserPreference : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns, named by the Storage values in the Column
        /// attributes; each setter compares against its field so change notifications fire only on
        /// a real change.
        /// </summary>
        private decimal _nUserPreferenceUID;
        private decimal _nUserUID;
        private decimal? _nContextElementUID;
        private string _cForm;
        private string _cControl;
        private string _cProperty;
        private string _cValue;
        private string _cValue2;
        private int? _nValue1;
        private int? _nValue2;
        private string _cContext;
        private int? _nOrder;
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
        /// Association targets held as plain fields, so their getters return only what was assigned
        /// to them.
        /// </summary>
        private ContextElement _ContextElement;
        private User _User;

        /// <summary>
        /// Runs once before the type is first used and registers a provider so TypeDescriptor, and
        /// validation that reads attributes through it, also sees attributes declared on any
        /// metadata class associated with UserPreference.
        /// </summary>
        static UserPreference()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(UserPreference)), typeof(UserPreference));
        }

        /// <summary>
        /// A new instance carries -1 as its key until Insert writes back the key returned by the
        /// insert procedure.
        /// </summary>
        public UserPreference()
        {
            this._nUserPreferenceUID = -1;
        }

        /// <summary>
        /// These overrides expose the table name, key name and key value through the base type, and
        /// are left out of both JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName => "UserPreferences";
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName => "nUserPreferenceUID";
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey => nUserPreferenceUID;

        /// <summary>
        /// Opens a context only for this call; the internal overload does the work.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// The procedure returns the next key through the ref string, which is then parsed as a
        /// decimal; a non-numeric result makes decimal.Parse throw.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string table = "";
            db.spl_NextUID("UserPreferences", "", false, ref table);
            return decimal.Parse(table);
        }

        /// <summary>
        /// Returns null when the retrieve procedure yields no row, because FirstOrDefault is used.
        /// </summary>
        public static UserPreference Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static UserPreference Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_UserPreferences_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload calls ToList while the context is still open, so the IQueryable
        /// returned here wraps an in-memory list and any further operators run in memory, not
        /// against the database.
        /// </summary>
        public static IQueryable<UserPreference> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<UserPreference> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive reaches the list procedure as 1 or 0; which rows that includes is
            // decided inside the procedure.
            return db.spl_UserPreferences_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<UserPreference> GetList(Expression<Func<UserPreference, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is translated to SQL against the table, so it may use only expressions
        /// LINQ to SQL can translate. Without includeInactive, rows are also limited to lDeleted ==
        /// 0 and lActive != 0, so any non-zero lActive counts as active. ToList executes the query
        /// before the caller's using block disposes the context.
        /// </summary>
        internal static IEnumerable<UserPreference> GetList(Expression<Func<UserPreference, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.UserPreferences.Where(predicate).Select(ob => ob).ToList();
            else
                return db.UserPreferences.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// UpdateControlFields runs before the procedure call, so anything it sets on this object
        /// is included in the arguments passed to the insert procedure.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure returns the new key through this ref value. It is copied into
            // nUserPreferenceUID so that later Update and Delete calls on this object address the
            // inserted row. .Value throws if the procedure leaves it null.
            decimal? table = 0;
            db.spl_UserPreferences_INSERT(this.nUserUID, this.nContextElementUID, this.cForm, this.cControl, this.cProperty, this.cValue, this.cValue2, this.nValue1, this.nValue2, this.cContext, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref table);
            this.nUserPreferenceUID = table.Value;
            return table.Value;
        }

        /// <summary>
        /// Returns true whenever the procedure call returns, since no result from the procedure is
        /// read. Only the update stamp fields are passed, never the add stamps or any time column.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_UserPreferences_UPDATE(this.nUserPreferenceUID, this.nUserUID, this.nContextElementUID, this.cForm, this.cControl, this.cProperty, this.cValue, this.cValue2, this.nValue1, this.nValue2, this.cContext, this.nOrder, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Passes the key together with the update user and facility; the byte written to the ref
        /// parameter is returned unchanged, and its meaning is defined by the delete procedure.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? table = 0;
            db.spl_UserPreferences_DELETE(this.nUserPreferenceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref table);
            return table.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of optimistic-concurrency comparisons. Like every
        /// mapped setter here, it calls SendPropertyChanging before writing and SendPropertyChanged
        /// with the property name after, and does neither when the value is unchanged.
        /// </summary>
        [Required()]
        [Column(Storage="_nUserPreferenceUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public decimal nUserPreferenceUID
        {
            get => this._nUserPreferenceUID;
            set
            {
                if ((this._nUserPreferenceUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUserPreferenceUID = value;
                    this.SendPropertyChanged("nUserPreferenceUID");
                }
            }
        }

        /// <summary>
        /// Non-nullable, so every row belongs to a user; the lookup helpers below filter on this
        /// column first.
        /// </summary>
        [Required()]
        [Column(Storage="_nUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [ForeignKey("User", "Users", "nUserUID")]
        public decimal nUserUID
        {
            get => this._nUserUID;
            set
            {
                if ((this._nUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUserUID = value;
                    this.SendPropertyChanged("nUserUID");
                }
            }
        }

        /// <summary>
        /// Nullable, unlike nUserUID, so a row may have no context element, in which case the
        /// ContextElement association has nothing to match.
        /// </summary>
        [Column(Storage="_nContextElementUID", DbType="Decimal(18,0)", CanBeNull=true)]
        [ForeignKey("ContextElement", "ContextElements", "nContextElementUID")]
        public decimal? nContextElementUID
        {
            get => this._nContextElementUID;
            set
            {
                if ((this._nContextElementUID != value))
                {
                    this.SendPropertyChanging();
                    this._nContextElementUID = value;
                    this.SendPropertyChanged("nContextElementUID");
                }
            }
        }

        /// <summary>
        /// AllowEmptyStrings lets "" pass validation while null fails, matching the NOT NULL
        /// column; cForm, cControl and cProperty together form the lookup key the static helpers
        /// search on.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        [Column(Storage="_cForm", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cForm
        {
            get => this._cForm;
            set
            {
                if ((this._cForm != value))
                {
                    this.SendPropertyChanging();
                    this._cForm = value;
                    this.SendPropertyChanged("cForm");
                }
            }
        }

        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        [Column(Storage="_cControl", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cControl
        {
            get => this._cControl;
            set
            {
                if ((this._cControl != value))
                {
                    this.SendPropertyChanging();
                    this._cControl = value;
                    this.SendPropertyChanged("cControl");
                }
            }
        }

        [Required(AllowEmptyStrings=true)]
        [StringLength(50)]
        [Column(Storage="_cProperty", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        public string cProperty
        {
            get => this._cProperty;
            set
            {
                if ((this._cProperty != value))
                {
                    this.SendPropertyChanging();
                    this._cProperty = value;
                    this.SendPropertyChanged("cProperty");
                }
            }
        }

        /// <summary>
        /// The main stored value, allowed 150 characters against the 50 of cValue2;
        /// GetUserPreference returns it, and GetWindowPreferences parses it as JSON for window
        /// rows.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(150)]
        [Column(Storage="_cValue", DbType="NVarChar(150) NOT NULL", CanBeNull=false)]
        public string cValue
        {
            get => this._cValue;
            set
            {
                if ((this._cValue != value))
                {
                    this.SendPropertyChanging();
                    this._cValue = value;
                    this.SendPropertyChanged("cValue");
                }
            }
        }

        /// <summary>
        /// Nullable in the database, but SaveUserPreference writes "" here when no second value is
        /// given, not null.
        /// </summary>
        [StringLength(50)]
        [Column(Storage="_cValue2", DbType="NVarChar(50)", CanBeNull=true)]
        public string cValue2
        {
            get => this._cValue2;
            set
            {
                if ((this._cValue2 != value))
                {
                    this.SendPropertyChanging();
                    this._cValue2 = value;
                    this.SendPropertyChanged("cValue2");
                }
            }
        }

        /// <summary>
        /// nValue1, nValue2 and nOrder are sent by Insert and Update but set by none of the helpers
        /// in this class.
        /// </summary>
        [Column(Storage="_nValue1", DbType="Int", CanBeNull=true)]
        public int? nValue1
        {
            get => this._nValue1;
            set
            {
                if ((this._nValue1 != value))
                {
                    this.SendPropertyChanging();
                    this._nValue1 = value;
                    this.SendPropertyChanged("nValue1");
                }
            }
        }

        [Column(Storage="_nValue2", DbType="Int", CanBeNull=true)]
        public int? nValue2
        {
            get => this._nValue2;
            set
            {
                if ((this._nValue2 != value))
                {
                    this.SendPropertyChanging();
                    this._nValue2 = value;
                    this.SendPropertyChanged("nValue2");
                }
            }
        }

        /// <summary>
        /// Used in place of form and control as the lookup key by the two-argument
        /// GetUserPreference overload.
        /// </summary>
        [StringLength(50)]
        [Column(Storage="_cContext", DbType="NVarChar(50)", CanBeNull=true)]
        public string cContext
        {
            get => this._cContext;
            set
            {
                if ((this._cContext != value))
                {
                    this.SendPropertyChanging();
                    this._cContext = value;
                    this.SendPropertyChanged("cContext");
                }
            }
        }

        [Column(Storage="_nOrder", DbType="Int", CanBeNull=true)]
        public int? nOrder
        {
            get => this._nOrder;
            set
            {
                if ((this._nOrder != value))
                {
                    this.SendPropertyChanging();
                    this._nOrder = value;
                    this.SendPropertyChanged("nOrder");
                }
            }
        }

        /// <summary>
        /// lActive and lDeleted are integer flags; the active filters in this class treat any
        /// non-zero lActive as active and only lDeleted == 0 as not deleted.
        /// </summary>
        [Required()]
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        public override int lActive
        {
            get => this._lActive;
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
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        public override int lDeleted
        {
            get => this._lDeleted;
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
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        public override int lApproved
        {
            get => this._lApproved;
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
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        public override int lAdded
        {
            get => this._lAdded;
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
        /// The add fields are sent only by Insert, and the update fields are sent by Update and
        /// Delete.
        /// </summary>
        [Required()]
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nAddFacilityUID
        {
            get => this._nAddFacilityUID;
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
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nAddUserUID
        {
            get => this._nAddUserUID;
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
        /// None of the four time columns is passed to any procedure call in this class.
        /// </summary>
        [Required()]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tAddTime
        {
            get => this._tAddTime;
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
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nUpdateFacilityUID
        {
            get => this._nUpdateFacilityUID;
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
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nUpdateUserUID
        {
            get => this._nUpdateUserUID;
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
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tUpdateTime
        {
            get => this._tUpdateTime;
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
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tMobileTime
        {
            get => this._tMobileTime;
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

        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override DateTime? tSystemUpdateTime
        {
            get => this._tSystemUpdateTime;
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
        /// Passed on both insert and update, so its value survives saves made through this class.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
        public decimal? nImportUID
        {
            get => this._nImportUID;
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
        /// Joins on nContextElementUID. Both associations are hidden from editors and from both
        /// JSON serializers, so serialized output carries only column values and not related
        /// objects.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="ContextElement_UserPreference", Storage="_ContextElement", ThisKey="nContextElementUID", OtherKey="nContextElementUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        public ContextElement ContextElement
        {
            get => this._ContextElement;
            set => this._ContextElement = value;
        }

        [System.Data.Linq.Mapping.Association(Name="User_UserPreference", Storage="_User", ThisKey="nUserUID", OtherKey="nUserUID", IsForeignKey=true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ScriptIgnore]
        [JsonIgnore]
        public User User
        {
            get => this._User;
            set => this._User = value;
        }

        /// <summary>
        /// Has no Column attribute, so LINQ to SQL neither reads nor writes it; it lives only on
        /// the object.
        /// </summary>
        public int lBitMask { get; set; }

        /// <summary>
        /// A null UserUID falls back to the current user. Only the first matching active row is
        /// deleted, through the base Delete overload that takes no context; if no active row
        /// matches, nothing happens.
        /// </summary>
        public static void DeleteUserPreference(string Form, string Control, string Property, decimal? UserUID = null)
        {
            UserPreference u = GetList(pref => pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID) &&
                    pref.cForm == Form && pref.cControl == Control && pref.cProperty == Property).FirstOrDefault();

            if (u != null)
                u.Delete();
        }

        /// <summary>
        /// Returns silently when neither a user id nor a current user is available. The lookup goes
        /// through GetList without includeInactive, so a matching row that is deleted or inactive
        /// is not found, and a new row is inserted beside it.
        /// </summary>
        public static void SaveUserPreference(string Form, string Control, string Property, string Value, string Value2 = "", decimal? UserUID = null)
        {
            if (UserUID == null && NorbetraUser.CurrentUser == null)
                return;

            var p = UserPreference.GetList(pref => pref.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID) &&
                     pref.cForm == Form && pref.cControl == Control && pref.cProperty == Property).FirstOrDefault();

            if (p == null)
            {
                // A new row gets only the key fields and the two values; every other column keeps
                // its default until the base Insert runs.
                p = new UserPreference()
                {
                    cForm = Form,
                    cControl = Control,
                    cProperty = Property,
                    cValue = Value,
                    nUserUID = UserUID ?? NorbetraUser.CurrentUser.nUserUID,
                    cValue2 = Value2
                };
                p.Insert();
            }
            else
            {
                // Only the two values change on an existing row. Because Value2 defaults to "",
                // calling without it clears a stored cValue2: saving ("F","C","P","x") over a row
                // holding cValue2 "y" leaves "".
                p.cValue = Value;
                p.cValue2 = Value2;
                p.Update();
            }
        }

        /// <summary>
        /// Returns cValue of the first active match, or DefaultValue when none exists; e.g. with no
        /// row for ("F","C","P"), GetUserPreference("F","C","P","10") returns "10".
        /// </summary>
        public static string GetUserPreference(string Form, string Control, string Property, string DefaultValue = "", decimal? UserUID = null)
        {
            var pref = UserPreference.GetList(p => p.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID) &&
                        p.cForm == Form && p.cControl == Control && p.cProperty == Property).FirstOrDefault();
            return pref == null ? DefaultValue : pref.cValue;
        }

        /// <summary>
        /// Same lookup as GetUserPreference but returns cValue2. When a row exists, its cValue2 is
        /// returned even if it is null, so DefaultValue2 applies only when no row matches.
        /// </summary>
        public static string GetUserPreference2(string Form, string Control, string Property, string DefaultValue2 = "", decimal? UserUID = null)
        {
            var pref = UserPreference.GetList(p => p.nUserUID == (UserUID ?? NorbetraUser.CurrentUser.nUserUID) &&
                        p.cForm == Form && p.cControl == Control && p.cProperty == Property).FirstOrDefault();
            return pref == null ? DefaultValue2 : pref.cValue2;
        }

        /// <summary>
        /// Always uses the current user, and matches on context and property regardless of form or
        /// control.
        /// </summary>
        public static string GetUserPreference(string Context, string Property, string DefaultValue = "")
        {
            var pref = UserPreference.GetList(p => p.nUserUID == NorbetraUser.CurrentUser.nUserUID &&
                        p.cContext == Context && p.cProperty == Property).FirstOrDefault();
            return pref == null ? DefaultValue : pref.cValue;
        }

        /// <summary>
        /// Builds one JSON object holding the current user's window positions and sizes; needs
        /// NorbetraUser.CurrentUser to be non-null.
        /// </summary>
        public static string GetWindowPreferences()
        {
            // The context stays open until serialization finishes, because the queries below are
            // run lazily inside the loop.
            using (var db = new NorbetraWebDataContext())
            {
                Dictionary<string, object> prefs = new Dictionary<string, object>();

                // Only composed here; each operator applied to li below sends its own query with
                // the user and active filter included.
                var li = from record in db.UserPreferences
                         where record.nUserUID == NorbetraUser.CurrentUser.nUserUID && record.lDeleted == 0 && record.lActive != 0
                            && record.cForm == "Window"
                         select record;
                // One query gives the distinct control names of the user's window rows; each name
                // becomes a key in the result.
                var lform = li.Select((s => s.cControl)).Distinct().ToList();
                // Each control adds two more round trips through FirstOrDefault, so three windows
                // cost 1 + 2 × 3 = 7 queries.
                foreach (var f in lform)
                {
                    // The two lambdas below capture form and are executed at once by
                    // FirstOrDefault within this iteration.
                    var form = f;
                    var pos = li.FirstOrDefault(s => s.cControl == form && s.cProperty == "Position");
                    var size = li.FirstOrDefault(s => s.cControl == form && s.cProperty == "Size");

                    // Each stored cValue must be a JSON object whose values are integers, or
                    // Json.NET throws. A missing Position or Size row gives null: a control "Grid"
                    // with only a Size row holding {"w":300} becomes
                    // "Grid":{"Position":null,"Size":{"w":300}}.
                    prefs[form] = new
                    {
                        Position = pos == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, int>>(pos.cValue),
                        Size = size == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, int>>(size.cValue)
                    };
                }
                // With no window rows the dictionary is empty and the result is "{}".
                return Newtonsoft.Json.JsonConvert.SerializeObject(prefs);
            }
        }
    }
}
