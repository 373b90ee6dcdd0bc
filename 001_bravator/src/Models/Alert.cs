/*
 * Maps the Alerts table to an entity that reads and writes through stored procedures on a
 * NorbetraWebDataContext, plus a cascading delete that also prunes unused parameter sheets. Each
 * public static helper opens its own context and hands it to an internal overload, so callers
 * already inside a context can share it. Insert, Update and Delete stamp the audit control fields
 * first and then pass every column to the matching procedure. DeleteWithDependents removes events,
 * parameters and recipients before the alert itself. It stops at the first non-zero result code.
 * Property setters raise change notifications only when a value actually changes.
 */
using System;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace bravator.Models
{
/// <summary>
/// LINQ to SQL entity for dbo.Alerts. Validation attributes come from Alert_Metadata, which the
/// static constructor registers, and nAlertUID is the key for data-service queries.
/// </summary>
[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Alerts")]
[global::System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(Alert_Metadata))]
[DataServiceKey("nAlertUID")]
public class Alert : MetTrackModel
{
	#region " Model support functions "    
	
    /// <summary>
    /// Backing stores named in each ColumnAttribute's Storage, so LINQ to SQL fills these fields
    /// directly instead of calling the setters.
    /// </summary>
    private decimal _nAlertUID;
	private System.Nullable<decimal> _nAlertParameterSheetUID;
	private System.Nullable<decimal> _nDataCheckUID;
	private string _cAlertName;
	private string _cAlertDescription;
	private string _cAlertType;
	private string _cReportName;
	private string _cEmailSubject;
	private string _cEmailBody;
	private string _cSQLQuery;
	private int _lSkipIfEmpty;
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
	/// Storage for the AlertParameterSheet association, keyed by nAlertParameterSheetUID.
	/// </summary>
	private AlertParameterSheet _AlertParameterSheet;

#region Audit Trail
/// <summary>
/// Text the audit trail shows to identify this record, which is simply the alert name.
/// </summary>
public string AuditDisplay { get { return cAlertName; } }
#endregion 
#region " Child Delete "
  /// <summary>
  /// Returns 0 when every delete succeeds, the first non-zero code from any child, alert or sheet
  /// Delete, or 3 when an exception is thrown. Deletes already done before an early return are not
  /// undone here.
  /// </summary>
  public byte DeleteWithDependents()
        {

            // Starts at 0, so when nothing matches anywhere the method reports success.
            byte ret;
            // One context is shared by every query and Delete call below, and it is disposed when
            // the method returns, including on the early returns.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                try
                {
                    ret = 0;
                    // Matches at most the row with this key. If it is missing or lDeleted is
                    // non-zero, the body is skipped and only the sheet sweep below runs.
                    foreach (Alert parent in db.Alerts.Where(x => x.nAlertUID == this.nAlertUID && x.lDeleted == 0))
                    {
                        // Children go first and the alert goes last, so the alert is never deleted
                        // while a child delete has failed. For example, if the second of two
                        // events returns 2, the method returns 2 and the recipients and alert stay
                        // untouched.
                        foreach (AlertEvent c in db.AlertEvents.Where(x => x.nAlertUID == parent.nAlertUID && x.lDeleted == 0))
                        {
                            ret = c.Delete(db);
                            if (ret != 0)
                                return ret;
                        }
                        // Parameters are matched on the alert's parameter sheet, not on the alert
                        // key. Every live parameter on that sheet is deleted, unless another
                        // non-deleted alert shares the sheet, in which case they are kept. When
                        // nAlertParameterSheetUID is null, the comparison matches no rows.
                        foreach (AlertParameter c in db.AlertParameters.Where(x => x.nAlertParameterSheetUID == parent.nAlertParameterSheetUID && x.lDeleted == 0
                            && !db.Alerts.Any(a => a.nAlertParameterSheetUID == parent.nAlertParameterSheetUID && a.nAlertUID != parent.nAlertUID && a.lDeleted == 0)))
                        {
                            // Uses the same stop-on-first-failure rule as the events loop.
                            ret = c.Delete(db);
                            if (ret != 0)
                                return ret;
                        }
                        // Recipients are matched directly on the alert key.
                        foreach (AlertRecipient c in db.AlertRecipients.Where(x => x.nAlertUID == parent.nAlertUID && x.lDeleted == 0))
                        {
                            ret = c.Delete(db);
                            if (ret != 0)
                                return ret;
                        }

                        // The alert row itself is removed only after all three child sets have
                        // been deleted without error.
                        ret = parent.Delete(db);
                        if (ret != 0)
                            return ret;
                    }

                   
                    // Sweeps every parameter sheet in the table, not only this alert's, and runs
                    // even when the loop above found no alert.
                    foreach (AlertParameterSheet aps in db.AlertParameterSheet)
                    {

                        // A sheet is a candidate only when no alert that is both non-deleted and
                        // active points at it. Example: sheet 12 used by live active alert 9 is
                        // kept after alert 7 is deleted.
                        var alertcheck = db.Alerts.Where(alert => alert.lDeleted == 0 && alert.lActive != 0 && 
                        alert.nAlertParameterSheetUID == aps.nAlertParameterSheetUID);
                        if (!alertcheck.Any())
                        {
                            // A second guard: the sheet is also kept while any non-deleted, active
                            // parameter still sits on it.
                            var paramenrCheck = db.AlertParameters.Where(param => 
                                param.lDeleted == 0
                                && param.lActive != 0 &&
                                param.nAlertParameterSheetUID == aps.nAlertParameterSheetUID);
                                // Only sheets that pass both empty checks reach Delete. A non-zero
                                // code from it ends the method at once.
                                if (!paramenrCheck.Any())
                                {
                                    // if ret = 0 and no children then safely delete the params sheet (Parent Delete) 
                                    ret = aps.Delete(db);
                                    if(ret != 0)                                
                                     return ret;
                                }
                        }
                    }
                }
                catch
                {
                    // Any exception from a query or a Delete is turned into code 3 rather than
                    // thrown to the caller.
                    ret = 3;
                    return ret;
                }
                return ret;

            }


        }
#endregion 


    // This is only neccesary because we use a base class of metTrackModel or we could make this work without it
    static Alert(){
        // Registers a descriptor provider so TypeDescriptor-based validation reads the
        // DataAnnotations declared on Alert_Metadata as if they were on Alert.
        System.ComponentModel.TypeDescriptor.AddProvider(
            new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Alert)),
            typeof(Alert));
    }
    
    public Alert()
    {
            // A new object keeps key -1 until Insert stores the key returned by the insert
            // procedure.
            this.nAlertUID = -1;
    }

    // Database table name
	#region " Primary Key Info "
	[Newtonsoft.Json.JsonIgnore]
	[System.Web.Script.Serialization.ScriptIgnore]
	public override string TableName { get { return "Alerts"; } }
	/// <summary>
	/// These overrides give the base class the table and key names. JsonIgnore and ScriptIgnore
	/// keep them out of serialized output.
	/// </summary>
	[Newtonsoft.Json.JsonIgnore]
	[System.Web.Script.Serialization.ScriptIgnore]
	public override string PrimaryKeyName { get { return "nAlertUID"; } }
	[Newtonsoft.Json.JsonIgnore]
	[System.Web.Script.Serialization.ScriptIgnore]
	public override decimal PrimaryKey { get { return this.nAlertUID; } }
	#endregion	

	#region " Static Methods "
	/// <summary>
    /// Gets the next new primary key value.
    /// </summary>
    /// <returns></returns>
    public static decimal GetNewUID()
    {
        // The context lives only for this one call.
        using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
            return GetNewUID(db);
        }
    }
    
    /// <summary>
    /// Gets the next new primary key value.
    /// </summary>
    /// <returns></returns>
    internal static decimal GetNewUID(NorbetraWebDataContext db)
    {
        string cReturnValue = "";
        // The procedure writes the next key for the Alerts table into cReturnValue as text.
        // decimal.Parse throws a FormatException if that text is not numeric.
        db.spl_NextUID("Alerts", "", false, ref cReturnValue);
        return decimal.Parse(cReturnValue);
    }
    
    
    /// <summary>
    /// Gets the object associated with the primary key passed in
    /// </summary>
    /// <param name="id">Primary Key Value</param>
    /// <returns>The object</returns>
    public static Alert Retrieve(decimal id)
    {
        using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
            // Opens and disposes its own context, so the returned entity is detached from any
            // context the caller holds.
            return Retrieve(id, db);
        }
    }
    
    /// <summary>
    /// Gets the object associated with the primary key passed in
    /// </summary>
    /// <param name="id">Primary key value</param>
    /// <returns>The object</returns>
    internal static Alert Retrieve(decimal id, NorbetraWebDataContext db)
    {
        // FirstOrDefault yields null when the procedure returns no row for the id.
        return db.spl_Alerts_RETRIEVE(id).FirstOrDefault();
    }

    
  
    
    /// <summary>
    /// Gets a list of objects
    /// </summary>
    /// <param name="includeInactive">Include Inactive records (default - FALSE)</param>
    /// <returns></returns>
    public static IQueryable<Alert> GetList(bool includeInactive = false)
    {
        // Safe to use after the context is disposed only because the internal overload has already
        // materialized the rows.
        using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
            return GetList(includeInactive, db);
        }
    }
    
    /// <summary>
    /// Gets a list of objects
    /// </summary>
    /// <param name="includeInactive">Include Inactive records (default - FALSE)</param>
    /// <returns></returns>
    internal static IQueryable<Alert> GetList(bool includeInactive, NorbetraWebDataContext db)
    {
        // The flag is sent to the procedure as 1 or 0. ToList runs the query now, and AsQueryable
        // wraps the in-memory list, so later LINQ on the result runs in memory, not in SQL.
        return db.spl_Alerts_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
    }

    /// <summary>
    /// The predicate is applied to the mapped Alerts table rather than to a procedure.
    /// </summary>
    public static IEnumerable<Alert> GetList(Expression<Func<Alert, bool>> predicate, bool includeInactive = false)
    {
        using (NorbetraWebDataContext db = new NorbetraWebDataContext())
        {
            return GetList(predicate, includeInactive, db);
        }
    }
    
    internal static IEnumerable<Alert> GetList(Expression<Func<Alert, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
    {
       
        // With includeInactive true, rows that are deleted or inactive are returned too, not only
        // inactive ones.
        if (includeInactive)
        {

            // ToList forces execution before the caller's using block disposes the context.
            return (from ob in db.Alerts.Where(predicate) select ob).ToList();
            
        }
        else
        {
            // The default filter keeps rows where lDeleted is 0 and lActive is non-zero, which are
            // the same flag meanings the delete logic uses.
            return (from ob in db.Alerts.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
        }
    }

	#endregion

	#region " Generic Database Call Methods - Called by the Audit Class "
	/// <summary>
	/// Performs the database insert logic.
	/// </summary>
	internal override decimal Insert(NorbetraWebDataContext db)
	{
		// Fills the add-stamp control fields first, because nAddFacilityUID and nAddUserUID are
		// passed to the procedure below.
		this.UpdateControlFields(db, StampType.AddStamp);
        // The procedure overwrites this through the ref argument. If it leaves it null, .Value
        // throws an InvalidOperationException.
        decimal? nNewPrimaryKey = 0;
		// nAlertUID is not sent, because the key comes back through the final ref parameter. Only
		// the add stamps are passed, not the update stamps.
		db.spl_Alerts_INSERT(this.nAlertParameterSheetUID, this.nDataCheckUID, this.cAlertName, this.cAlertDescription, this.cAlertType, this.cReportName, this.cEmailSubject, this.cEmailBody, this.cSQLQuery, this.lSkipIfEmpty, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID,this.nImportUID,
            ref nNewPrimaryKey);
        // Copies the new key onto the object so later Update or Delete calls target the inserted
        // row.
        this.nAlertUID = nNewPrimaryKey.Value;
        return nNewPrimaryKey.Value;
	}
	
	/// <summary>
	/// Performs the database update logic.
	/// </summary>
	internal override bool Update(NorbetraWebDataContext db)
	{
		// Refreshes the update-stamp fields before they are passed below.
		this.UpdateControlFields(db, StampType.UpdateStamp);
		// Sends every column by key, so any unchanged fields are written back as they are. The add
		// stamps are not sent.
		db.spl_Alerts_UPDATE(this.nAlertUID, this.nAlertParameterSheetUID, this.nDataCheckUID, this.cAlertName, this.cAlertDescription, this.cAlertType, this.cReportName, this.cEmailSubject, this.cEmailBody, this.cSQLQuery, this.lSkipIfEmpty, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID,
            this.nImportUID);
		// Always returns true. A failure in the procedure shows up only as an exception.
		return true;
	}
	
	
	/// <summary>
	/// Performs the database delete logic.
	/// </summary>
	internal override byte Delete(NorbetraWebDataContext db)
	{
		// The procedure writes a result code here. DeleteWithDependents treats 0 as success and
		// stops on any other value.
		byte? bReturnValue = 0;
		// Passes the current update user and facility, so they should be set before Delete is
		// called.
		db.spl_Alerts_DELETE(this.nAlertUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref bReturnValue);
		return bReturnValue.Value;
	}
	#endregion



	#endregion

	#region " Model Properties "
	/// <summary>
	/// Setter pattern shared by every column property: compare first, then SendPropertyChanging,
	/// assign, and SendPropertyChanged. Assigning an equal value raises no events.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAlertUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public decimal nAlertUID
	{
		get { return this._nAlertUID; }
		set
		{
			if ((value != this._nAlertUID))
			{
				this.SendPropertyChanging();
				this._nAlertUID = value;
				this.SendPropertyChanged("nAlertUID");
			}
		}
	}
	/// <summary>
	/// Nullable. A null sheet key means the parameter cleanup in DeleteWithDependents matches no
	/// parameters for this alert.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAlertParameterSheetUID", DbType="Decimal(18,0)", CanBeNull=true)]
	[global::bravator.Helpers.ForeignKey("AlertParameterSheet", "AlertParameterSheet", "nAlertParameterSheetUID")]
	public System.Nullable<decimal> nAlertParameterSheetUID
	{
		get { return this._nAlertParameterSheetUID; }
		set
		{
			// Nullable comparison: null against null is equal, so no events fire.
			if ((value != this._nAlertParameterSheetUID))
			{
				this.SendPropertyChanging();
				this._nAlertParameterSheetUID = value;
				this.SendPropertyChanged("nAlertParameterSheetUID");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nDataCheckUID", DbType="Decimal(18,0)", CanBeNull=true)]
	public System.Nullable<decimal> nDataCheckUID
	{
		get { return this._nDataCheckUID; }
		set
		{
			if ((value != this._nDataCheckUID))
			{
				this.SendPropertyChanging();
				this._nDataCheckUID = value;
				this.SendPropertyChanged("nDataCheckUID");
			}
		}
	}
	/// <summary>
	/// The database allows 50 characters. Empty strings pass the Required check because
	/// AllowEmptyStrings is true.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAlertName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
	[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
	public string cAlertName
	{
		get { return this._cAlertName; }
		set
		{
			if ((value != this._cAlertName))
			{
				this.SendPropertyChanging();
				this._cAlertName = value;
				this.SendPropertyChanged("cAlertName");
			}
		}
	}
	/// <summary>
	/// Nullable and capped at 200 characters.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAlertDescription", DbType="NVarChar(200)", CanBeNull=true)]
	[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(200)]
	public string cAlertDescription
	{
		get { return this._cAlertDescription; }
		set
		{
			if ((value != this._cAlertDescription))
			{
				this.SendPropertyChanging();
				this._cAlertDescription = value;
				this.SendPropertyChanged("cAlertDescription");
			}
		}
	}
	/// <summary>
	/// Also capped at 50 characters, and empty is accepted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAlertType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
	[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
	public string cAlertType
	{
		get { return this._cAlertType; }
		set
		{
			if ((value != this._cAlertType))
			{
				this.SendPropertyChanging();
				this._cAlertType = value;
				this.SendPropertyChanged("cAlertType");
			}
		}
	}
	/// <summary>
	/// Also capped at 50 characters, and empty is accepted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReportName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
	[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
	public string cReportName
	{
		get { return this._cReportName; }
		set
		{
			if ((value != this._cReportName))
			{
				this.SendPropertyChanging();
				this._cReportName = value;
				this.SendPropertyChanged("cReportName");
			}
		}
	}
	/// <summary>
	/// Capped at 200 characters, and empty is accepted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEmailSubject", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
	[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(200)]
	public string cEmailSubject
	{
		get { return this._cEmailSubject; }
		set
		{
			if ((value != this._cEmailSubject))
			{
				this.SendPropertyChanging();
				this._cEmailSubject = value;
				this.SendPropertyChanged("cEmailSubject");
			}
		}
	}
	/// <summary>
	/// NVarChar(MAX), so there is no StringLength limit, but it is still required.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEmailBody", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
	public string cEmailBody
	{
		get { return this._cEmailBody; }
		set
		{
			if ((value != this._cEmailBody))
			{
				this.SendPropertyChanging();
				this._cEmailBody = value;
				this.SendPropertyChanged("cEmailBody");
			}
		}
	}
	/// <summary>
	/// Nullable, unbounded text that is stored and passed through Insert and Update unchanged.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cSQLQuery", DbType="NVarChar(MAX)", CanBeNull=true)]
	public string cSQLQuery
	{
		get { return this._cSQLQuery; }
		set
		{
			if ((value != this._cSQLQuery))
			{
				this.SendPropertyChanging();
				this._cSQLQuery = value;
				this.SendPropertyChanged("cSQLQuery");
			}
		}
	}
	/// <summary>
	/// Integer flag stored and passed through Insert and Update, like the other l-prefixed flags.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSkipIfEmpty", DbType="Int NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public int lSkipIfEmpty
	{
		get { return this._lSkipIfEmpty; }
		set
		{
			if ((value != this._lSkipIfEmpty))
			{
				this.SendPropertyChanging();
				this._lSkipIfEmpty = value;
				this.SendPropertyChanged("lSkipIfEmpty");
			}
		}
	}
	/// <summary>
	/// Queries here treat any non-zero value as active.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override int lActive
	{
		get { return this._lActive; }
		set
		{
			if ((value != this._lActive))
			{
				this.SendPropertyChanging();
				this._lActive = value;
				this.SendPropertyChanged("lActive");
			}
		}
	}
	/// <summary>
	/// Queries here treat 0 as not deleted and any other value as deleted.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override int lDeleted
	{
		get { return this._lDeleted; }
		set
		{
			if ((value != this._lDeleted))
			{
				this.SendPropertyChanging();
				this._lDeleted = value;
				this.SendPropertyChanged("lDeleted");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override int lApproved
	{
		get { return this._lApproved; }
		set
		{
			if ((value != this._lApproved))
			{
				this.SendPropertyChanging();
				this._lApproved = value;
				this.SendPropertyChanged("lApproved");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override int lAdded
	{
		get { return this._lAdded; }
		set
		{
			if ((value != this._lAdded))
			{
				this.SendPropertyChanging();
				this._lAdded = value;
				this.SendPropertyChanged("lAdded");
			}
		}
	}
	/// <summary>
	/// The add stamps are filled by UpdateControlFields with AddStamp and sent only by Insert.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override decimal nAddFacilityUID
	{
		get { return this._nAddFacilityUID; }
		set
		{
			if ((value != this._nAddFacilityUID))
			{
				this.SendPropertyChanging();
				this._nAddFacilityUID = value;
				this.SendPropertyChanged("nAddFacilityUID");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override decimal nAddUserUID
	{
		get { return this._nAddUserUID; }
		set
		{
			if ((value != this._nAddUserUID))
			{
				this.SendPropertyChanging();
				this._nAddUserUID = value;
				this.SendPropertyChanged("nAddUserUID");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override System.DateTime tAddTime
	{
		get { return this._tAddTime; }
		set
		{
			if ((value != this._tAddTime))
			{
				this.SendPropertyChanging();
				this._tAddTime = value;
				this.SendPropertyChanged("tAddTime");
			}
		}
	}
	/// <summary>
	/// The update stamps are filled by UpdateControlFields with UpdateStamp and sent by Update.
	/// Delete also reads the user and facility values.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override decimal nUpdateFacilityUID
	{
		get { return this._nUpdateFacilityUID; }
		set
		{
			if ((value != this._nUpdateFacilityUID))
			{
				this.SendPropertyChanging();
				this._nUpdateFacilityUID = value;
				this.SendPropertyChanged("nUpdateFacilityUID");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override decimal nUpdateUserUID
	{
		get { return this._nUpdateUserUID; }
		set
		{
			if ((value != this._nUpdateUserUID))
			{
				this.SendPropertyChanging();
				this._nUpdateUserUID = value;
				this.SendPropertyChanged("nUpdateUserUID");
			}
		}
	}
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override System.DateTime tUpdateTime
	{
		get { return this._tUpdateTime; }
		set
		{
			if ((value != this._tUpdateTime))
			{
				this.SendPropertyChanging();
				this._tUpdateTime = value;
				this.SendPropertyChanged("tUpdateTime");
			}
		}
	}
	/// <summary>
	/// Mapped and overridden, but neither the insert nor the update procedure call sends it.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
	[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
	public override System.DateTime tMobileTime
	{
		get { return this._tMobileTime; }
		set
		{
			if ((value != this._tMobileTime))
			{
				this.SendPropertyChanging();
				this._tMobileTime = value;
				this.SendPropertyChanged("tMobileTime");
			}
		}
	}
	/// <summary>
	/// Nullable time column, also not sent by Insert or Update.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
	public override System.Nullable<System.DateTime> tSystemUpdateTime
	{
		get { return this._tSystemUpdateTime; }
		set
		{
			if ((value != this._tSystemUpdateTime))
			{
				this.SendPropertyChanging();
				this._tSystemUpdateTime = value;
				this.SendPropertyChanged("tSystemUpdateTime");
			}
		}
	}
	/// <summary>
	/// Nullable, and passed to both the insert and update procedures.
	/// </summary>
	[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
	public System.Nullable<decimal> nImportUID
	{
		get { return this._nImportUID; }
		set
		{
			if ((value != this._nImportUID))
			{
				this.SendPropertyChanging();
				this._nImportUID = value;
				this.SendPropertyChanged("nImportUID");
			}
		}
	}
	#endregion


	#region " Child Properties "
	/// <summary>
	/// Joins on nAlertParameterSheetUID. It is hidden from editors and both serializers so an alert
	/// serializes without its sheet.
	/// </summary>
	[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AlertParameterSheet_Alert", Storage="_AlertParameterSheet", ThisKey="nAlertParameterSheetUID", OtherKey="nAlertParameterSheetUID", IsForeignKey=true)]
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never), Newtonsoft.Json.JsonIgnore, global::System.Web.Script.Serialization.ScriptIgnore]
	public AlertParameterSheet AlertParameterSheet
	{
		get { return this._AlertParameterSheet; }
		// Unlike the column setters, this assigns directly and raises no change notifications.
		set { this._AlertParameterSheet = value; }
	}
	#endregion

	
}
}
