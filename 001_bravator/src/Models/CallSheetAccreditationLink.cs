/*
 * Maps one row of dbo.CallSheetAccreditationLink, which ties a call sheet to an accreditation by
 * their keys, for LINQ to SQL and for the MetTrackModel base class. Static helpers come in pairs:
 * the public form opens a NorbetraWebDataContext, calls the internal form and disposes the
 * context, while the internal form works on a context the caller supplies so several steps can
 * share one. Reads go through stored procedures or a LINQ query. Writes go through the Insert,
 * Update and Delete overrides, which call the matching stored procedures; Insert and Update first
 * stamp audit fields with UpdateControlFields. A new object carries -1 as its key until Insert
 * stores the key the insert procedure hands back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using bravator.Helpers;
using Newtonsoft.Json;


namespace bravator.Models
{
    [DataServiceKeyAttribute("nCallSheetAccreditationLinkUID")]
    [Table(Name="dbo.CallSheetAccreditationLink")]
    public class CallSheetAccreditationLink : MetTrackModel
    {
        /// <summary>
        /// Backing fields named in the Column Storage settings below; LINQ to SQL writes these
        /// fields directly when it materializes rows, so loading from the database does not go
        /// through the property setters.
        /// </summary>
        private decimal _nCallSheetAccreditationLinkUID;
        private decimal _nCallSheetUID;
        private decimal _nAccreditationUID;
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
        private Accreditation _Accreditation;

        /// <summary>
        /// Registers a provider so that TypeDescriptor lookups, which DataAnnotations validation
        /// relies on, also see attributes from any metadata class linked to this type through
        /// MetadataTypeAttribute; the static constructor runs once, before the type's first use.
        /// </summary>
        static CallSheetAccreditationLink()
        {
            TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(
                    typeof(CallSheetAccreditationLink)), typeof(CallSheetAccreditationLink));
        }

        /// <summary>
        /// Assigns through the property setter, so the change from the default 0 to -1 raises the
        /// change notifications; Insert later replaces -1 with the key from the database.
        /// </summary>
        public CallSheetAccreditationLink()
        {
            nCallSheetAccreditationLinkUID = -1;
        }

        /// <summary>
        /// Must match the Table attribute name; it is kept out of JSON and script serialization so
        /// it never appears as data.
        /// </summary>
        [ScriptIgnore()]
        [JsonIgnore()]
        public override string TableName
        {
            get { return "CallSheetAccreditationLink"; }
        }

        /// <summary>
        /// Must match the name of the key property exactly, because it is given as a string rather
        /// than checked by the compiler.
        /// </summary>
        [ScriptIgnore()]
        [JsonIgnore()]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetAccreditationLinkUID"; }
        }

        /// <summary>
        /// Reads -1 on an object that has not been inserted yet.
        /// </summary>
        [JsonIgnore()]
        [ScriptIgnore()]
        public override decimal PrimaryKey
        {
            get { return this.nCallSheetAccreditationLinkUID; }
        }

        public static decimal GetNewUID()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return CallSheetAccreditationLink.GetNewUID(db);
            }
        }

        /// <summary>
        /// The procedure returns the next key as text through the ref argument, and decimal.Parse
        /// turns it into the key; if the returned text is not a number, Parse throws a
        /// FormatException.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            string newKey = "";
            db.spl_NextUID("CallSheetAccreditationLink", "", false, ref newKey);
            return decimal.Parse(newKey);

        }

        /// <summary>
        /// Returns null when no row matches, since FirstOrDefault yields the default for an empty
        /// result.
        /// </summary>
        public static CallSheetAccreditationLink Retrieve(decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return CallSheetAccreditationLink.Retrieve(id, db);
            }
        }

        internal static CallSheetAccreditationLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            return db.spl_CallSheetAccreditationLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload materializes the rows with ToList before the using block disposes
        /// the context, so the returned queryable runs over objects in memory and can still be
        /// enumerated after this method returns.
        /// </summary>
        public static IQueryable<CallSheetAccreditationLink> GetList(bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return CallSheetAccreditationLink.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<CallSheetAccreditationLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // The procedure receives the flag as 1 or 0, and the inactive filtering is left to it,
            // unlike the predicate overload below, which filters in the query itself.
            return db.spl_CallSheetAccreditationLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        public static IEnumerable<CallSheetAccreditationLink> GetList(Expression<Func<CallSheetAccreditationLink, bool>> predicate, bool includeInactive = false)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return CallSheetAccreditationLink.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// The predicate is applied to the table in LINQ to SQL, so it must be an expression the
        /// provider can translate to SQL; a call it cannot translate throws when ToList runs.
        /// </summary>
        internal static IEnumerable<CallSheetAccreditationLink> GetList(Expression<Func<CallSheetAccreditationLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // With includeInactive set, no status filter is applied at all, so deleted rows come
            // back as well as inactive ones.
            if (includeInactive)
            {
                var items = db.CallSheetAccreditationLink
                              .Where(predicate)
                              .Select(ob => ob);
                return items.ToList();
            }
            else
            {
                // Keeps a row only when lDeleted is 0 and lActive is not 0; for example lActive 1
                // and lDeleted 0 is kept, lActive 1 and lDeleted 1 is dropped, and lActive 0 is
                // dropped whatever lDeleted holds.
                var items = db.CallSheetAccreditationLink
                              .Where(predicate)
                              .Where(w => w.lDeleted == 0 && w.lActive != 0)
                              .Select(ob => ob);
                // ToList runs the query while the context is still open; returning the lazy query
                // would fail once the public overload disposes the context.
                return items.ToList();
            }
        }

        /// <summary>
        /// Stamps the add audit fields before the call so the procedure receives them; only the
        /// fields listed in the call are sent, and the key and time fields are not passed.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.AddStamp);
            // Filled by the procedure through the ref argument; if the procedure leaves it null,
            // newKey.Value throws an InvalidOperationException and the object keeps its old key.
            decimal? newKey = 0;
            db.spl_CallSheetAccreditationLink_INSERT(nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newKey); 

            // Writing the key back through the setter turns the placeholder -1 into the stored
            // key, so PrimaryKey and later Update or Delete calls address the new row.
            nCallSheetAccreditationLinkUID = newKey.Value;
            return newKey.Value;
        }

        /// <summary>
        /// Stamps the update audit fields first, then sends them with the key; it returns true once
        /// the procedure call returns, and any exception from the call propagates to the caller.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetAccreditationLink_UPDATE(nCallSheetAccreditationLinkUID, nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID); 
            return true;

        }

        /// <summary>
        /// UpdateControlFields is not called here, so the update user and facility sent with the
        /// delete are whatever the object already holds.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure reports its result through the ref byte, which is returned as is; if
            // it comes back null, deleteResult.Value throws an InvalidOperationException.
            byte? deleteResult = 0;
            db.spl_CallSheetAccreditationLink_DELETE(nCallSheetAccreditationLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref deleteResult);
            return deleteResult.Value;
        }

        /// <summary>
        /// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison;
        /// the other columns use the default check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nCallSheetAccreditationLinkUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public decimal nCallSheetAccreditationLinkUID
        {
            get
            {
                return this._nCallSheetAccreditationLinkUID;
            }
            set
            {
                // Each setter compares first, so assigning the current value raises no
                // notifications and does not mark the object as changed.
                if ((this._nCallSheetAccreditationLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetAccreditationLinkUID = value;
                    this.SendPropertyChanged("nCallSheetAccreditationLinkUID");
                }
            }
        }

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nCallSheetUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [ForeignKeyAttribute("CallSheet", "CallSheets", "nCallSheetUID")]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nAccreditationUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [ForeignKeyAttribute("Accreditation", "Accreditations", "nAccreditationUID")]
        public decimal nAccreditationUID
        {
            get
            {
                return this._nAccreditationUID;
            }
            set
            {
                if ((this._nAccreditationUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAccreditationUID = value;
                    this.SendPropertyChanged("nAccreditationUID");
                }
            }
        }

        /// <summary>
        /// The query filter above treats this int as a flag, where 0 means inactive and any other
        /// value means active.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        /// The query filter above treats 0 as not deleted; any other value excludes the row unless
        /// inactive rows are requested.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]        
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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

        [System.ComponentModel.DataAnnotations.Required()]
        [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
        /// Nullable comparison is lifted, so null compared with null counts as equal and raises no
        /// notification, while null compared with a date counts as a change.
        /// </summary>
        [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        /// Sent with both Insert and Update, so a value left on the object is written again on
        /// every save.
        /// </summary>
        [Column(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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
        /// The setter only stores the reference; it neither changes nCallSheetUID nor raises
        /// notifications, so the key and the related object must be kept in step by hand, and the
        /// link stays out of JSON and script output.
        /// </summary>
        [ScriptIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="CallSheet_CallSheetAccreditationLink", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
        [JsonIgnore()]
        public  CallSheet CallSheet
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
        /// Same pattern as CallSheet: assigning here leaves nAccreditationUID untouched, and the
        /// property is hidden from serialization and from editor browsing.
        /// </summary>
        [System.Data.Linq.Mapping.Association(Name="Accreditation_CallSheetAccreditationLink", Storage="_Accreditation", ThisKey="nAccreditationUID", OtherKey="nAccreditationUID", IsForeignKey=true)]
        [ScriptIgnore()]
        [JsonIgnore()]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        public Accreditation Accreditation
        {
            get
            {
                return this._Accreditation;
            }
            set
            {
                this._Accreditation = value;
            }
        }
    }

}
