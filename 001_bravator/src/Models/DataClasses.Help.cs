/*
 * Maps one row of the dbo.Help table for LINQ to SQL, where each entry may name a parent entry
 * through nHelpParentUID, forming a tree. Every column setter skips equal values and otherwise
 * wraps the field write between SendPropertyChanging and SendPropertyChanged, so the data context
 * sees each real change. Each static query opens its own data context and disposes it, or reuses
 * one the caller passes in. Reads go through stored procedures, except the predicate form of
 * GetList, which queries the mapped table. Insert and Update first stamp the control fields
 * through UpdateControlFields, then send the row to a stored procedure, and Insert writes the
 * returned key back into nHelpUID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
    [Table(Name = "dbo.Help")]
    [System.Data.Services.Common.DataServiceKeyAttribute("nHelpUID")]
    // ReSharper disable once CheckNamespace
    public class Help : MetTrackModel
    {
        // ReSharper disable once InconsistentNaming
        private decimal _nHelpUID;
        private decimal? _nHelpParentUID;
        private string _cTitle;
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
        private Help _HelpParent;

        /// <summary>
        /// Runs once, before Help is first used, and registers a description provider for the type.
        /// TypeDescriptor lookups on Help can then also see annotations from any metadata class
        /// tied to it by a MetadataType attribute.
        /// </summary>
        static Help()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Help)), typeof(Help));
        }

        public Help()
        {
            // The key starts at -1 until Insert replaces it with the key returned by the insert
            // procedure. The assignment goes through the setter, so it raises the change calls
            // like any other edit.
            nHelpUID = -1;
        }

        
        #region Properties

        #region TableName

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these fixed mapping properties out of
        /// JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName
        {
            get { return "Help"; }
        }

        #endregion

        #region PrimaryKeyName

        [JsonIgnore, ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nHelpUID"; }
        }

        #endregion

        #region PrimaryKey

        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey
        {
            get { return nHelpUID; }
        }

        #endregion

        /// <summary>
        /// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison
        /// on update.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nHelpUID", DbType = "decimal NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required]
        // ReSharper disable once InconsistentNaming
        public decimal nHelpUID
        {
            get { return _nHelpUID; }
            set
            {
                // Assigning a value equal to the current one does nothing, so it raises no change
                // calls. The same pattern holds in every column setter below.
                if (_nHelpUID != value)
                {
                    this.SendPropertyChanging();
                    this._nHelpUID = value;
                    this.SendPropertyChanged("nHelpUID");
                }
            }
        }

        
        /// <summary>
        /// Holds the nHelpUID of another Help row. Null means the entry has no parent.
        /// </summary>
        [ForeignKey("Help", "Help", "nHelpUID")]
        [System.Data.Linq.Mapping.Column(Storage = "_nHelpParentUID", DbType = "Decimal(18,2)", CanBeNull = true)]
        public decimal? nHelpParentUID
        {
            get { return _nHelpParentUID; }
            set
            {
                if (_nHelpParentUID != value)
                {
                    this.SendPropertyChanging();
                    this._nHelpParentUID = value;
                    this.SendPropertyChanged("nHelpParentUID");
                }
            }
        }
        
        /// <summary>
        /// The column takes up to 250 characters and is NOT NULL. AllowEmptyStrings = true lets an
        /// empty title pass validation, while null still fails Required.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_cTitle", DbType = "NVarChar(250) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.StringLength(250)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string cTitle
        {
            get { return _cTitle; }
            set
            {
                if (_cTitle != value)
                {
                    this.SendPropertyChanging();
                    this._cTitle = value;
                    this.SendPropertyChanged("cTitle");
                }
            }
        }
        
        /// <summary>
        /// This and the other int flag columns override base members. GetList's predicate form
        /// treats a row as visible only when lDeleted is 0 and lActive is nonzero.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override int lActive
        {
            get { return _lActive; }
            set
            {
                if (_lActive != value)
                {
                    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override int lDeleted
        {
            get { return _lDeleted; }
            set
            {
                if (_lDeleted != value)
                {
                    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override int lApproved
        {
            get { return _lApproved; }
            set
            {
                if (_lApproved != value)
                {
                    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override int lAdded
        {
            get { return _lAdded; }
            set
            {
                if (_lAdded != value)
                {
                    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
                }
            }
        }
        
        /// <summary>
        /// This add stamp and the update stamps below are listed after lAdded. Insert is handed the
        /// add facility and add user, and Update the update facility and update user, after
        /// UpdateControlFields has run.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nAddFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override decimal nAddFacilityUID
        {
            get { return _nAddFacilityUID; }
            set
            {
                if (_nAddFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_nAddUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override decimal nAddUserUID
        {
            get { return _nAddUserUID; }
            set
            {
                if (_nAddUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override DateTime tAddTime
        {
            get { return _tAddTime; }
            set
            {
                if (_tAddTime != value)
                {
                    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override decimal nUpdateFacilityUID
        {
            get { return _nUpdateFacilityUID; }
            set
            {
                if (_nUpdateFacilityUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_nUpdateUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override decimal nUpdateUserUID
        {
            get { return _nUpdateUserUID; }
            set
            {
                if (_nUpdateUserUID != value)
                {
                    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override DateTime tUpdateTime
        {
            get { return _tUpdateTime; }
            set
            {
                if (_tUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required]
        public override DateTime tMobileTime
        {
            get { return _tMobileTime; }
            set
            {
                if (_tMobileTime != value)
                {
                    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
                }
            }
        }
        
        /// <summary>
        /// This is the only nullable time column. It is read here but not passed to the insert or
        /// update procedure.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
        public override DateTime? tSystemUpdateTime
        {
            get { return _tSystemUpdateTime; }
            set
            {
                if (_tSystemUpdateTime != value)
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }
        
        /// <summary>
        /// Nullable and passed unchanged to both the insert and the update procedure.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public decimal? nImportUID
        {
            get { return _nImportUID; }
            set
            {
                if (_nImportUID != value)
                {
                    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
                }
            }
        }

        /// <summary>
        /// The setter is a plain field assignment. It neither changes nHelpParentUID nor raises
        /// change calls, and the serializer attributes keep the parent chain out of JSON output.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        [System.Data.Linq.Mapping.Association(Name = "Help_Help", Storage = "_HelpParent", ThisKey = "nHelpParentUID", OtherKey = "nHelpUID", IsForeignKey = true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Help HelpParent
        {
            get { return this._HelpParent; }
            set { this._HelpParent = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Opens a short-lived context just for the key request and disposes it before returning.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        // ReSharper disable once UnusedMember.Global
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newUID = "";

            // The procedure gets the table name and fills newUID by reference. decimal.Parse then
            // converts that text using the current culture and throws a FormatException if it is
            // not a number.
            db.spl_NextUID("Help", "", false, ref newUID);

            return decimal.Parse(newUID);
        }

        public static Help Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        /// <summary>
        /// Returns the first row the retrieve procedure yields, or null when it yields none.
        /// </summary>
        internal static Help Retrieve(decimal id, NorbetraWebDataContext db)
        {

            var num = db.spl_Help_RETRIEVE(id);
            return num.FirstOrDefault();
        }


        /// <summary>
        /// The returned sequence stays usable after the context is disposed, because the internal
        /// overload has already read every row.
        /// </summary>
        public static IQueryable<Help> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Help> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The flag goes to the procedure as 1 or 0. ToList pulls all rows before AsQueryable,
            // so further LINQ on the result runs in memory rather than against the disposed
            // context.
            return db.spl_Help_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// The predicate is turned into SQL against the Help table, so it may only use members and
        /// operations LINQ to SQL can translate.
        /// </summary>
        public static IEnumerable<Help> GetList(System.Linq.Expressions.Expression<Func<Help, bool>> predicate,
            bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Help> GetList(
            System.Linq.Expressions.Expression<Func<Help, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        { 

            // With includeInactive set, only the caller's predicate filters. Deleted and inactive
            // rows are returned too.
            if (includeInactive)
            {
                return db.Help.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // For example, a row with lActive 2 and lDeleted 0 passes, while lActive 1 with
                // lDeleted 1 is dropped. ToList runs the query while the context is still open.
                return
                    db.Help.Where(predicate)
                        .Where(w => w.lDeleted == 0 && w.lActive != 0)
                        .Select(ob => ob)
                        .ToList();
            }
        }
        
        /// <summary>
        /// Stamps the add fields before reading them, so the procedure receives the values
        /// UpdateControlFields set. The key is not sent; the procedure returns it through result.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);
            decimal? result = 0;
            db.spl_Help_INSERT(nHelpParentUID, cTitle,  lActive,  lDeleted,  lApproved,  lAdded,  nAddFacilityUID,  nAddUserUID,  nImportUID,
 ref result);
            // result.Value throws an InvalidOperationException if the procedure leaves result
            // null. Otherwise the new key replaces the -1 set by the constructor and is also
            // returned.
            nHelpUID = result.Value;
            return result.Value;
        }

        /// <summary>
        /// Stamps the update fields first, then sends the key and the editable columns to the
        /// update procedure. The method returns true whenever the call does not throw.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);

            db.spl_Help_UPDATE(nHelpUID, nHelpParentUID, cTitle,  lActive,  lDeleted,  lApproved,  lAdded,  nUpdateFacilityUID,  nUpdateUserUID,  nImportUID
);
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? result = 0;
            // Passes the key with the update user and facility, and returns the byte the procedure
            // writes to result. Value throws if that output is null.
            db.spl_Help_DELETE(nHelpUID, nUpdateUserUID, nUpdateFacilityUID, ref result); return result.Value;
        }

        #endregion
    }
}
