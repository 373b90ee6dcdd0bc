/*
 * Maps one row of dbo.Context to an object and moves it to and from the database. Static methods
 * read rows through stored procedures, or through a LINQ query built from a caller's predicate.
 * Each has a public overload that opens and disposes its own NorbetraWebDataContext, and an
 * internal overload that runs on the caller's context. Insert, Update and Delete each stamp
 * control fields through the base class and then call one stored procedure. The column setters
 * raise change notifications only when a value actually changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.ComponentModel;
using System.Data.Services.Common;

namespace bravator.Models {

    /// <summary>
    /// DataServiceKey names nLinkUID as the WCF Data Services entity key, and the Table attribute
    /// binds the class to dbo.ComboDataLink for LINQ to SQL. If the key or the table is renamed,
    /// both attributes must change.
    /// </summary>
    [DataServiceKey("nLinkUID")]
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ComboDataLink")]
    public class ComboDataLink : MetTrackModel  {

        /// <summary>
        /// Code in this class writes these fields only through the property setters. LINQ to SQL,
        /// guided by each Column attribute's Storage name, fills the fields directly when it loads
        /// rows, so loading raises no change notifications.
        /// </summary>
        private decimal _nLinkUID;

        private string _cModel;

        private string _cField;

        private string _cLinkModel;

        private string _cLinkField;

        /// <summary>
        /// These int flags use the rule of the predicate-based GetList: lActive != 0 means active
        /// and lDeleted == 0 means not deleted.
        /// </summary>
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

        private System.Nullable<global::System.DateTime> _tSystemUpdateTime;

        private System.Nullable<decimal> _nImportUID;
        /// <summary>
        /// Registers an AssociatedMetadataTypeTypeDescriptionProvider once, before the type is
        /// first used. Code that reads attributes through TypeDescriptor then also sees attributes
        /// placed on a metadata class linked to ComboDataLink through MetadataType.
        /// </summary>
        static ComboDataLink()
        {
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(
                   typeof(ComboDataLink)),
                typeof(ComboDataLink));
        }
        /// <summary>
        /// Sets the key to -1 instead of decimal's default 0, through the setter, so notifications
        /// fire here. Insert later replaces the key with the value the insert procedure returns.
        /// </summary>
        public ComboDataLink() : base ()
        {
            this.nLinkUID = -1;
            
        }

        /// <summary>
        /// ScriptIgnore and JsonIgnore keep TableName, PrimaryKeyName and PrimaryKey out of
        /// JavaScriptSerializer and Json.NET output.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName{
            get { return "ComboDataLink"; }
        }


        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName {
            get { return "nLinkUID"; }
        }
            
        [JsonIgnore]
        [ScriptIgnore] 
        public override decimal PrimaryKey{
            get { return this.nLinkUID; }
        }


        #region Factory Methods

        /// <summary>
        /// Gets a new PK value based on the Schema rules 
        /// </summary>
        public static decimal GetNewUID() 
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext()) {
                return GetNewUID(ctx);
            }
        }

        /// <summary>
        /// Gets a new PK value based on the Schema rules 
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext db) 
        {
            // spl_NextUID gets this table's name and writes the new key back as text through the
            // ref parameter. decimal.Parse then converts it, so a non-numeric reply throws
            // FormatException and no key is returned.
            string returnUID = "";
            db.spl_NextUID("ComboDataLink", "", false, ref returnUID);
            return decimal.Parse(returnUID);
        }


        /// <summary>
        ///  Retrieve an object from the database using its primary key
        /// </summary>
        public static ComboDataLink Retrieve(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return Retrieve(id, ctx);
            }   
        }

        /// <summary>
        ///  Retrieve an object from the database using its primary key
        /// </summary>
        internal static ComboDataLink Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns the first row the procedure yields, or null when none match,
            // so callers must check for null.
            return db.spl_ComboDataLink_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        ///  Get a list of objects
        /// </summary>
        public static IQueryable<ComboDataLink> GetList(Boolean includeInactive = false)  
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, ctx);
            }   
        }

        /// <summary>
        ///  Get a list of objects
        /// </summary>
        internal static IQueryable<ComboDataLink> GetList(Boolean includeInactive, NorbetraWebDataContext db)
        {
            // The procedure receives includeInactive as 1 or 0 and does the filtering. ToList
            // reads every row before the public overload disposes its context. AsQueryable wraps
            // that in-memory list, so any further LINQ on the result runs in memory, not in the
            // database.
            return db.spl_ComboDataLink_LIST(includeInactive? 1 : 0).ToList<ComboDataLink>().AsQueryable<ComboDataLink>();
        }

        /// <summary>
        ///  Get a list of objects using a dynamically built where clause
        /// </summary>
        public static IEnumerable<ComboDataLink> GetList(System.Linq.Expressions.Expression <Func<ComboDataLink,Boolean>> predicate, Boolean includeInactive = false)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, ctx);
            }
        }
        

        /// <summary>
        ///  Get a list of objects using a dynamically built where clause
        /// </summary>
        internal static IEnumerable<ComboDataLink> GetList(System.Linq.Expressions.Expression <Func<ComboDataLink,Boolean>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
        {
            // ToList in both branches runs the query while the context is open. Returning a
            // deferred query would fail once the public overload disposed its context. When
            // includeInactive is false, rows also need lDeleted == 0 and lActive != 0. For
            // example, lActive 2 with lDeleted 0 is kept, and lActive 1 with lDeleted 1 is
            // dropped.
            if(includeInactive)
                return db.ComboDataLink.Where(predicate).Select(ob => ob).ToList(); 
            else
                return db.ComboDataLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList(); 
        }
        #endregion

        #region Object CRUD Methods

        /// <summary>
        /// Insert the current object into the database as a new record.  USE WITH CAUTION AND SEE THE NOTES BELOW
        /// 
        /// 1. You should typically never run insert directly on an object that is returned from the database that was originally initialized with a database query
        /// 2. You should make sure that all default values of the object are set as intended, for example int defaults to 0.
        /// 
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // The stamp runs before the procedure call, so whatever the base class sets is what
            // gets passed. None of the time fields are among the arguments.
            UpdateControlFields(db, StampType.AddStamp);
            // The procedure writes the new key into this ref value. If it comes back null, .Value
            // throws InvalidOperationException before the object's key is replaced.
            Nullable<decimal> nLinkUID = new decimal(0);
            db.spl_ComboDataLink_INSERT(this.cModel, this.cField, this.cLinkModel, this.cLinkField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nLinkUID);
            // Storing the returned key on the object lets a later Update or Delete address the new
            // row.
            this.nLinkUID = nLinkUID.Value;
            return nLinkUID.Value;
        }
        /// <summary>
        /// Update a records on the database for the PK of the current object
        /// </summary>
        internal override Boolean Update(NorbetraWebDataContext db)
        {
            // Returns true whenever the procedure call returns without throwing. The result does
            // not report how many rows changed.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_ComboDataLink_UPDATE(this.nLinkUID, this.cModel, this.cField, this.cLinkModel, this.cLinkField, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Delete the reocord from the database of the PK of the current object
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Delete stamps nothing first, so the update user and facility sent are whatever the
            // object already holds. The procedure's byte result is returned unchanged, and .Value
            // throws if the procedure sets it to null.
            Nullable<byte> returnVal = 0x00;
            db.spl_ComboDataLink_DELETE(this.nLinkUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnVal);
            return returnVal.Value;
        }
        #endregion

        #region LINQ Objects/Accessors
		
	    #region Table Column Accessors

        /// <summary>
        /// Primary Key Object.  Insert is an Identity field
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nLinkUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nLinkUID
        {
            get
            {
                return this._nLinkUID;
            }
            // Every column setter in this class follows this pattern. An equal value skips both
            // the write and the notifications. Otherwise SendPropertyChanging runs before the
            // field is written and SendPropertyChanged runs after it. UpdateCheck.Never on this
            // key keeps it out of LINQ to SQL's optimistic concurrency checks.
            set
            {
                if ((this._nLinkUID != value))
                {
                    this.SendPropertyChanging();
                    this._nLinkUID = value;
                    this.SendPropertyChanged("nLinkUID");
                }
            }
        }

	    /// <summary>
	    /// Required with AllowEmptyStrings = true rejects null but accepts an empty string,
	    /// matching the NOT NULL column. StringLength(50) matches NVarChar(50), so a 51-character
	    /// value fails validation.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cModel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
	    [StringLength(50)]
	    public string cModel
	    {
		    get
		    {
			    return this._cModel;
		    }
		    set
		    {
                // String != compares contents, so assigning an equal string held in a different
                // instance raises no notification.
                if (this._cModel != value)
			    {
				    this.SendPropertyChanging();
				    this._cModel = value;
				    this.SendPropertyChanged("cModel");
			    }
		    }
	    }

	    /// <summary>
	    /// Follows the same rules as cModel, but with a 100-character limit to match NVarChar(100).
	    /// cLinkField repeats this.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
	    [StringLength(100)]
	    public string cField
	    {
		    get
		    {
			    return this._cField;
		    }
		    set
		    {
                if (this._cField != value)
			    {
				    this.SendPropertyChanging();
				    this._cField = value;
				    this.SendPropertyChanged("cField");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLinkModel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
	    [StringLength(50)]
	    public string cLinkModel
	    {
		    get
		    {
			    return this._cLinkModel;
		    }
		    set
		    {
                if (this._cLinkModel != value)
			    {
				    this.SendPropertyChanging();
				    this._cLinkModel = value;
				    this.SendPropertyChanged("cLinkModel");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cLinkField", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
        [Required(AllowEmptyStrings = true)]
	    [StringLength(100)]
	    public string cLinkField
	    {
		    get
		    {
			    return this._cLinkField;
		    }
		    set
		    {
                if (this._cLinkField != value)
			    {
				    this.SendPropertyChanging();
				    this._cLinkField = value;
				    this.SendPropertyChanged("cLinkField");
			    }
		    }
	    }

	    /// <summary>
	    /// Any int is stored as given, with no clamping to 0 or 1.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override int lActive
	    {
		    get
		    {
			    return this._lActive;
		    }
		    set
		    {
                if (this._lActive != value)
			    {
				    this.SendPropertyChanging();
				    this._lActive = value;
				    this.SendPropertyChanged("lActive");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override int lDeleted
	    {
		    get
		    {
			    return this._lDeleted;
		    }
		    set
		    {
                if (this._lDeleted != value)
			    {
				    this.SendPropertyChanging();
				    this._lDeleted = value;
				    this.SendPropertyChanged("lDeleted");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override int lApproved
	    {
		    get
		    {
			    return this._lApproved;
		    }
		    set
		    {
                if (this._lApproved != value)
			    {
				    this.SendPropertyChanging();
				    this._lApproved = value;
				    this.SendPropertyChanged("lApproved");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override int lAdded
	    {
		    get
		    {
			    return this._lAdded;
		    }
		    set
		    {
                if (this._lAdded != value)
			    {
				    this.SendPropertyChanging();
				    this._lAdded = value;
				    this.SendPropertyChanged("lAdded");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override decimal nAddFacilityUID
	    {
		    get
		    {
			    return this._nAddFacilityUID;
		    }
		    set
		    {
                if (this._nAddFacilityUID != value)
			    {
				    this.SendPropertyChanging();
				    this._nAddFacilityUID = value;
				    this.SendPropertyChanged("nAddFacilityUID");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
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

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override System.DateTime tAddTime
	    {
		    get
		    {
			    return this._tAddTime;
		    }
		    set
		    {
                if (this._tAddTime != value)
			    {
				    this.SendPropertyChanging();
				    this._tAddTime = value;
				    this.SendPropertyChanged("tAddTime");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override decimal nUpdateFacilityUID
	    {
		    get
		    {
			    return this._nUpdateFacilityUID;
		    }
		    set
		    {
                if (this._nUpdateFacilityUID != value)
			    {
				    this.SendPropertyChanging();
				    this._nUpdateFacilityUID = value;
				    this.SendPropertyChanged("nUpdateFacilityUID");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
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

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override System.DateTime tUpdateTime
	    {
		    get
		    {
			    return this._tUpdateTime;
		    }
		    set
		    {
                if (this._tUpdateTime != value)
			    {
				    this.SendPropertyChanging();
				    this._tUpdateTime = value;
				    this.SendPropertyChanged("tUpdateTime");
			    }
		    }
	    }

	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required()]
	    public override System.DateTime tMobileTime
	    {
		    get
		    {
			    return this._tMobileTime;
		    }
		    set
		    {
                if (this._tMobileTime != value)
			    {
				    this.SendPropertyChanging();
				    this._tMobileTime = value;
				    this.SendPropertyChanged("tMobileTime");
			    }
		    }
	    }

	    /// <summary>
	    /// Lifted != treats two nulls as equal. Clearing a time that holds a value raises
	    /// notifications, but clearing it again does not.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
	    public override global::System.Nullable<System.DateTime> tSystemUpdateTime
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
	    /// Both the insert and update procedures receive this value, so null is sent as null.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
	    public global::System.Nullable<decimal> nImportUID
	    {
		    get
		    {
			    return this._nImportUID;
		    }
		    set
		    {
                if (this._nImportUID != value)
			    {
				    this.SendPropertyChanging();
				    this._nImportUID = value;
				    this.SendPropertyChanged("nImportUID");
			    }
		    }
	    }
	    #endregion

		#endregion
    }
}
