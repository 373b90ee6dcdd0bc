/*
 * Maps rows of dbo.JobNumbers to a LINQ to SQL entity and wraps the stored procedures that create,
 * fetch, list, update and delete those rows. Each public static method opens its own
 * NorbetraWebDataContext, disposes it when the call ends, and passes it to an internal overload
 * that takes the context from the caller, so several operations can share one context. Insert and
 * Update override MetTrackModel members: they first stamp the control columns through
 * UpdateControlFields, then send every column to the matching procedure. Property setters raise
 * change notifications only when the value actually differs. JobNumber_MetaData supplies the
 * validation attributes, which the static constructor attaches to the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Services.Common;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
  /// <summary>
  /// MetadataType and the descriptor provider in the static constructor both point validation at
  /// JobNumber_MetaData. DataServiceKey and Table name the same key column and table that
  /// PrimaryKeyName and TableName report.
  /// </summary>
  [MetadataType(typeof(JobNumber_MetaData))]
  [DataServiceKey("nJobNumberUID")]
  [Table(Name="dbo.JobNumbers")]
  public class JobNumber : MetTrackModel
  {
    #region Static Members
    // Metadata
    static JobNumber()
    {
        // The following lines cause the metadata in JobNumber_MetaData to be attached to the JobNumber class
        TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(JobNumber)), typeof(JobNumber));
    }

    /// <summary>
    /// New instances carry key -1 until Insert overwrites it with the key that the INSERT procedure
    /// returns.
    /// </summary>
    public JobNumber()
    {
      nJobNumberUID = -1;
    }
    #endregion

    #region Instance Members
    /// <summary>
    /// TableName and PrimaryKeyName are skipped by both JavaScriptSerializer and Json.NET, so they
    /// never appear as data fields in serialized output.
    /// </summary>
    [ScriptIgnore]
    [JsonIgnore]
    public override String TableName { get { return "JobNumbers"; } }

    [ScriptIgnore]
    [JsonIgnore]
    public override String PrimaryKeyName { get { return "nJobNumberUID"; } }

    /// <summary>
    /// Same value as nJobNumberUID widened to the base type's Decimal, so it reads -1 on an unsaved
    /// instance.
    /// </summary>
    [JsonIgnore]
    [ScriptIgnore]
    public override Decimal PrimaryKey { get { return nJobNumberUID; } }

    /// <summary>
    /// Uses a short-lived context. Call the internal overload instead when the new key must come
    /// from a context that is already open.
    /// </summary>
    public static decimal GetNewUID()
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return GetNewUID(db);
      }
    }
    /// <summary>
    /// The procedure returns the next key as text through the ref string. decimal.Parse reads it
    /// with the current culture's number format and throws if the text is not numeric.
    /// </summary>
    internal static decimal GetNewUID(NorbetraWebDataContext db)
    {
      string result = "";
      db.spl_NextUID("JobNumbers", "", false, ref result);
      return decimal.Parse(result);
    }

    /// <summary>
    /// The row is read before the using block disposes the context, so the returned entity stays
    /// usable after disposal.
    /// </summary>
    public static JobNumber Retrieve(decimal id)
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return Retrieve(id, db);
      }
    }
    internal static JobNumber Retrieve(decimal id, NorbetraWebDataContext db)
    {
      // FirstOrDefault returns null when the procedure finds no row for the id, so callers must
      // check for null.
      return db.spl_JobNumbers_RETRIEVE(id).FirstOrDefault<JobNumber>();
    }

    /* Getting Lists */
    public static IQueryable<JobNumber> GetList(Boolean includeInactive = false)
    {
      // The inner overload already copies the rows into a list, so the returned IQueryable is not
      // tied to the context that gets disposed here. Any further query operators run in memory.
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return GetList(includeInactive, db);
      }
    }
    internal static IQueryable<JobNumber> GetList(Boolean includeInactive, NorbetraWebDataContext db)
    {
      // The flag goes to the procedure as 1 when inactive rows are wanted and 0 otherwise. ToList
      // runs the procedure once before AsQueryable wraps the result.
      return (db.spl_JobNumbers_LIST(includeInactive ? 1 : 0).ToList<JobNumber>().AsQueryable<JobNumber>());
    }

    /// <summary>
    /// Disposing the context here is safe for callers because the inner overload runs the query
    /// with ToList before returning.
    /// </summary>
    public static IEnumerable<JobNumber> GetList(Expression<Func<JobNumber, bool>> predicate, Boolean includeInactive = false)
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
          return GetList(predicate, includeInactive, db);
      }
    }
    /// <summary>
    /// The predicate goes into the SQL that LINQ to SQL generates, so it may use only expressions
    /// that LINQ to SQL can translate. Otherwise the query throws when ToList runs it.
    /// </summary>
    internal static IEnumerable<JobNumber> GetList(Expression<Func<JobNumber, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
    {
      if (includeInactive)
      {
        return db.JobNumbers.Where(predicate).Select(ob => ob).ToList();
      }
      else
      {
        // Without includeInactive, a row must have lDeleted 0 and a nonzero lActive. For example,
        // lActive 1 and lDeleted 0 is kept, lActive 1 and lDeleted 1 is dropped, and lActive 0 is
        // dropped whatever lDeleted holds.
        return db.JobNumbers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
      }
    }

    /* DML */
    internal override decimal Insert(NorbetraWebDataContext db)
    {
      // The add stamp is applied before the procedure call, so the control values in the argument
      // list below are the stamped ones.
      this.UpdateControlFields(db, StampType.AddStamp);
      decimal? result = 0;
      // Passes the add facility and add user rather than the update pair, and none of the time
      // columns. The new key comes back through the ref argument.
      db.spl_JobNumbers_INSERT(nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref result);
      // Writing the key back makes PrimaryKey and later Update or Delete calls on this instance
      // target the saved row. A null output from the procedure would make this cast throw
      // InvalidOperationException.
      nJobNumberUID = (decimal)result;
      return (decimal)result;
    }

    internal override bool Update(NorbetraWebDataContext db)
    {
      // Stamps with UpdateStamp, so the update facility and user below hold this call's values
      // before they are sent.
      this.UpdateControlFields(db, StampType.UpdateStamp);
      db.spl_JobNumbers_UPDATE(nJobNumberUID, nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
      // Reports true whenever the procedure call returns without throwing. The procedure's outcome
      // is not read.
      return true;
    }

    internal override byte Delete(NorbetraWebDataContext db)
    {
      // No control stamping happens before deletion, so the update user and facility sent are
      // whatever this instance currently holds. The procedure's byte status is returned, and a
      // null status would make the cast throw.
      byte? result = 0;
      db.spl_JobNumbers_DELETE(nJobNumberUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
      return (byte)result;
    }
    #endregion

    #region Table Columns
    private decimal _nJobNumberUID;

    /// <summary>
    /// Storage makes LINQ to SQL read and write the backing field directly when it loads rows, so
    /// loading does not run the setter. UpdateCheck.Never leaves the key out of concurrency checks
    /// on update.
    /// </summary>
    [Column(Storage = "_nJobNumberUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    [Required]
    public decimal nJobNumberUID
    {
      get
      {
        return this._nJobNumberUID;
      }
      set
      {
        // Every setter in this class follows this pattern. Assigning an equal value does nothing.
        // SendPropertyChanging runs before the field changes, and SendPropertyChanged runs after
        // it with the property name as a string, so renaming a property means editing that string
        // too.
        if ((this._nJobNumberUID != value))
        {
          this.SendPropertyChanging();
          this._nJobNumberUID = value;
          this.SendPropertyChanged("nJobNumberUID");
        }
      }
    }

    private System.Nullable<decimal> _nFundingAuthorityUID;

    /// <summary>
    /// The column accepts null in the database, but the metadata class marks this property
    /// Required, so validation rejects null. Its key matches ThisKey on the FundingAuthority
    /// association below.
    /// </summary>
    [Column(Storage = "_nFundingAuthorityUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    [ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public System.Nullable<decimal> nFundingAuthorityUID
    {
      get
      {
        return this._nFundingAuthorityUID;
      }
      set
      {
        if ((this._nFundingAuthorityUID != value))
        {
          this.SendPropertyChanging();
          this._nFundingAuthorityUID = value;
          this.SendPropertyChanged("nFundingAuthorityUID");
        }
      }
    }

    private System.Nullable<decimal> _nProjectUID;

    [Column(Storage = "_nProjectUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    public System.Nullable<decimal> nProjectUID
    {
      get
      {
        return this._nProjectUID;
      }
      set
      {
        if ((this._nProjectUID != value))
        {
          this.SendPropertyChanging();
          this._nProjectUID = value;
          this.SendPropertyChanged("nProjectUID");
        }
      }
    }

    private System.Nullable<decimal> _nAmount;

    /// <summary>
    /// The amount columns are Decimal(18,2) and keep two digits after the point. Nothing in this
    /// class relates nAmount, nMinAmount, nAllocateAmount and nUsedAmount to one another.
    /// </summary>
    [Column(Storage = "_nAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
    public System.Nullable<decimal> nAmount
    {
      get
      {
        return this._nAmount;
      }
      set
      {
        if ((this._nAmount != value))
        {
          this.SendPropertyChanging();
          this._nAmount = value;
          this.SendPropertyChanged("nAmount");
        }
      }
    }

    private System.Nullable<decimal> _nMinAmount;

    [Column(Storage = "_nMinAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
    public System.Nullable<decimal> nMinAmount
    {
      get
      {
        return this._nMinAmount;
      }
      set
      {
        if ((this._nMinAmount != value))
        {
          this.SendPropertyChanging();
          this._nMinAmount = value;
          this.SendPropertyChanged("nMinAmount");
        }
      }
    }

    private System.Nullable<decimal> _nAllocateAmount;

    [Column(Storage = "_nAllocateAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
    public System.Nullable<decimal> nAllocateAmount
    {
      get
      {
        return this._nAllocateAmount;
      }
      set
      {
        if ((this._nAllocateAmount != value))
        {
          this.SendPropertyChanging();
          this._nAllocateAmount = value;
          this.SendPropertyChanged("nAllocateAmount");
        }
      }
    }

    private System.Nullable<decimal> _nUsedAmount;

    [Column(Storage = "_nUsedAmount", DbType = "Decimal(18,2)", CanBeNull = true)]
    public System.Nullable<decimal> nUsedAmount
    {
      get
      {
        return this._nUsedAmount;
      }
      set
      {
        if ((this._nUsedAmount != value))
        {
          this.SendPropertyChanging();
          this._nUsedAmount = value;
          this.SendPropertyChanged("nUsedAmount");
        }
      }
    }

    private string _cJobOrderNumber;

    /// <summary>
    /// The StringLength limit matches the NVarChar(50) column size, so over-long values fail
    /// validation before they reach the database.
    /// </summary>
    [Column(Storage = "_cJobOrderNumber", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cJobOrderNumber
    {
      get
      {
        return this._cJobOrderNumber;
      }
      set
      {
        if ((this._cJobOrderNumber != value))
        {
          this.SendPropertyChanging();
          this._cJobOrderNumber = value;
          this.SendPropertyChanged("cJobOrderNumber");
        }
      }
    }


    private string _cClientAuthCode;

    /// <summary>
    /// Same 50-character limit as cJobOrderNumber, but this field is not marked Required in the
    /// metadata.
    /// </summary>
    [Column(Storage = "_cClientAuthCode", DbType = "NVarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cClientAuthCode
    {
      get
      {
        return this._cClientAuthCode;
      }
      set
      {
        if ((this._cClientAuthCode != value))
        {
          this.SendPropertyChanging();
          this._cClientAuthCode = value;
          this.SendPropertyChanged("cClientAuthCode");
        }
      }
    }

    private System.Nullable<System.DateTime> _tStartDate;

    [Column(Storage = "_tStartDate", DbType = "DateTime", CanBeNull = true)]
    public System.Nullable<System.DateTime> tStartDate
    {
      get
      {
        return this._tStartDate;
      }
      set
      {
        if ((this._tStartDate != value))
        {
          this.SendPropertyChanging();
          this._tStartDate = value;
          this.SendPropertyChanged("tStartDate");
        }
      }
    }

    private System.Nullable<System.DateTime> _tEndDate;

    [Column(Storage = "_tEndDate", DbType = "DateTime", CanBeNull = true)]
    public System.Nullable<System.DateTime> tEndDate
    {
      get
      {
        return this._tEndDate;
      }
      set
      {
        if ((this._tEndDate != value))
        {
          this.SendPropertyChanging();
          this._tEndDate = value;
          this.SendPropertyChanged("tEndDate");
        }
      }
    }

    private string _mNotes;

    /// <summary>
    /// NVarChar(MAX), so no StringLength limit applies to notes.
    /// </summary>
    [Column(Storage = "_mNotes", DbType = "NVarChar(MAX)", CanBeNull = true)]
    public string mNotes
    {
      get
      {
        return this._mNotes;
      }
      set
      {
        if ((this._mNotes != value))
        {
          this.SendPropertyChanging();
          this._mNotes = value;
          this.SendPropertyChanged("mNotes");
        }
      }
    }

    private System.Nullable<int> _lLevelOfEffort;

    /// <summary>
    /// Nullable int sent to both INSERT and UPDATE.
    /// </summary>
    [Column(Storage = "_lLevelOfEffort", DbType = "Int", CanBeNull = true)]
    public System.Nullable<int> lLevelOfEffort
    {
      get
      {
        return this._lLevelOfEffort;
      }
      set
      {
        if ((this._lLevelOfEffort != value))
        {
          this.SendPropertyChanging();
          this._lLevelOfEffort = value;
          this.SendPropertyChanged("lLevelOfEffort");
        }
      }
    }
    #endregion

    #region Control Columns
        
    /// <summary>
    /// lActive and lDeleted are int flags. The predicate overload of GetList treats nonzero lActive
    /// as active and zero lDeleted as not deleted.
    /// </summary>
    private int _lActive;

    [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
    [Required]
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

    private int _lDeleted;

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
    
    /// <summary>
    /// lApproved and lAdded are passed unchanged to both the INSERT and UPDATE procedures.
    /// </summary>
    private int _lApproved;

    [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
    [Required]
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
    
    private int _lAdded;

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
    
    /// <summary>
    /// The add facility and add user go only to INSERT. The update pair goes to UPDATE and DELETE.
    /// </summary>
    private decimal _nAddFacilityUID;

    [Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [Required]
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
    
    private decimal _nAddUserUID;

    [Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [Required]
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
    /// tAddTime, tUpdateTime and tMobileTime are not among the arguments of any procedure call in
    /// this class.
    /// </summary>
    private System.DateTime _tAddTime;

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
    
    private decimal _nUpdateFacilityUID;

    [Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
    [Required]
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
    
    private decimal _nUpdateUserUID;

    [Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
    
    private System.DateTime _tUpdateTime;

    [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    [Required]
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
    
    private System.DateTime _tMobileTime;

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
    
    private System.Nullable<System.DateTime> _tSystemUpdateTime;

    /// <summary>
    /// The only nullable control column, so unlike the other times its DateTime may be missing.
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

    private System.Nullable<decimal> _nImportUID;

    /// <summary>
    /// Sent to both INSERT and UPDATE, so an update can also change or clear it.
    /// </summary>
    [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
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
    #endregion
    #region Foreign Keys
    /// <summary>
    /// The association joins nFundingAuthorityUID to the facility's nFacilityUID. Its setter only
    /// stores the object: it raises no notifications and does not change nFundingAuthorityUID. It
    /// is hidden from both serializers and from editor member lists.
    /// </summary>
    private Facility _FundingAuthority;

    [global::Newtonsoft.Json.JsonIgnoreAttribute]
    [System.Data.Linq.Mapping.Association(Name="Facility_JobNumber", Storage="_FundingAuthority", ThisKey="nFundingAuthorityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
    [ScriptIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Facility FundingAuthority
    {
      get
      {
        return this._FundingAuthority;
      }
      set
      {
        this._FundingAuthority = value;
      }
    }
    #endregion
  }
  #region MetaData
  /// <summary>
  /// Holds attributes only. Its properties are never used to store data, and their names must match
  /// JobNumber's properties for the attributes to apply.
  /// </summary>
  public class JobNumber_MetaData
  {
    /// <summary>
    /// Required here makes a null funding authority fail validation even though the column itself
    /// allows null.
    /// </summary>
    [Required]
    [ForeignKey("Facility", "Facilities", "nFacilityUID")]
    public decimal? nFundingAuthorityUID { get; set; }
    public decimal? nProjectUID { get; set; }
    public decimal? nAmount { get; set; }
    public decimal? nMinAmount { get; set; }
    public decimal? nAllocateAmount { get; set; }
    public decimal? nUsedAmount { get; set; }
    /// <summary>
    /// A null or empty job order number fails validation with this message. Length is checked
    /// separately against the 50-character limit.
    /// </summary>
    [Required(ErrorMessage = "YOU_MUST_SUPPLY_JOB_NUMBER_MSG")]
    [StringLength(50, ErrorMessage = "Job Order Number must be a string with a maximum length of 50.")]
    public string cJobOrderNumber { get; set; }
    [StringLength(50, ErrorMessage = "Client Auth Code must be a string with a maximum length of 50.")]
    public string cClientAuthCode { get; set; }
    public DateTime? tStartDate { get; set; }
    public DateTime? tEndDate { get; set; }
    public string mNotes { get; set; }
    public int? lLevelOfEffort { get; set; }
    /// <summary>
    /// The Required marks on the non-nullable control columns apply through the descriptor provider
    /// attached in JobNumber's static constructor.
    /// </summary>
    [Required]
    public int lActive { get; set; }
    [Required]
    public int lDeleted { get; set; }
    [Required]
    public int lApproved { get; set; }
    [Required]
    public int lAdded { get; set; }
    [Required]
    public decimal nAddFacilityUID { get; set; }
    [Required]
    public decimal nAddUserUID { get; set; }
    [Required]
    public DateTime tAddTime { get; set; }
    [Required]
    public decimal nUpdateFacilityUID { get; set; }
    [Required]
    public decimal nUpdateUserUID { get; set; }
    [Required]
    public DateTime tUpdateTime { get; set; }
    [Required]
    public DateTime tMobileTime { get; set; }
    /// <summary>
    /// Left without Required to match the nullable tSystemUpdateTime column.
    /// </summary>
    public DateTime? tSystemUpdateTime { get; set; }
    public decimal? nImportUID { get; set; }
  }
  #endregion
}
