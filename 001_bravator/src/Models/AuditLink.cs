/*
 * AuditLink is a LINQ to SQL entity mapped to dbo.AuditLink that reads and writes its rows through
 * stored procedures on a NorbetraWebDataContext. Each public static method opens its own context,
 * disposes it after the call, and delegates to an internal overload that takes a caller's context,
 * so several operations can share one context. Insert and Update first call UpdateControlFields
 * with a stamp type, then pass the stamped user and facility values to the procedure. Delete
 * passes the update user and facility without stamping them first. Every mapped property setter
 * raises change notifications only when the new value differs from the stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Services.Common;
using System.ComponentModel;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    /// <summary>
    /// The Table attribute maps the class to the database table, and DataServiceKey names
    /// nAuditLinkUID as the entity key for data-service clients, matching PrimaryKeyName below.
    /// </summary>
    [Table(Name = "dbo.AuditLink")]
    [DataServiceKey("nAuditLinkUID")]
    public class AuditLink : MetTrackModel
    {

        #region Private Fields
    /// <summary>
    /// These backing fields are named in the Storage arguments of the Column attributes, so
    /// renaming one also requires updating the matching attribute string.
    /// </summary>
    private decimal _nAuditLinkUID;
    private string _cColumnName;
    private string _cTableName;
    private string _cReturnValue;
    private string _mCustomSelect;
    /// <summary>
    /// The l-prefixed int fields hold flags: the GetList filter treats lActive as true when nonzero
    /// and lDeleted as false only when zero.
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
    private DateTime? _tSystemUpdateTime;
    private decimal? _nImportUID;
    #endregion


        #region Table Properties
        /// <summary>
        /// ScriptIgnore and JsonIgnore keep these metadata properties out of JavaScriptSerializer
        /// and Json.NET output, so serialized records carry only column values.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            get { return "AuditLink"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            get { return "nAuditLinkUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            // This reads the property rather than the field, so it is -1 for a new object until
            // Insert stores the key the procedure returns.
            get { return nAuditLinkUID; }
        }
        #endregion


        #region CRUD

        /// <summary>
        /// A static constructor runs once, before the type is first used. Registering the
        /// associated-metadata provider lets TypeDescriptor-based validation see data-annotation
        /// attributes declared on a metadata class associated with AuditLink, as well as those
        /// written here.
        /// </summary>
        static AuditLink()
        {
            TypeDescriptor.AddProvider(
                new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(AuditLink)),
                typeof(AuditLink));
        }

        public AuditLink()
        {
            // -1 sets the key before any database value is present. Insert overwrites it with the
            // key returned by the insert procedure.
            nAuditLinkUID = -1;
        }

        /// <summary>
        /// Static function to retrieve a new ID from the database
        /// </summary>
        /// <returns></returns>
        public static decimal GetNewUID()
        {
            // The context is disposed as soon as the internal overload returns. Only the decimal
            // leaves this block.
            using (var db = new NorbetraWebDataContext())
                return GetNewUID(db);
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // The procedure writes the next key into this string through the ref parameter.
            // decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number.
            string nextUID = "";
            db.spl_NextUID("AuditLink", "", false, ref nextUID);
            return decimal.Parse(nextUID);
        }

        /// <summary>
        /// static function to retrieve a single AuditLink from the database based on a given id
        /// </summary>
        /// <param name="id">UID of the AuditLink</param>
        /// <returns></returns>
        public static AuditLink Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
                return Retrieve(id, db);
        }

        internal static AuditLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
             // FirstOrDefault returns null when the procedure yields no row for the id, so callers
             // must check before using the result.
             return db.spl_AuditLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// static function for getting a List of objects consistant with the
        /// model from the database
        /// </summary>
        /// <returns></returns>
        public static IQueryable<AuditLink> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(includeInactive, db);
        }

        internal static IQueryable<AuditLink> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0. ToList runs the procedure and
            // buffers every row before the public overload disposes the context. Without it,
            // enumeration would happen after disposal. AsQueryable only wraps the in-memory list,
            // so further LINQ operators run in memory, not as SQL.
            return db.spl_AuditLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the parameterless overload, this one builds a LINQ query against the context's
        /// AuditLink source instead of calling a list procedure. It returns the materialized list
        /// as IEnumerable.
        /// </summary>
        public static IEnumerable<AuditLink> GetList(System.Linq.Expressions.Expression<Func<AuditLink, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
                return GetList(predicate, includeInactive, db);
        }

        internal static IEnumerable<AuditLink> GetList(System.Linq.Expressions.Expression<Func<AuditLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // The predicate is an expression tree so that it can be translated into the SQL query.
            // With includeInactive set, only the predicate filters rows.
            if (includeInactive)
            {
                return db.AuditLink.Where(predicate).Select(ob => ob).ToList();
            }
            else
            {
                // Otherwise rows must also have lDeleted equal to 0 and a nonzero lActive. For
                // example, a row with lActive 2 and lDeleted 0 is kept, and a row with lDeleted 1
                // is dropped. ToList executes the query while the context is still open.
                return db.AuditLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
            }
        }

        internal override decimal Insert(NorbetraWebDataContext db)
        {

            // Stamping happens before the procedure call, because the call reads nAddFacilityUID
            // and nAddUserUID from this object. Reordering these steps would send the old values.
            UpdateControlFields(db, StampType.AddStamp);

        // This local shares the property's name and shadows it, which is why the assignment below
        // needs "this." to reach the property. The initial 0 is replaced by the key the procedure
        // writes through the ref argument.
        decimal? nAuditLinkUID=0;
            
        // The arguments follow the procedure's parameter order, not the order of the properties.
        // tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not among them.
        db.spl_AuditLink_INSERT(
        	cColumnName,
        	cTableName,
        	cReturnValue,
        	mCustomSelect,
        	lActive,
        	lDeleted,
        	lApproved,
        	lAdded,
        	nAddFacilityUID,
        	nAddUserUID,
        	nImportUID,
        	ref nAuditLinkUID
            );

        // Assigning through the property raises change notifications and updates PrimaryKey.
        // Reading .Value throws InvalidOperationException if the procedure leaves the key null.
        this.nAuditLinkUID = nAuditLinkUID.Value;

        return nAuditLinkUID.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
        
        // The update stamp must come before the call, because nUpdateFacilityUID and
        // nUpdateUserUID are read from this object as procedure arguments.
        UpdateControlFields(db, StampType.UpdateStamp);

            // The record is identified by nAuditLinkUID. The add-stamp fields are not passed, so
            // an update does not resend who created the row.
            db.spl_AuditLink_UPDATE(
        	nAuditLinkUID,
        	cColumnName,
        	cTableName,
        	cReturnValue,
        	mCustomSelect,
        	lActive,
        	lDeleted,
        	lApproved,
        	lAdded,
        	nUpdateFacilityUID,
        	nUpdateUserUID,
        	nImportUID
            );

        // The result only reports that the procedure call returned without an exception. No
        // affected-row count is inspected.
        return true;
        
        }

        /// <summary>
        /// delete this AuditLink
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // The procedure writes its result code into ret through the ref parameter, and that
            // code is returned unchanged. Reading .Value throws InvalidOperationException if the
            // procedure sets it to null.
            byte? ret = 0;

            // Delete does not call UpdateControlFields, so the update user and facility passed
            // here are whatever values the object already holds.
            db.spl_AuditLink_DELETE(nAuditLinkUID, nUpdateUserUID, nUpdateFacilityUID, ref ret);

            return ret.Value;
        }
    
        #endregion

        #region Table Fields
        
        /// <summary>
        /// UpdateCheck.Never excludes the key from LINQ to SQL optimistic concurrency comparisons.
        /// IsPrimaryKey marks it as the row identity for change tracking.
        /// </summary>
        [Column(Storage = "_nAuditLinkUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required]
        
        public decimal nAuditLinkUID
        {
            
            get
            {
                return this._nAuditLinkUID;
            }
            
            set
            {
                // Every mapped property below repeats this pattern. An equal value skips both
                // notifications. Otherwise SendPropertyChanging fires before the field changes and
                // SendPropertyChanged fires after it, with the property name as a string that must
                // match the property.
                if ((this._nAuditLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAuditLinkUID = value;
                    this.SendPropertyChanged("nAuditLinkUID");
                }
            }
        
        }
        
        /// <summary>
        /// StringLength(50) matches the NVarChar(50) column width. Required with
        /// AllowEmptyStrings=true rejects null but accepts an empty string, which agrees with the
        /// NOT NULL column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cColumnName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string cColumnName
        {
            get
            {
                return this._cColumnName;
            }
            set
            {
                if ((this._cColumnName != value))
                {
                    this.SendPropertyChanging();
                    this._cColumnName = value;
                    this.SendPropertyChanged("cColumnName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTableName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string cTableName
        {
            get
            {
                return this._cTableName;
            }
            set
            {
                if ((this._cTableName != value))
                {
                    this.SendPropertyChanging();
                    this._cTableName = value;
                    this.SendPropertyChanged("cTableName");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReturnValue", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
        public string cReturnValue
        {
            get
            {
                return this._cReturnValue;
            }
            set
            {
                if ((this._cReturnValue != value))
                {
                    this.SendPropertyChanging();
                    this._cReturnValue = value;
                    this.SendPropertyChanged("cReturnValue");
                }
            }
        }
        
        /// <summary>
        /// mCustomSelect is the only string column that allows null and has no length limit. It
        /// carries no validation attributes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mCustomSelect", DbType="NVarChar(MAX)", CanBeNull=true)]
        public string mCustomSelect
        {
            get
            {
                return this._mCustomSelect;
            }
            set
            {
                if ((this._mCustomSelect != value))
                {
                    this.SendPropertyChanging();
                    this._mCustomSelect = value;
                    this.SendPropertyChanged("mCustomSelect");
                }
            }
        }
        
        /// <summary>
        /// This override maps the base class's lActive to an Int column. Any nonzero value counts
        /// as active in the GetList filter.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// In the GetList filter, only 0 here means not deleted. Delete does not set this field in
        /// memory.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// This and nAddUserUID are the add-stamp values passed to the insert procedure after
        /// UpdateControlFields runs with AddStamp.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// tAddTime is not passed to the insert or update procedures. Its value here comes from
        /// whatever sets the property, such as a row read back through Retrieve.
        /// </summary>
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        /// <summary>
        /// The update user and facility are sent to both the update and delete procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        
        [System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// Like tAddTime and tUpdateTime, tMobileTime is declared NOT NULL but is not sent by
        /// Insert or Update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// This DateTime? allows a null column value. It is not passed to any procedure in this
        /// class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
        public override DateTime? tSystemUpdateTime
        {
            get
            {
                return this._tSystemUpdateTime;
            }
            set
            {
                // The lifted != on DateTime? treats two nulls as equal, so setting null over null
                // raises no notification, while null versus a date counts as a change.
                if ((this._tSystemUpdateTime != value))
                {
                    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
                }
            }
        }
        
        /// <summary>
        /// nImportUID is nullable and is passed unchanged to both the insert and update procedures.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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

        #endregion

    }
}
