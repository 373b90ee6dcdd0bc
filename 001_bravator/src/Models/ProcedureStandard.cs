/*
 * Maps the dbo.ProcedureStandards table to an entity that links a procedure UID and a type UID,
 * with integer flag columns and add/update audit fields. Static helpers either open their own
 * NorbetraWebDataContext for one call or reuse one passed in. They allocate UIDs, retrieve one
 * row, list rows and write changes through stored procedures; only the predicate overload of
 * GetList queries the mapped table directly. Insert and Update call UpdateControlFields before the
 * stored procedure runs, so whatever that call sets on the instance is sent with the row. Every
 * mapped property setter raises change notifications only when the new value differs from the
 * stored one.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace bravator.Models
{
    /// <summary>
    /// The LINQ to SQL table mapping and the data service key both name nProcedureStandardUID as
    /// the row key.
    /// </summary>
    [Table(Name = "dbo.ProcedureStandards")]
    [System.Data.Services.Common.DataServiceKey("nProcedureStandardUID")]
    public class ProcedureStandard : MetTrackModel
    {
        #region Initialization Methods

        /// <summary>
        /// Runs once before the type is first used. It registers a provider so that TypeDescriptor
        /// also reports attributes from any metadata class tied to ProcedureStandard through
        /// MetadataTypeAttribute.
        /// </summary>
        static ProcedureStandard()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProcedureStandard)), typeof(ProcedureStandard));
        }

        #endregion

        /// <summary>
        /// The key starts at -1 and keeps that value until Insert overwrites it with the UID the
        /// insert stored procedure returns.
        /// </summary>
        public ProcedureStandard() { nProcedureStandardUID = -1; }

        /// <summary>
        /// Supplies the table name to the base class and is left out of both JSON and
        /// JavaScriptSerializer output, like the other two key overrides below.
        /// </summary>
        [ScriptIgnore, Newtonsoft.Json.JsonIgnore]
        public override string TableName
        {
            get { return "ProcedureStandards"; }
        }

        [ScriptIgnore, Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nProcedureStandardUID"; }
        }

        /// <summary>
        /// Returns the same value as nProcedureStandardUID, so base-class code sees this entity's
        /// key without knowing the column name.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore]
        public override decimal PrimaryKey
        {
            get { return nProcedureStandardUID; }
        }

        /// <summary>
        /// The context is created for this one call and disposed as soon as the UID comes back.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetNewUID(db);
        }

        /// <summary>
        /// spl_NextUID writes the allocated UID as text into the ref argument. decimal.Parse throws
        /// if that text is not a number, so a failed allocation shows up as an exception rather
        /// than as a usable value.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string nNewUID = "";
            db.spl_NextUID("ProcedureStandards", "", false, ref nNewUID);
            return decimal.Parse(nNewUID);
        }

        public static ProcedureStandard Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return Retrieve(id, db);
        }

        /// <summary>
        /// FirstOrDefault yields null when no row matches id, so callers must check the result
        /// before using it.
        /// </summary>
        internal static ProcedureStandard Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_ProcedureStandards_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The context here is disposed when the method returns, which is why the overload it calls
        /// materializes the rows first.
        /// </summary>
        public static IQueryable<ProcedureStandard> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetList(includeInactive, db);
        }

        internal static IQueryable<ProcedureStandard> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the stored procedure while the context is still open. AsQueryable then
            // wraps the in-memory list, so any further LINQ on the result runs in memory, not in
            // SQL. includeInactive is sent as 1 or 0.
            return db.spl_ProcedureStandards_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<ProcedureStandard> GetList(System.Linq.Expressions.Expression<Func<ProcedureStandard, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext()) return GetList(predicate, includeInactive, db);
        }

        /// <summary>
        /// Unlike the other list overload, this one queries the mapped table directly, so the
        /// predicate is translated to SQL. Without includeInactive it keeps only rows with lDeleted
        /// equal to 0 and lActive not 0. For example, lActive 2 with lDeleted 0 passes, but lActive
        /// 1 with lDeleted 1 is dropped. ToList runs the query before the caller's context is
        /// disposed.
        /// </summary>
        internal static IEnumerable<ProcedureStandard> GetList(System.Linq.Expressions.Expression<Func<ProcedureStandard, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
                return db.ProcedureStandards.Where(predicate).Select(ob => ob).ToList();

            return db.ProcedureStandards.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// The new key is not sent in; the stored procedure issues it through the ref argument. The
        /// instance key is then set to that value and also returned. .Value throws if the procedure
        /// leaves the output null. The add-side audit fields are sent, but the time fields are not.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.AddStamp);

            decimal? nNewUID = 0;
            db.spl_ProcedureStandards_INSERT(nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref nNewUID);

            nProcedureStandardUID = nNewUID.Value;
            return nNewUID.Value;
        }

        /// <summary>
        /// Sends the update-side user and facility instead of the add-side ones. Returns true once
        /// the stored procedure call returns without throwing.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ProcedureStandards_UPDATE(nProcedureStandardUID, nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            return true;
        }

        /// <summary>
        /// Control fields are not stamped here, so the update user and facility sent are whatever
        /// the instance already holds. The returned byte comes back from the stored procedure
        /// through the ref argument, and the procedure decides what it means.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? bResult = 0;
            db.spl_ProcedureStandards_DELETE(nProcedureStandardUID, nUpdateUserUID, nUpdateFacilityUID, ref bResult);

            return bResult.Value;
        }


        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison.
        /// </summary>
        [Required]
        [Column(Storage = "_nProcedureStandardUID", DbType = "decimal NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck=UpdateCheck.Never)]
        public System.Decimal nProcedureStandardUID
        {
            get
            {
                return this._nProcedureStandardUID;
            }
            set
            {
                // Notifications fire only on a real change. The changing call comes before the
                // assignment and the changed call after it, which is the order LINQ to SQL change
                // tracking expects; every setter below follows the same pattern.
                if ((this._nProcedureStandardUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureStandardUID = value;
                    this.SendPropertyChanged("nProcedureStandardUID");
                }
            }
        }

        /// <summary>
        /// Nullable, so a standard may have no procedure. The helper ForeignKey attribute names the
        /// related entity, table and key column, and the Procedure association below joins on this
        /// same column.
        /// </summary>
        [bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [Column(Storage = "_nProcedureUID", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<System.Decimal> nProcedureUID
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
        /// Nullable link to a type row; the Type association below joins on this column.
        /// </summary>
        [bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
        [Column(Storage = "_nTypeUID", DbType = "Decimal(18,2)", CanBeNull = true)]
        public System.Nullable<System.Decimal> nTypeUID
        {
            get
            {
                return this._nTypeUID;
            }
            set
            {
                if ((this._nTypeUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTypeUID = value;
                    this.SendPropertyChanged("nTypeUID");
                }
            }
        }

        /// <summary>
        /// Stored as a non-null int; Insert and Update pass it straight to the stored procedures.
        /// </summary>
        [Required]
        [Column(Storage="_lAlternate", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lAlternate
        {
          get
          {
            return this._lAlternate;
          }
          set
          {
            if ((this._lAlternate != value))
            {
              this.SendPropertyChanging();
              this._lAlternate = value;
              this.SendPropertyChanged("lAlternate");
            }
          }
        }

        /// <summary>
        /// The predicate overload of GetList treats any nonzero value as active.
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
        /// The predicate overload of GetList keeps a row only when this is exactly 0.
        /// </summary>
        [Required]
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

        [Required]
        [Column(Storage="_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage="_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
        public override int lAdded {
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

        /// <summary>
        /// The add-side facility and user are passed only by Insert; Update and Delete send the
        /// update-side pair instead.
        /// </summary>
        [Required]
        [Column(Storage="_nAddFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        public override System.Decimal nAddFacilityUID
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
        [Column(Storage="_nAddUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        public override System.Decimal nAddUserUID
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
        /// None of the time fields are stored procedure arguments, so setting them on the instance
        /// does not reach the database through Insert or Update.
        /// </summary>
        [Required]
        [Column(Storage="_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        [Column(Storage="_nUpdateFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        public override System.Decimal nUpdateFacilityUID {
          get {
            return this._nUpdateFacilityUID;
          }
          set {
            if ((this._nUpdateFacilityUID != value))
            {
              this.SendPropertyChanging();
              this._nUpdateFacilityUID = value;
              this.SendPropertyChanged("nUpdateFacilityUID");
            }
          }
        }

        /// <summary>
        /// Delete also sends this value, without stamping it first.
        /// </summary>
        [Required]
        [Column(Storage = "_nUpdateUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        public override System.Decimal nUpdateUserUID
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
        [Column(Storage="_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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

        [Required]
        [Column(Storage="_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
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
        /// The only audit time that allows null, so it carries no Required attribute.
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
        /// Declared as Decimal(18,0), while the two link columns use Decimal(18,2). It is passed to
        /// both the insert and update stored procedures.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull = true)]
        public System.Nullable<decimal> nImportUID {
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
        /// Joined on nProcedureUID and hidden from both serializers and from editor member lists.
        /// The setter only stores the reference and does not change nProcedureUID, so the caller
        /// must keep the two in step.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name = "Procedure_ProcedureStandard", Storage = "_Procedure", ThisKey = "nProcedureUID", OtherKey = "nProcedureUID", IsForeignKey = true)]
        public Procedure Procedure
        {
            get { return this._Procedure; }
            set { this._Procedure = value; }
        }
        
        /// <summary>
        /// Same arrangement as Procedure, joined on nTypeUID. Setting it does not change nTypeUID.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name = "Type_ProcedureStandard", Storage = "_Type", ThisKey = "nTypeUID", OtherKey = "nTypeUID", IsForeignKey = true)]
        [Newtonsoft.Json.JsonIgnore, ScriptIgnore, EditorBrowsable(EditorBrowsableState.Never)]
        public Type Type
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        /// <summary>
        /// Backing fields for the mapped columns; the Column attributes point LINQ to SQL at these
        /// through Storage, so it reads and writes them directly.
        /// </summary>
        private decimal _nProcedureStandardUID;

        private System.Nullable<decimal> _nProcedureUID;

        private System.Nullable<decimal> _nTypeUID;

        private int _lAlternate;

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
        /// Storage for the two associations; they hold plain references that LINQ to SQL assigns
        /// directly.
        /// </summary>
        private Procedure _Procedure;

        private Type _Type;       
    }

}
