using System;
using System.Linq;
using System.Linq.Dynamic;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.UI.WebControls;
using bravator.Helpers;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Data.Services.Common;
using Newtonsoft.Json;

namespace bravator.Models
{
    /// <summary>
    /// This maps to dbo.Accreditations. Reads and writes go through the spl_Accreditations stored
    /// procedures, and only the predicate list and the duplicate check query the table directly.
    /// </summary>
    [Table(Name = "dbo.Accreditations")]
    [DataServiceKey("nAccreditationUID")]
    [MetadataType(typeof(Accreditation_MetaData))]
    public class Accreditation : MetTrackModel
    {
        #region Extensibility Method Definitions
        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.

        //G:CodeGen:InsertVirtualMethod
        public override void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
            // The base checks run first and this check adds its error to the same state. A record
            // can therefore report attribute errors and a duplicate-code error together.
            base.Validate(state);
            // The record's own key is passed in so that saving an existing record does not count
            // it as a duplicate of itself. A new record still has the key -1 from the constructor,
            // so every matching live row counts against it.
            if (IsDuplicateField(db, nAccreditationUID, "cCode", cCode))
                state.AddModelError("cCode", string.Format(L.__("ALREADY_EXISTS_IN_THE_SYSTEM_MSG"), cCode));
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.

        //G:CodeGen:IsValidMethod
        private static bool IsDuplicateField(NorbetraWebDataContext db, decimal accreditationUID, string fieldName, string fieldValue)
        {
            // Only active, non-deleted rows other than this record count as duplicates. A code
            // that is held only by a deleted or inactive record can therefore be reused.
            string qualifier = string.Format("{0} = @0", fieldName);
            // Dynamic LINQ turns this string into a parameterized filter, so fieldValue travels as
            // parameter @0 and is never spliced into the text. fieldName is spliced in, so it must
            // be a real column name of Accreditations or the parse fails at run time. For example,
            // "cCode" yields the filter "cCode = @0".
            bool isDuplicateField = db.Accreditations.Where(qualifier, fieldValue).Any(a =>
                 a.nAccreditationUID != accreditationUID &&
                 a.lActive != 0 &&
                 a.lDeleted == 0);
            return isDuplicateField;
        }
        #endregion Extensibility Method Definitions

        #region Readonly Properties
        /// <summary>
        /// A null description becomes an empty string, so audit output never has to handle null.
        /// </summary>
        public string AuditDisplay { get { return cDescription ?? string.Empty; } }
        #endregion Readonly Properties

        #region Normal Methods
        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        static Accreditation()
        {
            // This registers the metadata class with TypeDescriptor once per type. Without it,
            // annotations placed on Accreditation_MetaData would not be seen by validation.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Accreditation)), typeof(Accreditation));
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        public Accreditation()
        {
            // The value -1 marks a record that has not been saved yet. It also makes the duplicate
            // check compare against no existing row.
            nAccreditationUID = -1;
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:GetTableNameMethod
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName { get { return "Accreditations"; } }
        //G:CodeGen:PrimaryKeyNameMethod
        [JsonIgnore]
        [ScriptIgnore]
        public override string PrimaryKeyName { get { return "nAccreditationUID"; } }

        //G:CodeGen:PrimaryKeyMethod
        [JsonIgnore]
        [ScriptIgnore]
        public override decimal PrimaryKey { get { return nAccreditationUID; } }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:StaticGetNewUIDMethod
        public static decimal GetNewUID()
        {
            // This overload opens its own context, so the id is drawn outside any transaction the
            // caller may hold. Use the internal overload to share the caller's context.
            using(var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        //G:CodeGen:GetNewUIDMethod
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string uid = "";
            // The table name passed here must match the key the procedure uses for this table. The
            // id comes back through the ref string, not as a return value.
            db.spl_NextUID("Accreditations", "", false, ref uid);
            // decimal.Parse throws if the procedure leaves uid empty or not numeric. That means a
            // failed id allocation surfaces as an exception rather than as a value of zero.
            return decimal.Parse(uid);
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:StaticRetrieveMethod
        public static Accreditation Retrieve(decimal id)
        {
            // The record is returned after its context has been disposed. Association properties
            // such as Category are not filled in by this path and stay null.
            using(var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        //G:CodeGen:RetrieveMethod
        internal static Accreditation Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when the procedure yields no row for this id. Callers
            // must check for null before they use the result.
            return db.spl_Accreditations_RETRIEVE(id).FirstOrDefault();
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:StaticGetListMethod
        public static System.Linq.IQueryable<Accreditation> GetList(bool includeInactive = false)
        {
            // The context is disposed when this using block ends. This is safe only because the
            // inner overload has already read all the rows into memory.
            using(var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        //G:CodeGen:GetListMethod
        internal static System.Linq.IQueryable<Accreditation> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the stored procedure at once while the context is still open. The result
            // is then wrapped as an in-memory queryable, so the caller's later filters run in
            // memory and not in SQL. Without the ToList, the public overload would hand back a
            // query over a context it has already disposed.
            var retValue = db.spl_Accreditations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
            return ((System.Linq.IQueryable<Accreditation>)(retValue));
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:StaticGetListByPredicateMethod
        public static IEnumerable<Accreditation> GetList(System.Linq.Expressions.Expression<System.Func<Accreditation, bool>> predicate, bool includeInactive = false)
        {
            // The predicate is translated to SQL by LINQ to SQL. It may only use members that map
            // to columns, or the query fails when it runs.
            using(var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        //G:CodeGen:GetListByPredicateMethod
        internal static IEnumerable<Accreditation> GetList(System.Linq.Expressions.Expression<System.Func<Accreditation, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if(includeInactive)
            {
                // When inactive records are included, the predicate alone decides the result, and
                // deleted rows are returned as well.
                var retValue = db.Accreditations.Where(predicate).Select(ob => ob);
                // ToList materializes the rows here, so the query never outlives the context that
                // the public overload disposes.
                return ((System.Collections.Generic.IEnumerable<Accreditation>)(retValue)).ToList();
            }

            // The default list keeps only rows that are not deleted and are active. This is the
            // same live-row rule that the duplicate check uses.
            var expr = db.Accreditations.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
            return ((System.Collections.Generic.IEnumerable<Accreditation>)(expr)).ToList();
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoInsertMethod
        //G:CodeGen:NoInsertSetBasedMethod
        //G:CodeGen:InsertMethod
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The add stamp must be applied before the call, because the insert sends
            // nAddFacilityUID and nAddUserUID. Moving this line after the call would store stale
            // or default audit values.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new key through this ref argument.
            var outnAccreditationUID = (decimal?)0;
            db.spl_Accreditations_INSERT(nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref outnAccreditationUID);
            // The new key from the database replaces the -1 placeholder, so later Update and
            // Delete calls target the right row. This fails with an exception if the procedure
            // leaves the key null.
            nAccreditationUID = outnAccreditationUID.Value;
            return outnAccreditationUID.Value;
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoUpdateMethod
        //G:CodeGen:NoUpdateSetBasedMethod
        //G:CodeGen:UpdateMethod
        internal override bool Update(NorbetraWebDataContext db)
        {
            // The update stamp has to come first, because the update passes nUpdateFacilityUID and
            // nUpdateUserUID. The add fields are not sent, so the creator's stamp is left as it
            // was.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Accreditations_UPDATE(nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // This always returns true. A failure can only surface as an exception thrown by the
            // procedure call.
            return true;
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoDeleteMethod
        //G:CodeGen:DeleteMethod
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure reports its outcome as a byte through this ref argument, and that byte
            // is returned to the caller as is. Reading Value throws if the procedure leaves it
            // null.
            var outnErrorUID = (byte?)0;
            // The update user and facility are passed with the delete, so they should hold the
            // acting user's values before this is called.
            db.spl_Accreditations_DELETE(nAccreditationUID, nUpdateUserUID, nUpdateFacilityUID, ref outnErrorUID);
            return outnErrorUID.Value;
        }
        #endregion Normal Methods
        #region Column Definitions
        //Field declarations
        private decimal _nAccreditationUID;
        /// <summary>
        /// These nullable foreign keys allow a record to exist with no category, subcategory or
        /// file.
        /// </summary>
        private Nullable<decimal> _nCategoryUID;
        private Nullable<decimal> _nSubCategoryUID;
        private Nullable<decimal> _nFileUID;
        private string _cCode;
        private string _cDescription;
        private string _cType;
        private Nullable<System.DateTime> _tStartDate;
        private Nullable<System.DateTime> _tEndDate;
        private string _mNotes;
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
        private Nullable<System.DateTime> _tSystemUpdateTime;
        private Nullable<decimal> _nImportUID;

        //Properties

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_nAccreditationUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        public decimal nAccreditationUID
        {
            get
            {
                return this._nAccreditationUID;
            }
            set
            {
                // The change events are raised only when the value really changes, so LINQ to SQL
                // change tracking sees no false edits. The same pattern is used in every setter
                // below.
                if((this._nAccreditationUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAccreditationUID = value;
                    this.SendPropertyChanged("nAccreditationUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_nCategoryUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("Category", "Category", "nCategoryUID")]
        public Nullable<decimal> nCategoryUID
        {
            get
            {
                return this._nCategoryUID;
            }
            set
            {
                if((this._nCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCategoryUID = value;
                    this.SendPropertyChanged("nCategoryUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_nSubCategoryUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("SubCategory", "SubCategory", "nSubCategoryUID")]
        public Nullable<decimal> nSubCategoryUID
        {
            get
            {
                return this._nSubCategoryUID;
            }
            set
            {
                if((this._nSubCategoryUID != value))
                {
                    this.SendPropertyChanging();
                    this._nSubCategoryUID = value;
                    this.SendPropertyChanged("nSubCategoryUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_nFileUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        [ForeignKey("File", "Files", "nFileUID")]
        public Nullable<decimal> nFileUID
        {
            get
            {
                return this._nFileUID;
            }
            set
            {
                if((this._nFileUID != value))
                {
                    this.SendPropertyChanging();
                    this._nFileUID = value;
                    this.SendPropertyChanged("nFileUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        [Column(Storage = "_cCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cCode
        {
            // Required with AllowEmptyStrings lets an empty code pass, but it rejects null, which
            // matches the NOT NULL column. The length is capped at 50 to fit the column.
            get
            {
                return this._cCode;
            }
            set
            {
                if((this._cCode != value))
                {
                    this.SendPropertyChanging();
                    this._cCode = value;
                    this.SendPropertyChanged("cCode");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [StringLength(50)]
        [Column(Storage = "_cDescription", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cDescription
        {
            get
            {
                return this._cDescription;
            }
            set
            {
                if((this._cDescription != value))
                {
                    this.SendPropertyChanging();
                    this._cDescription = value;
                    this.SendPropertyChanged("cDescription");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [StringLength(50)]
        [Column(Storage = "_cType", DbType = "NVarChar(50)", CanBeNull = true)]
        public string cType
        {
            get
            {
                return this._cType;
            }
            set
            {
                if((this._cType != value))
                {
                    this.SendPropertyChanging();
                    this._cType = value;
                    this.SendPropertyChanged("cType");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_tStartDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<System.DateTime> tStartDate
        {
            get
            {
                return this._tStartDate;
            }
            set
            {
                if((this._tStartDate != value))
                {
                    this.SendPropertyChanging();
                    this._tStartDate = value;
                    this.SendPropertyChanged("tStartDate");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_tEndDate", DbType = "DateTime", CanBeNull = true)]
        public Nullable<System.DateTime> tEndDate
        {
            get
            {
                return this._tEndDate;
            }
            set
            {
                if((this._tEndDate != value))
                {
                    this.SendPropertyChanging();
                    this._tEndDate = value;
                    this.SendPropertyChanged("tEndDate");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
        public string mNotes
        {
            get
            {
                return this._mNotes;
            }
            set
            {
                if((this._mNotes != value))
                {
                    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lActive
        {
            // The duplicate check and the default list treat any nonzero value here as active.
            get
            {
                return this._lActive;
            }
            set
            {
                if((this._lActive != value))
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lDeleted
        {
            // A value of 0 means not deleted. Any other value hides the row from the default list
            // and from the duplicate check.
            get
            {
                return this._lDeleted;
            }
            set
            {
                if((this._lDeleted != value))
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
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
                if((this._lApproved != value))
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded
        {
            get
            {
                return this._lAdded;
            }
            set
            {
                if((this._lAdded != value))
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddFacilityUID
        {
            get
            {
                return this._nAddFacilityUID;
            }
            set
            {
                if((this._nAddFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nAddUserUID
        {
            get
            {
                return this._nAddUserUID;
            }
            set
            {
                if((this._nAddUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tAddTime
        {
            get
            {
                return this._tAddTime;
            }
            set
            {
                if((this._tAddTime != value))
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateFacilityUID
        {
            get
            {
                return this._nUpdateFacilityUID;
            }
            set
            {
                if((this._nUpdateFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public override decimal nUpdateUserUID
        {
            get
            {
                return this._nUpdateUserUID;
            }
            set
            {
                if((this._nUpdateUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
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
                if((this._tUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Required]
        [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        public override System.DateTime tMobileTime
        {
            get
            {
                return this._tMobileTime;
            }
            set
            {
                if((this._tMobileTime != value))
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override Nullable<System.DateTime> tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                if((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID
        {
            get
            {
                return this._nImportUID;
            }
            set
            {
                if((this._nImportUID != value))
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        //Associations
        private Category _Category;
        private SubCategory _SubCategory;
        private File _File;

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [ScriptIgnore]
        [JsonIgnore] // for prevention of circular reference with newtonsoft json serializer
        [System.Data.Linq.Mapping.Association(Name = "Category_Accreditation", Storage = "_Category", ThisKey = "nCategoryUID", OtherKey = "nCategoryUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)] //Remove this line to unhide EntitySet in IntelliSense
        public Category Category
        {
            get
            {
                return this._Category;
            }
            // Setting an association does not change the matching key property, so nCategoryUID
            // must be set to keep the two consistent. The same holds for SubCategory and File.
            set
            {
                this._Category = value;
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [ScriptIgnore]
        [JsonIgnore] // for prevention of circular reference with newtonsoft json serializer
        [System.Data.Linq.Mapping.Association(Name = "SubCategory_Accreditation", Storage = "_SubCategory", ThisKey = "nSubCategoryUID", OtherKey = "nSubCategoryUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)] //Remove this line to unhide EntitySet in IntelliSense
        public SubCategory SubCategory
        {
            get
            {
                return this._SubCategory;
            }
            set
            {
                this._SubCategory = value;
            }
        }

        //Method below is auto-generated from the database
        //  by the M-Track code generator.  To ensure that your code is not
        //  unintentionally stepped on, please do not remove the //G-ed comment.
        //G:CodeGen:NoAutoGenPropertyNamesMethod
        [ScriptIgnore]
        [JsonIgnore] // for prevention of circular reference with newtonsoft json serializer
        [System.Data.Linq.Mapping.Association(Name = "File_Accreditation", Storage = "_File", ThisKey = "nFileUID", OtherKey = "nFileUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)] //Remove this line to unhide EntitySet in IntelliSense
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
        #endregion Column Definitions

        #region File Imports
        #endregion File Imports
        #region Audit
        #endregion Audit
    }
    #region Embedded Objects
    #region Meta Classes
    //Method below is auto-generated from the database
    //  by the M-Track code generator.  To ensure that your code is not
    //  unintentionally stepped on, please do not remove the //G-ed comment.
    //G:CodeGen:MetaDataClass
    public class Accreditation_MetaData
    {

    }
    #endregion Meta Classes    
    #endregion Embedded Objects
}
