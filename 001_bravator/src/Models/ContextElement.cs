/*
 * Maps one row of the dbo.ContextElements table to a LINQ to SQL entity and wraps the stored
 * procedures that read and write that row. The public static Retrieve, GetList and GetNewUID
 * overloads each open their own NorbetraWebDataContext, delegate to an internal overload taking a
 * context, and dispose it before returning. Insert, Update and Delete are internal, work on a
 * context the caller supplies, and call UpdateControlFields with an add or update stamp before
 * invoking the matching procedure. A new object starts with key -1 until Insert writes back the
 * key the procedure returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;

namespace bravator.Models
{
  /// <summary>
  /// The Table name drives LINQ to SQL queries such as db.ContextElements, while DataServiceKey
  /// names the same key column for WCF Data Services.
  /// </summary>
  [Table(Name = "dbo.ContextElements")]
  [DataServiceKey("nContextElementUID")]
  public class ContextElement:MetTrackModel
  {
    #region Fields
    /// <summary>
    /// Each Column attribute below names one of these fields as its Storage, so LINQ to SQL fills
    /// the fields directly when materializing rows and the setters' change notifications do not
    /// fire then.
    /// </summary>
    private decimal _nContextElementUID;
    private decimal? _nUCIDataUID;
    private string _cProperty;
    private string _cValue;
    private string _cDefaultLabel;
    private int? _nWidth;
    private string _cForm;
    private string _cControl;
    private string _cFormat;
    private int? _nStyle;
    private int? _nTextAlign;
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
    /// A plain reference field rather than an EntityRef, so nothing here loads the related UCIData
    /// automatically.
    /// </summary>
    private UCIData _UCIData;
    #endregion

    #region Constructors and static initializer
    /// <summary>
    /// Runs once before the type is first used, so TypeDescriptor lookups on ContextElement go
    /// through a provider that also reads attributes from an associated metadata type.
    /// </summary>
    static ContextElement()
    {
      TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ContextElement)), typeof(ContextElement));
    }
    public ContextElement()
    {
      // Goes through the setter, so a change notification fires, since the field's default 0
      // differs from -1.
      nContextElementUID = -1;

    }
    #endregion

    #region Access and Primary Key Methods
    /// <summary>
    /// TableName and PrimaryKeyName are excluded from both JSON serializers so only row data is
    /// emitted.
    /// </summary>
    [ScriptIgnore][JsonIgnore]
    public override string TableName
    {
      get { return "ContextElements"; }
    }
    [ScriptIgnore][JsonIgnore]
    public override string PrimaryKeyName
    {
      get { return "nContextElementUID"; }
    }
    [JsonIgnore][ScriptIgnore]
    public override decimal PrimaryKey { get { return this.nContextElementUID; } }
    public static decimal GetNewUID()
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return GetNewUID(db);
      }
    }
    /// <summary>
    /// spl_NextUID fills UIDReturn with the next key for this table as text, and decimal.Parse
    /// throws if that text is not a number.
    /// </summary>
    internal static decimal GetNewUID(NorbetraWebDataContext db)
    {
      string UIDReturn = "";
      db.spl_NextUID("ContextElements", "", false, ref UIDReturn);
      return decimal.Parse(UIDReturn);
    }
    public static ContextElement Retrieve(decimal id)
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return Retrieve(id, db);
      }
    }
    internal static ContextElement Retrieve(decimal id, NorbetraWebDataContext db)
    {

        // FirstOrDefault yields null when the procedure returns no row for the given id.
        return (ContextElement)db.spl_ContextElements_RETRIEVE(id).FirstOrDefault();
    }
    public static IQueryable<ContextElement> GetList(bool includeInactive = false)
    {
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return GetList(includeInactive, db);
      }
    }

    internal static IQueryable<ContextElement> GetList(bool includeInactive, NorbetraWebDataContext db)
    {
      // ToList runs the procedure while the context is still open; AsQueryable then wraps the
      // in-memory list, so further LINQ over the result runs in memory, not as SQL, and still
      // works after the public overload disposes the context.
      return db.spl_ContextElements_LIST(includeInactive ?1 : 0).ToList().AsQueryable();
    }

    /// <summary>
    /// Unlike the other GetList overloads, this one queries the mapped table directly, so the
    /// predicate must be an expression LINQ to SQL can translate to SQL.
    /// </summary>
    public static IEnumerable<ContextElement> GetList(System.Linq.Expressions.Expression<Func<ContextElement, bool>> predicate, bool includeInactive = false)
    {
       using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
          return GetList(predicate, includeInactive, db);
        }
    }

    internal static IEnumerable<ContextElement> GetList(System.Linq.Expressions.Expression<Func<ContextElement, bool>> predicate, bool includeInactive,NorbetraWebDataContext db)
    { 
      // When inactive rows are excluded, a row is kept only if lDeleted is 0 and lActive is
      // nonzero, for example lActive 1 and lDeleted 0 passes while lActive 1 and lDeleted 1 does
      // not; ToList materializes the results before the context is disposed.
      if (includeInactive)
        return db.ContextElements.Where(predicate).Select(ob => ob).ToList();
      else
        return db.ContextElements.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
    }

    #endregion

    #region Insert, Update and Delete Methods

    internal override decimal Insert(NorbetraWebDataContext db)
    {
      // The stamp must be applied first because the add user and facility values are read as
      // procedure arguments on the next line.
      UpdateControlFields(db, StampType.AddStamp);
      // The procedure writes the new key into newUID; if it leaves null, the casts below throw
      // InvalidOperationException.
      decimal? newUID = 0;
      db.spl_ContextElements_INSERT(nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle,nTextAlign, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID);
      // Storing the key on the object lets a later Update or Delete on the same instance target
      // the inserted row.
      nContextElementUID = (decimal)newUID;
      return (decimal)newUID;
    }

    internal override bool Update(NorbetraWebDataContext db)
    {
      UpdateControlFields(db, StampType.UpdateStamp);
      // Only the update user and facility are sent here, not the add stamp fields or any time
      // column, so changing those on the object has no effect through this call.
      db.spl_ContextElements_UPDATE(nContextElementUID, nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
      // The result is always true; the procedure's outcome is not inspected.
      return true;
    }

    internal override byte Delete(NorbetraWebDataContext db)
    {
      byte? ret = 0;
      // The procedure receives the key plus the updating user and facility and writes a status
      // byte into ret, which is returned unchanged.
      db.spl_ContextElements_DELETE(nContextElementUID, nUpdateUserUID, nUpdateFacilityUID, ref ret);
      return (byte)ret;
    }

    #endregion

    #region Column Properties

    [Required]
    [Column(Storage = "_nContextElementUID", DbType = "decimal NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
    public decimal nContextElementUID
    {
      get { return _nContextElementUID; }
      set
      {
        // Comparing first means assigning an equal value raises no events, so the entity is not
        // reported as changed; every column setter below follows this pattern.
        if (_nContextElementUID != value)
        {
          SendPropertyChanging();
          _nContextElementUID = value;
          SendPropertyChanged("nContextElementUID");
        }
      }
    }

    /// <summary>
    /// Holds the key that the UCIData association below matches, through its ThisKey and OtherKey.
    /// </summary>
    [bravator.Helpers.ForeignKey("UCIData", "UCIData", "nUCIDataUID")]
    [Column(Storage = "_nUCIDataUID", DbType = "Decimal(18,2)", CanBeNull = true)]
    public decimal? nUCIDataUID
    {
      get { return _nUCIDataUID; }
      set
      {
        if (_nUCIDataUID != value)
        {
          SendPropertyChanging();
          _nUCIDataUID = value;
          SendPropertyChanged("nUCIDataUID");
        }
      }
    }

    [Column(Storage = "_cProperty", DbType = "VarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cProperty
    {
      get { return _cProperty; }
      set
      {
        if (_cProperty != value)
        {
          SendPropertyChanging();
          _cProperty = value;
          SendPropertyChanged("cProperty");
        }
      }
    }

    /// <summary>
    /// StringLength mirrors the VarChar(3700) width so validation rejects values the column could
    /// not hold.
    /// </summary>
    [Column(Storage = "_cValue", DbType = "VarChar(3700)", CanBeNull = true)]
    [StringLength(3700)]
    public string cValue
    {
      get { return _cValue; }
      set
      {
        if (_cValue != value)
        {
          SendPropertyChanging();
          _cValue = value;
          SendPropertyChanged("cValue");
        }
      }
    }

    [StringLength(50)]
    [Column(Storage = "_cDefaultLabel", DbType = "VarChar(50)", CanBeNull = true)]
    public string cDefaultLabel
    {
      get { return _cDefaultLabel; }
      set
      {
        if (_cDefaultLabel != value)
        {
          SendPropertyChanging();
          _cDefaultLabel = value;
          SendPropertyChanged("cDefaultLabel");
        }
      }
    }

    /// <summary>
    /// Null here stores SQL NULL, matching CanBeNull; nStyle and nTextAlign behave the same.
    /// </summary>
    [Column(Storage = "_nWidth", DbType = "int", CanBeNull = true)]
    public int? nWidth
    {
      get { return _nWidth; }
      set
      {
        if (_nWidth != value)
        {
          SendPropertyChanging();
          _nWidth = value;
          SendPropertyChanged("nWidth");
        }
      }
    }

    [Column(Storage = "_cForm", DbType = "VarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cForm
    {
      get { return _cForm; }
      set
      {
        if (_cForm != value)
        {
          SendPropertyChanging();
          _cForm = value;
          SendPropertyChanged("cForm");
        }
      }
    }

    [StringLength(50)]
    [Column(Storage = "_cControl", DbType = "VarChar(50)", CanBeNull = true)]
    public string cControl
    {
      get { return _cControl; }
      set
      {
        if (_cControl != value)
        {
          SendPropertyChanging();
          _cControl = value;
          SendPropertyChanged("cControl");
        }
      }
    }

    [Column(Storage = "_cFormat", DbType = "VarChar(50)", CanBeNull = true)]
    [StringLength(50)]
    public string cFormat
    {
      get { return _cFormat; }
      set
      {
        if (_cFormat != value)
        {
          SendPropertyChanging();
          _cFormat = value;
          SendPropertyChanged("cFormat");
        }
      }
    }

    [Column(Storage = "_nStyle", DbType = "int", CanBeNull = true)]
    public int? nStyle
    {
      get { return _nStyle; }
      set
      {
        if (_nStyle != value)
        {
          SendPropertyChanging();
          _nStyle = value;
          SendPropertyChanged("nStyle");
        }
      }
    }

    [Column(Storage = "_nTextAlign", DbType = "int", CanBeNull = true)]
    public int? nTextAlign
    {
      get { return _nTextAlign; }
      set
      {
        if (_nTextAlign != value)
        {
          SendPropertyChanging();
          _nTextAlign = value;
          SendPropertyChanged("nTextAlign");
        }
      }
    }

    /// <summary>
    /// The l-prefixed ints are flags: GetList treats nonzero lActive as active and lDeleted 0 as
    /// not deleted.
    /// </summary>
    [Required]
    [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lActive
    {
      get { return _lActive; }
      set
      {
        if (_lActive != value)
        {
          SendPropertyChanging();
          _lActive = value;
          SendPropertyChanged("lActive");
        }
      }
    }

    [Required]
    [Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lDeleted
    {
      get { return _lDeleted; }
      set
      {
        if (_lDeleted != value)
        {
          SendPropertyChanging();
          _lDeleted = value;
          SendPropertyChanged("lDeleted");
        }
      }
    }

    [Required]
    [Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lApproved
    {
      get { return _lApproved; }
      set
      {
        if (_lApproved != value)
        {
          SendPropertyChanging();
          _lApproved = value;
          SendPropertyChanged("lApproved");
        }
      }
    }

    [Required]
    [Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
    public override int lAdded
    {
      get { return _lAdded; }
      set
      {
        if (_lAdded != value)
        {
          SendPropertyChanging();
          _lAdded = value;
          SendPropertyChanged("lAdded");
        }
      }
    }

    /// <summary>
    /// Overrides of members declared on MetTrackModel; Insert reads nAddFacilityUID and nAddUserUID
    /// after UpdateControlFields has run.
    /// </summary>
    [Column(Storage = "_nAddFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
    [Required]
    public override decimal nAddFacilityUID
    {
      get { return _nAddFacilityUID; }
      set
      {
        if (_nAddFacilityUID != value)
        {
          SendPropertyChanging();
          _nAddFacilityUID = value;
          SendPropertyChanged("nAddFacilityUID");
        }
      }
    }

    [Column(Storage = "_nAddUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
    [Required]
    public override decimal nAddUserUID
    {
      get { return _nAddUserUID; }
      set
      {
        if (_nAddUserUID != value)
        {
          SendPropertyChanging();
          _nAddUserUID = value;
          SendPropertyChanged("nAddUserUID");
        }
      }
    }

    /// <summary>
    /// Not passed to the insert or update procedures, so a value set here is not written through
    /// those calls.
    /// </summary>
    [Required]
    [Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    public override DateTime tAddTime
    {
      get { return _tAddTime; }
      set
      {
        if (_tAddTime != value)
        {
          SendPropertyChanging();
          _tAddTime = value;
          SendPropertyChanged("tAddTime");
        }
      }
    }

    [Required]
    [Column(Storage = "_nUpdateFacilityUID", DbType = "decimal NOT NULL", CanBeNull = false)]
    public override decimal nUpdateFacilityUID
    {
      get { return _nUpdateFacilityUID; }
      set
      {
        if (_nUpdateFacilityUID != value)
        {
          SendPropertyChanging();
          _nUpdateFacilityUID = value;
          SendPropertyChanged("nUpdateFacilityUID");
        }
      }
    }

    [Column(Storage = "_nUpdateUserUID", DbType = "decimal NOT NULL", CanBeNull = false)]
    [Required]
    public override decimal nUpdateUserUID
    {
      get { return _nUpdateUserUID; }
      set
      {
        if (_nUpdateUserUID != value)
        {
          SendPropertyChanging();
          _nUpdateUserUID = value;
          SendPropertyChanged("nUpdateUserUID");
        }
      }
    }

    [Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    [Required]
    public override DateTime tUpdateTime
    {
      get { return _tUpdateTime; }
      set
      {
        if (_tUpdateTime != value)
        {
          SendPropertyChanging();
          _tUpdateTime = value;
          SendPropertyChanged("tUpdateTime");
        }
      }
    }

    /// <summary>
    /// Like tAddTime, this is not a parameter of any of the three write procedures.
    /// </summary>
    [Required]
    [Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
    public override DateTime tMobileTime
    {
      get { return _tMobileTime; }
      set
      {
        if (_tMobileTime != value)
        {
          SendPropertyChanging();
          _tMobileTime = value;
          SendPropertyChanged("tMobileTime");
        }
      }
    }

    /// <summary>
    /// The only nullable audit time; null maps to SQL NULL.
    /// </summary>
    [Column(Storage = "_tSystemUpdateTime", DbType = "DateTime", CanBeNull = true)]
    public override DateTime? tSystemUpdateTime
    {
      get { return _tSystemUpdateTime; }
      set
      {
        if (_tSystemUpdateTime != value)
        {
          SendPropertyChanging();
          _tSystemUpdateTime = value;
          SendPropertyChanged("tSystemUpdateTime");
        }
      }
    }

    /// <summary>
    /// Passed to both the insert and update procedures, so it is persisted on either path.
    /// </summary>
    [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
    public decimal? nImportUID
    {
      get { return _nImportUID; }
      set
      {
        if (_nImportUID != value)
        {
          SendPropertyChanging();
          _nImportUID = value;
          SendPropertyChanged("nImportUID");
        }
      }
    }

    #endregion

    #region Associations

    /// <summary>
    /// Hidden from the editor and both JSON serializers, which also keeps serialization from
    /// following the link.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [System.Data.Linq.Mapping.Association(Name = "UCIData_ContextElement", Storage = "_UCIData", ThisKey = "nUCIDataUID", OtherKey = "nUCIDataUID", IsForeignKey = true)]
    [JsonIgnore][ScriptIgnore]
    public UCIData UCIData
    {
      get { return _UCIData; }
      // Setting this only stores the reference; it does not change nUCIDataUID or raise change
      // notifications.
      set { _UCIData = value; }
    }

    #endregion
  }
}
