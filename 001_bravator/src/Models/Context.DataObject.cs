/*
 * Maps one row of dbo.Context to an object and moves it to and from the database. Static methods
 * fetch a new key, one row, or a list, either through stored procedures or through a LINQ query
 * with a caller's predicate. Public overloads own and dispose their NorbetraWebDataContext, while
 * internal overloads run on the caller's context. Insert and Update stamp control fields through
 * the base class before their procedure calls, and Delete calls its procedure directly. Setters
 * notify listeners only on real changes.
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
    /// The Table attribute binds this class to dbo.Context for LINQ to SQL, and DataServiceKey
    /// gives nContextUID as the WCF Data Services key.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Context")]
    [DataServiceKey("nContextUID")]
    public class Context : MetTrackModel  {

        /// <summary>
        /// LINQ to SQL fills these fields directly through the Column attributes' Storage names
        /// when it loads rows. This class's own code changes them only through the setters.
        /// </summary>
        private decimal _nContextUID;

        private string _cContext;

        private string _cMode;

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

        /// <summary>
        /// Unlike the other time fields this one is nullable, matching its nullable DateTime
        /// column.
        /// </summary>
        private System.Nullable<global::System.DateTime> _tSystemUpdateTime;

        private System.Nullable<decimal> _nImportUID;
        /// <summary>
        /// Runs once before Context is first used. It registers a provider so TypeDescriptor-based
        /// readers also see attributes from any metadata class linked through MetadataType.
        /// </summary>
        static Context()
        {
            TypeDescriptor.AddProvider(
                new AssociatedMetadataTypeTypeDescriptionProvider(
                   typeof(Context)),
                typeof(Context));
        }
        /// <summary>
        /// The key starts at -1, not 0, and the change fires notifications. Insert overwrites it
        /// with the procedure's returned key.
        /// </summary>
        public Context() : base ()
        {
            this.nContextUID = -1;
            
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName{
            get { return "Context"; }
        }


        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName {
            get { return "nContextUID"; }
        }
            
        /// <summary>
        /// Hidden from JSON and script serialization. This exposes nContextUID to code typed to
        /// MetTrackModel.
        /// </summary>
        [JsonIgnore]
        [ScriptIgnore] 
        public override decimal PrimaryKey{
            get { return this.nContextUID; }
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
            // The key comes back as text through the ref parameter and must parse as a decimal.
            // Otherwise decimal.Parse throws FormatException.
            string returnUID = "";
            db.spl_NextUID("Context", "", false, ref returnUID);
            return decimal.Parse(returnUID);
        }


        /// <summary>
        ///  Retrieve an object from the database using its primary key
        /// </summary>
        public static Context Retrieve(decimal id)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return Retrieve(id, ctx);
            }   
        }

        /// <summary>
        ///  Retrieve an object from the database using its primary key
        /// </summary>
        internal static Context Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // Yields null when the procedure returns no row, and only the first row when it
            // returns more.
            return db.spl_Context_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        ///  Get a list of objects
        /// </summary>
        public static IQueryable<Context> GetList(Boolean includeInactive = false)  
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, ctx);
            }   
        }

        /// <summary>
        ///  Get a list of objects
        /// </summary>
        internal static IQueryable<Context> GetList(Boolean includeInactive, NorbetraWebDataContext db)
        {
            // Passes 1 or 0 so the procedure does the filtering. The rows are copied to a list
            // before the public overload disposes the context, and queries on the returned
            // IQueryable run in memory.
            return db.spl_Context_LIST(includeInactive? 1 : 0).ToList<Context>().AsQueryable<Context>();
        }

        /// <summary>
        ///  Get a list of objects using a dynamically built where clause
        /// </summary>
        public static IEnumerable<Context> GetList(System.Linq.Expressions.Expression <Func<Context,Boolean>> predicate, Boolean includeInactive = false)
        {
            using (NorbetraWebDataContext ctx = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, ctx);
            }
        }
        

        /// <summary>
        ///  Get a list of objects using a dynamically built where clause
        /// </summary>
        internal static IEnumerable<Context> GetList(System.Linq.Expressions.Expression <Func<Context,Boolean>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
        {
            // ToList forces the query to run before the context can be disposed. When
            // includeInactive is false, a row must also have lDeleted == 0 and lActive != 0. A row
            // with lActive 0 is dropped even if lDeleted is 0.
            if(includeInactive)
                return db.Context.Where(predicate).Select(ob => ob).ToList(); 
            else
                return db.Context.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList(); 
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
            // The add stamp must come first, because its results are among the values handed to
            // spl_Context_INSERT.
            UpdateControlFields(db, StampType.AddStamp);
            Nullable<decimal> nContextUID = new decimal(0);
            // cMode may be null here, since its column accepts null.
            db.spl_Context_INSERT(this.cContext, this.cMode, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nContextUID);
            // If the procedure leaves the ref key null, .Value throws and the object keeps its old
            // key. Otherwise later Update and Delete calls use the new key.
            this.nContextUID = nContextUID.Value;
            return nContextUID.Value;
        }
        /// <summary>
        /// Update a records on the database for the PK of the current object
        /// </summary>
        internal override Boolean Update(NorbetraWebDataContext db)
        {
            // Reports true whenever the call does not throw, whatever the row count.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Context_UPDATE(this.nContextUID, this.cContext, this.cMode, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        /// <summary>
        /// Delete the reocord from the database of the PK of the current object
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext db)
        {
            // Returns the procedure's byte result as is. The update user and facility sent are the
            // object's current values, because nothing is stamped first.
            Nullable<byte> returnVal = 0x00;
            db.spl_Context_DELETE(this.nContextUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref returnVal);
            return returnVal.Value;
        }
        #endregion

        #region LINQ Objects/Accessors
		
	    #region Table Column Accessors

        /// <summary>
        /// Primary Key Object.  Insert is an Identity field
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nContextUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nContextUID
        {
            get
            {
                return this._nContextUID;
            }
            // An unchanged value raises nothing. A change notifies before and after the write, and
            // every setter here does the same. UpdateCheck.Never leaves this key out of
            // concurrency checks.
            set
            {
                if (this._nContextUID != value)
                {
                    this.SendPropertyChanging();
                    this._nContextUID = value;
                    this.SendPropertyChanged("nContextUID");
                }
            }
        }

	    /// <summary>
	    /// The empty string is valid, but null fails Required. More than 50 characters fails
	    /// StringLength.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cContext", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
	    [StringLength(50)]
	    public string cContext
	    {
		    get
		    {
			    return this._cContext;
		    }
		    set
		    {
                if (this._cContext != value)
			    {
				    this.SendPropertyChanging();
				    this._cContext = value;
				    this.SendPropertyChanged("cContext");
			    }
		    }
	    }

	    /// <summary>
	    /// With no Required attribute and a nullable column, null is allowed. Lengths above 50
	    /// still fail validation.
	    /// </summary>
	    [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMode", DbType="NVarChar(50)", CanBeNull=true)]
	    [StringLength(50)]
	    public string cMode
	    {
		    get
		    {
			    return this._cMode;
		    }
		    set
		    {
                if (this._cMode != value)
			    {
				    this.SendPropertyChanging();
				    this._cMode = value;
				    this.SendPropertyChanged("cMode");
			    }
		    }
	    }

	    /// <summary>
	    /// Stored as given. GetList with a predicate counts any nonzero value as active.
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
	    /// A lifted comparison, so null to null raises nothing, while null to a value or a value to
	    /// null does.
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
	    /// Sent to both insert and update, so null reaches the procedures as null.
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
