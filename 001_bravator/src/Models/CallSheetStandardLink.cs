/*
 * Maps one row of the dbo.CallSheetStandardLink table, which holds a call sheet key, an asset key
 * and maintenance dates, and moves it to and from the database through stored procedures on
 * NorbetraWebDataContext. Each read or write method has a public form and an internal form. The
 * public form opens and disposes its own context. The internal form uses the caller's context, so
 * several operations can share one. Insert and Update call the base-class UpdateControlFields
 * before their procedures run, and Insert copies the new key back onto the object. Property
 * setters raise changing and changed notifications only when a value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models
{
 /// <summary>
 /// CallSheetStandardLink Model Class
 /// </summary>
 [Table(Name="dbo.CallSheetStandardLink")] 
 [DataServiceKeyAttribute("nCallSheetStandardLinkUID")] 
    public class CallSheetStandardLink : MetTrackModel
    {
      #region Constructor
    /// <summary>
    /// Runs once, before the type is first used, and registers an
    /// AssociatedMetadataTypeTypeDescriptionProvider for this type, so attribute and property
    /// lookups made through TypeDescriptor for it are answered by that provider.
    /// </summary>
    static CallSheetStandardLink()
    {
      TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetStandardLink)), typeof(CallSheetStandardLink));
    }
    public CallSheetStandardLink()
    {
      // New objects start with key -1, and the key stays -1 until Insert overwrites it with the
      // key the insert procedure returns.
      this.nCallSheetStandardLinkUID = -1m;
    }
      #endregion
    


      #region Parameters

    /// <summary>
    /// TableName, PrimaryKeyName, PrimaryKey Methods
    /// </summary>
    #region Primary Key Methods...
    [ScriptIgnore]
    [JsonIgnore]
    public override string TableName
    {
      // The table and key names are fixed strings overriding base-class members; PrimaryKeyName
      // matches the property that carries IsPrimaryKey below.
      get { return "CallSheetStandardLink"; }
    }

    [ScriptIgnore]
    [JsonIgnore]
    public override string PrimaryKeyName
    {
      get { return "nCallSheetStandardLinkUID"; }
    }

    [ScriptIgnore]
    [JsonIgnore]
    public override decimal PrimaryKey
    {
      // Reads the same field the primary-key column maps to, so it is -1 on an object that has not
      // been inserted.
      get { return this.nCallSheetStandardLinkUID; }
    }

    #endregion

      #endregion

      #region Data Handling


      public static decimal GetNewUID()
      {
          // The context exists only for this call and is disposed once the key has been read.
          using (NorbetraWebDataContext db = new NorbetraWebDataContext())
          {
              return GetNewUID(db);
          }
      }

      internal static decimal GetNewUID(NorbetraWebDataContext db)
      {
          string uid = "";
          // The procedure writes the next key as text into uid through the ref parameter.
          db.spl_NextUID("CallSheetStandardLink", "", false, ref uid);
          // decimal.Parse throws FormatException if that text is not a number, so a failure here
          // means the procedure returned no usable key.
          return decimal.Parse(uid);
      }


    public static CallSheetStandardLink Retrieve(decimal id)
    {
      // The context is disposed on return, so the returned object is no longer attached to an open
      // context.
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return CallSheetStandardLink.Retrieve(id, db);
      }
    }

    internal static CallSheetStandardLink Retrieve(decimal id, NorbetraWebDataContext db)
    {
      // FirstOrDefault yields null when the procedure returns no row for id, so callers must check
      // for null.
      return db.spl_CallSheetStandardLink_RETRIEVE(id).FirstOrDefault();
    }

    public static IQueryable<CallSheetStandardLink> GetList(bool includeInactive = false)
    {
      // The inner overload materializes the rows, which lets the list outlive this using block.
      using (NorbetraWebDataContext db = new NorbetraWebDataContext())
      {
        return CallSheetStandardLink.GetList(includeInactive, db);
      }
    }
    
    internal static IQueryable<CallSheetStandardLink> GetList(bool includeInactive, NorbetraWebDataContext db)
    {
      // ToList runs the procedure and copies the rows into memory before the public overload
      // disposes the context. AsQueryable then wraps that list, so further LINQ on the result runs
      // in memory, not as SQL. The flag is sent as 1 or 0.
      return db.spl_CallSheetStandardLink_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
    }


    /// <summary>
    /// predicate is an expression tree, so LINQ to SQL can translate it into the query's WHERE
    /// clause. It must use only members and calls that translate to SQL, or the query throws when
    /// enumerated.
    /// </summary>
    public static IEnumerable<CallSheetStandardLink> GetList(Expression<Func<CallSheetStandardLink, bool>> predicate, bool includeInactive = false)
    {
      using (NorbetraWebDataContext db=new NorbetraWebDataContext())
      {
        return CallSheetStandardLink.GetList(predicate, includeInactive, db);
      }
    }

    internal static IEnumerable<CallSheetStandardLink> GetList(Expression<Func<CallSheetStandardLink, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
    {
      // With includeInactive set, every row matching predicate is returned, deleted and inactive
      // ones included.
      if (includeInactive) return db.CallSheetStandardLink.Where(predicate)
          .Select(ob => ob).ToList();

      // Otherwise a row must also have lDeleted equal to 0 and lActive not 0. A row with lActive 2
      // and lDeleted 0 passes, and one with lActive 1 and lDeleted 1 does not. ToList materializes
      // the rows before the public overload disposes the context, and Select(ob => ob) leaves the
      // rows unchanged.
      return db.CallSheetStandardLink.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
        .Select(ob => ob).ToList();

    }
        

    #region INSERT
    internal override decimal Insert(NorbetraWebDataContext db)
    {
        // UpdateControlFields runs with AddStamp before the procedure call, so whatever it sets on
        // this object is part of the values passed below.
        this.UpdateControlFields(db, StampType.AddStamp);

        // id is filled through the ref parameter. If the procedure leaves it null, id.Value throws
        // InvalidOperationException.
        decimal? id = 0;
        
        db.spl_CallSheetStandardLink_INSERT(
          this.nCallSheetUID,
          this.nAssetUID,
          this.tMaintDate,
          this.tMaintNextDate,
          this.nLastStandardCallSheetUID,
          this.lActive,
          this.lDeleted,
          this.lApproved,
          this.lAdded,
          this.nAddFacilityUID,
          this.nAddUserUID,
          this.nImportUID,
          ref id
          );

        // Replaces the -1 from the constructor with the stored row's key, so PrimaryKey and later
        // Update or Delete calls send that key.
        this.nCallSheetStandardLinkUID = id.Value;

        return id.Value;
    }
    #endregion


    #region UPDATE
    internal override bool Update(NorbetraWebDataContext db)
    {
        // Same ordering as Insert but with UpdateStamp; nUpdateFacilityUID and nUpdateUserUID are
        // read after this call.
        this.UpdateControlFields(db, StampType.UpdateStamp);

        // The key goes first, followed by the editable columns and the update user and facility;
        // the add user and add facility are not sent.
        db.spl_CallSheetStandardLink_UPDATE(
          this.nCallSheetStandardLinkUID,
          this.nCallSheetUID,
          this.nAssetUID,
          this.tMaintDate,
          this.tMaintNextDate,
          this.nLastStandardCallSheetUID,
          this.lActive,
          this.lDeleted,
          this.lApproved,
          this.lAdded,
          this.nUpdateFacilityUID,
          this.nUpdateUserUID,
          this.nImportUID
          );

        // Returns true whenever the procedure call returns. Errors from the call propagate as
        // exceptions rather than as a false result.
        return true;
    }
    #endregion
      #endregion

    #region DELETE
    /// <summary>
    /// Delete does not call UpdateControlFields, so nUpdateUserUID and nUpdateFacilityUID must
    /// already hold the values to send.
    /// </summary>
    internal override byte Delete(NorbetraWebDataContext db)
    {
        // rtn is filled by the procedure through the ref parameter and returned as it is; if the
        // procedure leaves it null, .Value throws InvalidOperationException.
        byte? rtn = 0;

        db.spl_CallSheetStandardLink_DELETE(
            this.nCallSheetStandardLinkUID,
            this.nUpdateUserUID,
            this.nUpdateFacilityUID,
            ref rtn
            );

        return rtn.Value;
    }
    #endregion


      #region Generated Properties
      #region nCallSheetStandardLinkUID
        /// <summary>
        /// IsPrimaryKey marks the key for LINQ to SQL, and UpdateCheck.Never leaves this column out
        /// of optimistic concurrency checks.
        /// </summary>
        [Required]
        [ColumnAttribute(Storage="_nCallSheetStandardLinkUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
        public decimal nCallSheetStandardLinkUID
        {
          get
        {
            return this._nCallSheetStandardLinkUID;
          }
          set
          {
            // Notifications fire only when the value changes. The changing call comes before the
            // field is written and the changed call after it, so a listener sees the old value
            // first and the new one second. Assigning the same value does nothing.
            if (this._nCallSheetStandardLinkUID != value)
            {
              this.SendPropertyChanging();
              this._nCallSheetStandardLinkUID = value;
              this.SendPropertyChanged("nCallSheetStandardLinkUID");
            }
          }
        }
        #endregion
      #region nCallSheetUID
      [ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [ColumnAttribute(Storage="_nCallSheetUID", DbType="Decimal(18,0)")]
        public decimal? nCallSheetUID
        {
          get
          {
            return this._nCallSheetUID;
          }
          set
          {
            // For nullable values the lifted != treats two nulls as equal and a null against a
            // value as different. Setting null to null raises nothing, and setting null to 5
            // raises both notifications.
            if (this._nCallSheetUID != value)
            {
              this.SendPropertyChanging();
              this._nCallSheetUID = value;
              this.SendPropertyChanged("nCallSheetUID");
            }
          }
        }
        #endregion
      #region nAssetUID
      [ForeignKey("Asset", "Assets", "nAssetUID")]
        [ColumnAttribute(Storage="_nAssetUID", DbType="Decimal(18,0)")]
        public decimal? nAssetUID
        {
          get
          {
            return this._nAssetUID;
          }
          set
          {
            if (this._nAssetUID != value)
            {
              this.SendPropertyChanging();
              this._nAssetUID = value;
              this.SendPropertyChanged("nAssetUID");
            }
          }
        }
        #endregion
      #region tMaintDate
        [ColumnAttribute(Storage="_tMaintDate", DbType="DateTime")]
        public DateTime? tMaintDate
        {
          get
          {
            return this._tMaintDate;
          }
          set
          {
            if (this._tMaintDate != value)
            {
              this.SendPropertyChanging();
              this._tMaintDate = value;
              this.SendPropertyChanged("tMaintDate");
            }
          }
        }
        #endregion
      #region tMaintNextDate
        [ColumnAttribute(Storage="_tMaintNextDate", DbType="DateTime")]
        public DateTime? tMaintNextDate
        {
          get
          {
            return this._tMaintNextDate;
          }
          set
          {
            if (this._tMaintNextDate != value)
            {
              this.SendPropertyChanging();
              this._tMaintNextDate = value;
              this.SendPropertyChanged("tMaintNextDate");
            }
          }
        }
        #endregion
      #region nLastStandardCallSheetUID
        [ColumnAttribute(Storage="_nLastStandardCallSheetUID", DbType="Decimal(18,0)")]
        public decimal? nLastStandardCallSheetUID
        {
          get
          {
            return this._nLastStandardCallSheetUID;
          }
          set
          {
            if (this._nLastStandardCallSheetUID != value)
            {
              this.SendPropertyChanging();
              this._nLastStandardCallSheetUID = value;
              this.SendPropertyChanged("nLastStandardCallSheetUID");
            }
          }
        }
        #endregion
      #region lActive
        /// <summary>
        /// This and the flag and control-field properties that follow override base-class members,
        /// so base-class code that reads them gets these column-mapped values.
        /// </summary>
        [Required]
        [ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
        #endregion
      #region lDeleted
        [Required]
        [ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
        #endregion
      #region lApproved
        [Required]
        [ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
        #endregion
      #region lAdded
        [Required]
        [ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
        #endregion
      #region nAddFacilityUID
        [Required]
        [ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        #endregion
      #region nAddUserUID
        [Required]
        [ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nAddUserUID
        {
          get
          {
            return this._nAddUserUID;
          }
          set
          {
            if (this._nAddUserUID != value)
            {
              this.SendPropertyChanging();
              this._nAddUserUID = value;
              this.SendPropertyChanged("nAddUserUID");
            }
          }
        }
        #endregion
      #region tAddTime
        [Required]
        [ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tAddTime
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
        #endregion
      #region nUpdateFacilityUID
        [Required]
        [ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
        #endregion
      #region nUpdateUserUID
        [Required]
        [ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        public override decimal nUpdateUserUID
        {
          get
          {
            return this._nUpdateUserUID;
          }
          set
          {
            if (this._nUpdateUserUID != value)
            {
              this.SendPropertyChanging();
              this._nUpdateUserUID = value;
              this.SendPropertyChanged("nUpdateUserUID");
            }
          }
        }
        #endregion
      #region tUpdateTime
        [Required]
        [ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tUpdateTime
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
        #endregion
      #region tMobileTime
        [Required]
        [ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        public override DateTime tMobileTime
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
        #endregion
      #region tSystemUpdateTime
        /// <summary>
        /// Unlike the other time columns, this one is nullable and not Required; none of the
        /// procedure calls in this class send it.
        /// </summary>
        [ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
        public override DateTime? tSystemUpdateTime
        {
          get
          {
            return this._tSystemUpdateTime;
          }
          set
          {
            if (this._tSystemUpdateTime != value)
            {
              this.SendPropertyChanging();
              this._tSystemUpdateTime = value;
              this.SendPropertyChanged("tSystemUpdateTime");
            }
          }
        }
        #endregion
      #region nImportUID
        /// <summary>
        /// Sent on both insert and update, so it can be changed after the row exists.
        /// </summary>
        [ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)")]
        public decimal? nImportUID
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
        #region Asset	
        
          /// <summary>
          /// Foreign Key To Asset
          /// </summary>
          [EditorBrowsable(EditorBrowsableState.Never)]
        
          [JsonIgnore]
          [ScriptIgnore]
          [System.Data.Linq.Mapping.Association(Name="Asset_CallSheetStandardLink", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
          public Asset Asset
          {
            // Plain field access with no change notification. The Association attribute ties
            // nAssetUID here to nAssetUID on Asset, and JsonIgnore and ScriptIgnore keep the
            // property out of JSON and script serialization.
            get { return this._Asset; }
            set { this._Asset = value; }
          }
        #endregion
        #region CallSheet	
          /// <summary>
          /// Foreign Key To CallSheet
          /// </summary>
          [EditorBrowsable(EditorBrowsableState.Never)]
        
          [JsonIgnore]
          [ScriptIgnore]
          [System.Data.Linq.Mapping.Association(Name="CallSheet_CallSheetStandardLink", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
          public CallSheet CallSheet
          {
            // Same pattern as Asset, joined on nCallSheetUID.
            get { return this._CallSheet; }
            set { this._CallSheet = value; }
          }
        #endregion
      
      /// <summary>
      /// Each column's Storage setting names one of these fields, and LINQ to SQL writes those
      /// fields directly when it materializes rows, bypassing the setters and their notifications.
      /// </summary>
      private decimal _nCallSheetStandardLinkUID;
      private decimal? _nCallSheetUID;
      private decimal? _nAssetUID;
      private DateTime? _tMaintDate;
      private DateTime? _tMaintNextDate;
      private decimal? _nLastStandardCallSheetUID;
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
      /// Storage for the association properties; these fields are null until they are assigned or
      /// loaded.
      /// </summary>
      private Asset _Asset;
      private CallSheet _CallSheet;
      #endregion


    }
}
