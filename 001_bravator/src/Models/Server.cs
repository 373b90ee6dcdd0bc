/*
 * Maps the dbo.Servers table for LINQ to SQL and wraps its stored procedures for key generation,
 * retrieval, listing, insert, update and delete. Each public static method opens its own
 * NorbetraWebDataContext and hands it to an internal overload, so callers already holding a
 * context can reuse it; list results are materialized before that context is disposed. Insert and
 * Update first call the base class's UpdateControlFields, then pass the data columns and audit
 * identifiers to the matching procedure, while Delete passes only the key and update-audit
 * identifiers. The parameterless Retrieve returns the first listed server or, when there is none,
 * writes a minimal row with plain SQL and returns an in-memory object carrying its key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names nServerUID as the entity key for data-service exposure, and Table binds
    /// the class to dbo.Servers for LINQ to SQL.
    /// </summary>
    [DataServiceKey("nServerUID")]
    [Table(Name = "dbo.Servers")]
    public class Server : MetTrackModel
    {
        /// <summary>
        /// A new instance starts with key -1; Insert replaces it with the key the insert procedure
        /// returns, and the parameterless Retrieve sets it to the generated id.
        /// </summary>
        public Server()
        {
            this.nServerUID = -1;
        }

        /// <summary>
        /// Runs once before the type is first used and registers a provider so TypeDescriptor-based
        /// lookups, such as DataAnnotations validation, also see attributes declared on any
        /// metadata class named by a MetadataType attribute.
        /// </summary>
        static Server() {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Server)), typeof(Server));
        }
        #region Sync Functions

        /// <summary>
        /// These three overrides give the base class this entity's table name, key column name and
        /// current key value; both JSON serializers skip them, so they never appear in serialized
        /// output.
        /// </summary>
        [ScriptIgnore, JsonIgnore]
        public override string TableName { get { return "Servers"; } }

        [ScriptIgnore, JsonIgnore]
        public override string PrimaryKeyName { get { return "nServerUID"; } }

        [ScriptIgnore, JsonIgnore]
        public override decimal PrimaryKey { get { return this.nServerUID; } }

        #endregion


        #region Standard Functions

        /// <summary>
        /// Opens a short-lived context only for the key request; code that already has a context
        /// open should call the internal overload so the call shares it.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            var newID = "";
            // The procedure writes the next key for the Servers table into newID as text.
            // decimal.Parse throws FormatException if that text is empty or not numeric, so a
            // failed request surfaces as an exception rather than as a zero key.
            db.spl_NextUID("Servers", "", false, ref newID);
            return decimal.Parse(newID);
        }

        public static Server Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static Server Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check for null.
            return db.spl_Servers_RETRIEVE(id).FirstOrDefault();
        }

        public static IQueryable<Server> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Server> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure immediately; without it the public overload would hand
            // back a query bound to a context its using block has already disposed. The flag is
            // mapped to 1 or 0 for the procedure's integer parameter.
            return db.spl_Servers_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other list overloads, this one queries the mapped Servers table directly with
        /// a caller-supplied predicate instead of calling the list procedure.
        /// </summary>
        public static IEnumerable<Server> GetList(System.Linq.Expressions.Expression<Func<Server, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<Server> GetList(System.Linq.Expressions.Expression<Func<Server, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            // When includeInactive is false, a row is kept only if it matches the predicate, has
            // lDeleted equal to 0 and has a nonzero lActive. ToList runs the query before the
            // public overload disposes the context.
            if (includeInactive)
                return db.Servers.Where(predicate).Select(ob => ob).ToList();
            else
                return db.Servers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }


        internal override decimal Insert(NorbetraWebDataContext db)
        {
            // Stamping runs before the procedure call so any control values it sets are among the
            // arguments passed. The procedure reports the generated key through newKey, and .Value
            // throws InvalidOperationException if it comes back null.
            this.UpdateControlFields(db, StampType.AddStamp);
            decimal? newKey = 0;
            db.spl_Servers_INSERT(this.nServerNumber, this.cServerName, this.cStatus, this.cExportAction, this.cExportLocation, this.cExportUserName, this.cExportPassword, this.nInterval, this.tLastProcessed, this.tNextScheduled, this.mNotes, this.cCompanyName, this.cContactName, this.cTelephone, this.cMailingAddress, this.cCountry, this.cZip, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newKey);
            // The key is copied back so that later Update or Delete calls on this same object
            // address the inserted row.
            this.nServerUID = newKey.Value;
            return newKey.Value;
        }

        internal override bool Update(NorbetraWebDataContext db)
        {
            // Passes the current key together with the update-audit identifiers. The method
            // returns true whenever the procedure call does not throw, since no result is read
            // back.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_Servers_UPDATE(this.nServerUID, this.nServerNumber, this.cServerName, this.cStatus, this.cExportAction, this.cExportLocation, this.cExportUserName, this.cExportPassword, this.nInterval, this.tLastProcessed, this.tNextScheduled, this.mNotes, this.cCompanyName, this.cContactName, this.cTelephone, this.cMailingAddress, this.cCountry, this.cZip, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        internal override byte Delete(NorbetraWebDataContext db)
        {
            byte? delSuccess = 0;
            // The procedure's output byte is returned as the delete result, and its meaning is set
            // by the procedure. .Value throws if the procedure leaves the output null.
            db.spl_Servers_DELETE(this.nServerUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref delSuccess);
            return delSuccess.Value;
            
        }

        #endregion



        #region Model Properties
        /// <summary>
        /// Every property below follows one pattern: the setter compares against the backing field,
        /// calls SendPropertyChanging before assigning and SendPropertyChanged with the column name
        /// afterwards, so assigning an equal value raises nothing. LINQ to SQL loads rows through
        /// the Storage field, so materialization bypasses these setters. UpdateCheck.Never keeps
        /// the key out of optimistic concurrency checks.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nServerUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required()]
        public decimal nServerUID
		{
			get
			{
				return this._nServerUID;
			}
			set
			{
				if ((this._nServerUID != value))
				{
					this.SendPropertyChanging();
					this._nServerUID = value;
					this.SendPropertyChanged("nServerUID");
				}
			}
		}
		
		/// <summary>
		/// When the parameterless Retrieve creates the first row, it sets this to the same
		/// generated id as nServerUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nServerNumber", DbType="Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		public decimal nServerNumber
		{
			get
			{
				return this._nServerNumber;
			}
			set
			{
				if ((this._nServerNumber != value))
				{
					this.SendPropertyChanging();
					this._nServerNumber = value;
					this.SendPropertyChanged("nServerNumber");
				}
			}
		}
		
		/// <summary>
		/// AllowEmptyStrings=true lets an empty string pass validation while null still fails
		/// Required, matching the NOT NULL column; StringLength matches the column width of 100.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cServerName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(100)]
		public string cServerName
		{
			get
			{
				return this._cServerName;
			}
			set
			{
				if ((this._cServerName != value))
				{
					this.SendPropertyChanging();
					this._cServerName = value;
					this.SendPropertyChanged("cServerName");
				}
			}
		}
		
		/// <summary>
		/// Nullable column; the parameterless Retrieve sets it to Active on a newly created row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStatus", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cStatus
		{
			get
			{
				return this._cStatus;
			}
			set
			{
				if ((this._cStatus != value))
				{
					this.SendPropertyChanging();
					this._cStatus = value;
					this.SendPropertyChanged("cStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cExportAction", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cExportAction
		{
			get
			{
				return this._cExportAction;
			}
			set
			{
				if ((this._cExportAction != value))
				{
					this.SendPropertyChanging();
					this._cExportAction = value;
					this.SendPropertyChanged("cExportAction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cExportLocation", DbType="NVarChar(200)")]
		[StringLength(200)]
		public string cExportLocation
		{
			get
			{
				return this._cExportLocation;
			}
			set
			{
				if ((this._cExportLocation != value))
				{
					this.SendPropertyChanging();
					this._cExportLocation = value;
					this.SendPropertyChanged("cExportLocation");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cExportUserName", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cExportUserName
		{
			get
			{
				return this._cExportUserName;
			}
			set
			{
				if ((this._cExportUserName != value))
				{
					this.SendPropertyChanging();
					this._cExportUserName = value;
					this.SendPropertyChanged("cExportUserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cExportPassword", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cExportPassword
		{
			get
			{
				return this._cExportPassword;
			}
			set
			{
				if ((this._cExportPassword != value))
				{
					this.SendPropertyChanging();
					this._cExportPassword = value;
					this.SendPropertyChanged("cExportPassword");
				}
			}
		}
		
		/// <summary>
		/// nInterval, tLastProcessed and tNextScheduled are nullable columns and stay null unless a
		/// caller assigns them; Insert and Update pass them through as they are.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nInterval", DbType="Int")]
		public System.Nullable<int> nInterval
		{
			get
			{
				return this._nInterval;
			}
			set
			{
				if ((this._nInterval != value))
				{
					this.SendPropertyChanging();
					this._nInterval = value;
					this.SendPropertyChanged("nInterval");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tLastProcessed", DbType="DateTime")]
		public System.Nullable<System.DateTime> tLastProcessed
		{
			get
			{
				return this._tLastProcessed;
			}
			set
			{
				if ((this._tLastProcessed != value))
				{
					this.SendPropertyChanging();
					this._tLastProcessed = value;
					this.SendPropertyChanged("tLastProcessed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tNextScheduled", DbType="DateTime")]
		public System.Nullable<System.DateTime> tNextScheduled
		{
			get
			{
				return this._tNextScheduled;
			}
			set
			{
				if ((this._tNextScheduled != value))
				{
					this.SendPropertyChanging();
					this._tNextScheduled = value;
					this.SendPropertyChanged("tNextScheduled");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mNotes", DbType="NVarChar(MAX)")]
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
		
		/// <summary>
		/// The contact columns from here through cZip follow the same NOT NULL,
		/// empty-string-allowed rule as cServerName, each with a StringLength equal to its column
		/// width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCompanyName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(255)]
		public string cCompanyName
		{
			get
			{
				return this._cCompanyName;
			}
			set
			{
				if ((this._cCompanyName != value))
				{
					this.SendPropertyChanging();
					this._cCompanyName = value;
					this.SendPropertyChanged("cCompanyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cContactName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(128)]
		public string cContactName
		{
			get
			{
				return this._cContactName;
			}
			set
			{
				if ((this._cContactName != value))
				{
					this.SendPropertyChanging();
					this._cContactName = value;
					this.SendPropertyChanged("cContactName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTelephone", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(50)]
		public string cTelephone
		{
			get
			{
				return this._cTelephone;
			}
			set
			{
				if ((this._cTelephone != value))
				{
					this.SendPropertyChanging();
					this._cTelephone = value;
					this.SendPropertyChanged("cTelephone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cMailingAddress", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(255)]
		public string cMailingAddress
		{
			get
			{
				return this._cMailingAddress;
			}
			set
			{
				if ((this._cMailingAddress != value))
				{
					this.SendPropertyChanging();
					this._cMailingAddress = value;
					this.SendPropertyChanged("cMailingAddress");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCountry", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(255)]
		public string cCountry
		{
			get
			{
				return this._cCountry;
			}
			set
			{
				if ((this._cCountry != value))
				{
					this.SendPropertyChanging();
					this._cCountry = value;
					this.SendPropertyChanged("cCountry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cZip", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		[Required(AllowEmptyStrings=true)]
		[StringLength(50)]
		public string cZip
		{
			get
			{
				return this._cZip;
			}
			set
			{
				if ((this._cZip != value))
				{
					this.SendPropertyChanging();
					this._cZip = value;
					this.SendPropertyChanged("cZip");
				}
			}
		}
		
		/// <summary>
		/// lActive and lDeleted drive the filter in the predicate overload of GetList. For example,
		/// a row with lActive 1 and lDeleted 0 is kept, while lActive 1 with lDeleted 1, or lActive
		/// 0 with lDeleted 0, is dropped unless includeInactive is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [Required()]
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
		/// These audit properties override members of MetTrackModel. Insert passes the Add
		/// identifiers, while Update and Delete pass the Update identifiers; none of the time
		/// stamps are among the procedure arguments.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required()]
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
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required()]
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
        [Required()]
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
        [Required()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required()]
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
        /// Unlike the other time stamps, this one is nullable, so a freshly constructed object
        /// holds null here rather than DateTime.MinValue.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType = "DateTime")]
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
        #endregion

        /// <summary>
        /// Mapped like the properties above and passed as the last argument to both the insert and
        /// the update procedure; null is allowed.
        /// </summary>
        [Column(Storage = "_nImportUID", DbType = "Decimal(18,0)", CanBeNull = true)]
        public Nullable<decimal> nImportUID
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
        /// Returns the first server in the servers table. if none exist, it will create one.
        /// MUST USE ExecuteNonQuery TO AVOID ADDING IT TO THE SQL QUEUE VIA THE DATABASE CHANGED EVENT HOOK!
        /// </summary>
        public static Server Retrieve()
        {
            // GetList() opens its own context and calls the list procedure with includeInactive
            // false; the first row returned, if any, is used as it is.
            var oServer = Server.GetList().FirstOrDefault();

            if (oServer == null)
            {
                //Db is uninitialized
                //Create a new MET/TEAM instance - take the ID from this machine's workstation record,
                //or else from the trailing digits of the current time
                decimal nNewId = 0;
                using (var db = new NorbetraWebDataContext())
                {
                    // Looks for a workstation row whose name equals this machine's name with
                    // surrounding whitespace trimmed; that row's id becomes the new server id.
                    var q = from ws in db.Workstations where ws.cWorkstationName == System.Environment.MachineName.Trim() select ws;
                    if (q.Any())
                    {
                        var ws = q.FirstOrDefault();
                        // If several workstations match, only the first is used. A converted value
                        // of 0 falls through to the time-based id below.
                        nNewId = Convert.ToDecimal(ws.cWorkstationId);
                    }
                }
                if (nNewId == 0)
                {
                    // Worked example: if Ticks prints as 18 digits ending in 12345678, start is 10
                    // and Substring(10, 8) keeps 12345678. For a string shorter than 8 characters,
                    // start is 0 and the length clamps to the whole string, so Substring stays in
                    // range.
                    String s = DateTime.UtcNow.Ticks.ToString();
                    int sigDigits = 8;
                    decimal d = 10000000;
                    int start = Math.Max(s.Length - sigDigits, 0);
         
                    s = s.Substring(start, Math.Min(s.Length, sigDigits)); // choose the trailing sig digits
                    // TryParse always assigns d, so its initial value is replaced either by the
                    // parsed digits or by 0.
                    decimal.TryParse(s, out d);                      // convert back to decimal
                    nNewId = d;
                }
                {
                    // The object's name and status are set to the same literals that the INSERT
                    // writes, so the returned object matches the stored row in those columns; keep
                    // the two in step if either changes.
                    oServer = new Server();
                    oServer.cStatus = "Active";
                    oServer.cServerName = "MET/TEAM";
                    oServer.nServerNumber = nNewId;
                    oServer.nServerUID = nNewId;
                    // Both key parameters receive the same id. The row is written through
                    // SqlHelper on its own connection string, so no NorbetraWebDataContext tracks
                    // the new row.
                    SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, System.Data.CommandType.Text, "INSERT INTO [Servers] (nServerUID, nServerNumber, cServerName, cStatus) VALUES(@nServerUID, @nServerNumber, 'MET/TEAM', 'Active')",
                        new System.Data.SqlClient.SqlParameter("@nServerUID", nNewId),
                        new System.Data.SqlClient.SqlParameter("@nServerNumber", nNewId));
                    // The returned object carries the key that was written. Its other fields keep
                    // their defaults rather than whatever the database assigned. Callers that need
                    // the other stored values should retrieve the row again.
                    return oServer;
                }
            }
            return oServer;
        }


        /// <summary>
        /// Backing fields named by the Storage values of the column attributes. LINQ to SQL reads
        /// and writes them directly, so renaming a field requires changing its Storage string as
        /// well.
        /// </summary>
        private decimal _nServerUID;
        private decimal _nServerNumber;
        private string _cServerName;

        private string _cStatus;

        private string _cExportAction;

        private string _cExportLocation;

        private string _cExportUserName;

        private string _cExportPassword;

        private System.Nullable<int> _nInterval;

        private System.Nullable<System.DateTime> _tLastProcessed;

        private System.Nullable<System.DateTime> _tNextScheduled;

        private string _mNotes;

        private string _cCompanyName;

        private string _cContactName;

        private string _cTelephone;

        private string _cMailingAddress;

        private string _cCountry;

        private string _cZip;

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
    }
}
