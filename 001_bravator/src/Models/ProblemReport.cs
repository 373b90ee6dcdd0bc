/*
 * Maps one row of the dbo.ProblemReports table to an object with LINQ to SQL attributes and moves
 * it to and from the database, mostly through stored procedures. Static GetNewUID, Retrieve and
 * GetList each have a public form that opens and disposes its own NorbetraWebDataContext, and an
 * internal form that works on a caller's context. Insert, Update and Delete override the base
 * model's members: each first stamps the audit fields through UpdateControlFields and then passes
 * the properties to the matching procedure. Each property setter raises change notifications so
 * the data context can track edits. The helper properties at the end work out model number and
 * manufacturer from the linked Type row, falling back to the linked call sheet view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    /// <summary>
    /// The Table name binds LINQ to SQL queries such as PassedDb.ProblemReports to this table, and
    /// DataServiceKey names the same column that PrimaryKeyName returns as the entity key for data
    /// services.
    /// </summary>
    [Table(Name = "dbo.ProblemReports")]
    [DataServiceKey("nProblemReportsUID")]
    public class ProblemReport : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; each Column attribute below names its field as
        /// Storage, so LINQ to SQL writes loaded values straight into these fields without going
        /// through the setters.
        /// </summary>
        private decimal _nProblemReportsUID;
        private decimal? _nProcedureUID;
        private decimal? _nTypeProcedureDefaultUID;
        private decimal? _nTypeUID;
        private decimal? _nSubmittedByUID;
        private decimal? _nApprovedByUID;
        private decimal? _nFacilityUID;
        private decimal? _nWorkingFacilityUID;
        private decimal? _nCallSheetUID;
        private string _cAuthority;
        private string _cProblemNumber;
        private string _cReferenceNumber;
        private string _cEngineer;
        private string _cArea;
        private string _cCategory;
        private string _cProblemType;
        private string _cStatus;
        private System.Nullable<System.DateTime> _tStatusDate;
        private System.Nullable<System.DateTime> _tIssueDate;
        private System.Nullable<System.DateTime> _tSubmittedDate;
        private System.Nullable<System.DateTime> _tResolvedDate;
        private System.Nullable<System.DateTime> _tClosedDate;
        private string _mProblem;
        private string _mLocalResponse;
        private string _mTechnicalResponse;
        private System.Nullable<int> _lSubmitted;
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
        private decimal? _nImportUID;
        /// <summary>
        /// Backing fields for the associated rows; they stay null unless something assigns them,
        /// because the association setters below only store the value.
        /// </summary>
        private User _ApprovedBy;
        private CallSheet _CallSheet;
        private Facility _Facility;
        private Facility _WorkingFacility;
        private Procedure _Procedure;
        private User _SubmittedBy;
        private TypeProcedureDefault _TypeProcedureDefault;
        private Type _Type;

        /// <summary>
        /// Runs once, before the type is first used, and registers a description provider so that
        /// TypeDescriptor lookups on ProblemReport also take in attributes declared on an
        /// associated metadata class.
        /// </summary>
        static ProblemReport()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProblemReport)), typeof(ProblemReport));
        }

        /// <summary>
        /// A new instance starts with key -1 rather than the decimal default of 0; a real key is
        /// written only when Insert stores the value the procedure returns.
        /// </summary>
        public ProblemReport()
        {
            nProblemReportsUID = -1;
        }

        /// <summary>
        /// The three overrides give the base model the table name, key column name and key value;
        /// the ignore attributes keep them out of both JavaScriptSerializer and Json.NET output.
        /// </summary>
        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string TableName { get { return "ProblemReports"; } }

        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override string PrimaryKeyName { get { return "nProblemReportsUID"; } }

        [System.Web.Script.Serialization.ScriptIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public override decimal PrimaryKey { get { return nProblemReportsUID; } }

        /// <summary>
        /// Opens a short-lived context only for this call and disposes it once the new id is back.
        /// </summary>
        public static decimal GetNewUID()
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetNewUID(db);
            }
        }

        /// <summary>
        /// Asks the database for the next id through spl_NextUID. The procedure returns that id as
        /// a string through the ref argument, which starts empty.
        /// </summary>
        internal static decimal GetNewUID(NorbetraWebDataContext PassedDb)
        {
            var newId = "";
            PassedDb.spl_NextUID("ProblemReports", "", false, ref newId);
            // Decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number, or ArgumentNullException if the procedure set it to null.
            return Decimal.Parse(newId);
        }

        /// <summary>
        /// The public overload disposes its context before returning, so associations on the
        /// returned object cannot be loaded later through that context.
        /// </summary>
        public static ProblemReport Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static ProblemReport Retrieve(decimal id, NorbetraWebDataContext PassedDb)
        {
            // FirstOrDefault gives null when the procedure returns no row for the id, and the
            // first row when it returns several.
            return PassedDb.spl_ProblemReports_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Safe to return after the using block ends, because the internal overload has already
        /// fetched the rows into memory.
        /// </summary>
        public static IQueryable<ProblemReport> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<ProblemReport> GetList(bool includeInactive, NorbetraWebDataContext PassedDb)
        {
            // The procedure takes the flag as an int, 1 to include inactive rows and 0 to leave
            // them out. ToList runs the procedure at once, and AsQueryable then only wraps the
            // list, so later query operators run in memory, not in SQL.
            return PassedDb.spl_ProblemReports_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Unlike the other GetList, this one queries the mapped table directly, so the predicate
        /// must be something LINQ to SQL can turn into SQL.
        /// </summary>
        public static IEnumerable<ProblemReport> GetList(System.Linq.Expressions.Expression<Func<ProblemReport, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<ProblemReport> GetList(System.Linq.Expressions.Expression<Func<ProblemReport, bool>> predicate, bool includeInactive, NorbetraWebDataContext PassedDb)
        {
            // With includeInactive set, every row that matches the predicate comes back, including
            // rows flagged as deleted.
            if (includeInactive)
                return PassedDb.ProblemReports.Where(predicate).Select(ob => ob).ToList();

            // Otherwise a row must also have lDeleted equal to 0 and lActive not 0. For example
            // lActive 1 with lDeleted 0 passes, while lActive 1 with lDeleted 1 is dropped. ToList
            // runs the query before the caller's context can be disposed.
            return PassedDb.ProblemReports.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
        }

        /// <summary>
        /// Adds this object as a new row and returns the new key, which is also stored in
        /// nProblemReportsUID.
        /// </summary>
        internal override decimal Insert(NorbetraWebDataContext PassedDb)
        {
            // The add stamp must come first so that nAddFacilityUID and nAddUserUID hold current
            // values when the insert procedure reads them below.
            UpdateControlFields(PassedDb, StampType.AddStamp);
            decimal? newId = 0;
            // The key is not passed in. The procedure assigns it and returns it through newId, and
            // the update-stamp and time columns are not passed either.
            PassedDb.spl_ProblemReports_INSERT(nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newId);
            // If the procedure leaves newId null, .Value throws InvalidOperationException and the
            // key is not changed.
            nProblemReportsUID = newId.Value;
            return newId.Value;
        }

        /// <summary>
        /// Writes every editable column back to the row that nProblemReportsUID names, and returns
        /// true whenever the procedure call does not throw.
        /// </summary>
        internal override bool Update(NorbetraWebDataContext PassedDb)
        {
            // The update stamp runs first so that the nUpdateFacilityUID and nUpdateUserUID passed
            // below are current. The add-stamp fields are not sent, so an update leaves them as
            // they were.
            UpdateControlFields(PassedDb, StampType.UpdateStamp);
            PassedDb.spl_ProblemReports_UPDATE(nProblemReportsUID, nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return true;
        }

        /// <summary>
        /// Stamps the updating user and facility and passes only those and the key to the delete
        /// procedure; no other column is sent.
        /// </summary>
        internal override byte Delete(NorbetraWebDataContext PassedDb)
        {
            UpdateControlFields(PassedDb, StampType.UpdateStamp);
            byte? retVal = 0;
            // The byte the procedure returns through retVal is passed back unchanged, and this
            // method does not interpret it.
            PassedDb.spl_ProblemReports_DELETE(nProblemReportsUID, nUpdateUserUID, nUpdateFacilityUID, ref retVal);
            return retVal.Value;
        }

		/// <summary>
		/// Every mapped property below follows this pattern: the setter does nothing when the value
		/// is equal, otherwise it raises PropertyChanging, stores the value and raises
		/// PropertyChanged with the column name. UpdateCheck Never keeps the key out of the
		/// optimistic concurrency check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProblemReportsUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never), Required]
		public decimal nProblemReportsUID
		{
			get
			{
				return this._nProblemReportsUID;
			}
			set
			{
				// Skipping equal values means assigning the same value again raises no
				// notifications and does not mark the object as changed.
				if ((this._nProblemReportsUID != value))
				{
					this.SendPropertyChanging();
					this._nProblemReportsUID = value;
					this.SendPropertyChanged("nProblemReportsUID");
				}
			}
		}
		
		/// <summary>
		/// Besides the LINQ to SQL column mapping, the project's ForeignKey attribute names the
		/// related entity, its table and the key column there.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProcedureUID", DbType="Decimal(18,0)", CanBeNull=true)][bravator.Helpers.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
		public decimal? nProcedureUID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeProcedureDefaultUID", DbType="Decimal(18,0)", CanBeNull=true)][bravator.Helpers.ForeignKey("TypeProcedureDefault", "TypeProcedureDefaults", "nTypeProcedureDefaultUID")]
		public decimal? nTypeProcedureDefaultUID
		{
			get
			{
				return this._nTypeProcedureDefaultUID;
			}
			set
			{
				if ((this._nTypeProcedureDefaultUID != value))
				{
					this.SendPropertyChanging();
					this._nTypeProcedureDefaultUID = value;
					this.SendPropertyChanged("nTypeProcedureDefaultUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTypeUID", DbType="Decimal(18,0)", CanBeNull=true)][bravator.Helpers.ForeignKey("Type", "Types", "nTypeUID")]
		public decimal? nTypeUID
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
		/// Both nSubmittedByUID and nApprovedByUID point at nUserUID in the Users table, each with
		/// its own association further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSubmittedByUID", DbType="Decimal(18,0)", CanBeNull=true), bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
		public decimal? nSubmittedByUID
		{
			get
			{
				return this._nSubmittedByUID;
			}
			set
			{
				if ((this._nSubmittedByUID != value))
				{
					this.SendPropertyChanging();
					this._nSubmittedByUID = value;
					this.SendPropertyChanged("nSubmittedByUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nApprovedByUID", DbType="Decimal(18,0)", CanBeNull=true), bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
		public decimal? nApprovedByUID
		{
			get
			{
				return this._nApprovedByUID;
			}
			set
			{
				if ((this._nApprovedByUID != value))
				{
					this.SendPropertyChanging();
					this._nApprovedByUID = value;
					this.SendPropertyChanged("nApprovedByUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFacilityUID", DbType="Decimal(18,0)", CanBeNull=true), bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public decimal? nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");
				}
			}
		}
		
		/// <summary>
		/// The working facility refers to the same Facilities key column as nFacilityUID and is
		/// mapped through a separate association with its own name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nWorkingFacilityUID", DbType="Decimal(18,0)", CanBeNull=true), bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		public decimal? nWorkingFacilityUID
		{
			get
			{
				return this._nWorkingFacilityUID;
			}
			set
			{
				if ((this._nWorkingFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nWorkingFacilityUID = value;
					this.SendPropertyChanged("nWorkingFacilityUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetUID", DbType="Decimal(18,0)", CanBeNull=true), bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		public decimal? nCallSheetUID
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
		
		/// <summary>
		/// StringLength(50) mirrors the NVarChar(50) column so that validation based on data
		/// annotations rejects longer text before it reaches the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cAuthority", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cAuthority
		{
			get
			{
				return this._cAuthority;
			}
			set
			{
				if ((this._cAuthority != value))
				{
					this.SendPropertyChanging();
					this._cAuthority = value;
					this.SendPropertyChanged("cAuthority");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProblemNumber", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cProblemNumber
		{
			get
			{
				return this._cProblemNumber;
			}
			set
			{
				if ((this._cProblemNumber != value))
				{
					this.SendPropertyChanging();
					this._cProblemNumber = value;
					this.SendPropertyChanged("cProblemNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cReferenceNumber", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cReferenceNumber
		{
			get
			{
				return this._cReferenceNumber;
			}
			set
			{
				if ((this._cReferenceNumber != value))
				{
					this.SendPropertyChanging();
					this._cReferenceNumber = value;
					this.SendPropertyChanged("cReferenceNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cEngineer", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cEngineer
		{
			get
			{
				return this._cEngineer;
			}
			set
			{
				if ((this._cEngineer != value))
				{
					this.SendPropertyChanging();
					this._cEngineer = value;
					this.SendPropertyChanged("cEngineer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cArea", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cArea
		{
			get
			{
				return this._cArea;
			}
			set
			{
				if ((this._cArea != value))
				{
					this.SendPropertyChanging();
					this._cArea = value;
					this.SendPropertyChanged("cArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCategory", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cCategory
		{
			get
			{
				return this._cCategory;
			}
			set
			{
				if ((this._cCategory != value))
				{
					this.SendPropertyChanging();
					this._cCategory = value;
					this.SendPropertyChanged("cCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cProblemType", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
		public string cProblemType
		{
			get
			{
				return this._cProblemType;
			}
			set
			{
				if ((this._cProblemType != value))
				{
					this.SendPropertyChanging();
					this._cProblemType = value;
					this.SendPropertyChanged("cProblemType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cStatus", DbType="NVarChar(50)", CanBeNull=true), StringLength(50)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tStatusDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tStatusDate
		{
			get
			{
				return this._tStatusDate;
			}
			set
			{
				if ((this._tStatusDate != value))
				{
					this.SendPropertyChanging();
					this._tStatusDate = value;
					this.SendPropertyChanged("tStatusDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tIssueDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tIssueDate
		{
			get
			{
				return this._tIssueDate;
			}
			set
			{
				if ((this._tIssueDate != value))
				{
					this.SendPropertyChanging();
					this._tIssueDate = value;
					this.SendPropertyChanged("tIssueDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSubmittedDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSubmittedDate
		{
			get
			{
				return this._tSubmittedDate;
			}
			set
			{
				if ((this._tSubmittedDate != value))
				{
					this.SendPropertyChanging();
					this._tSubmittedDate = value;
					this.SendPropertyChanged("tSubmittedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tResolvedDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tResolvedDate
		{
			get
			{
				return this._tResolvedDate;
			}
			set
			{
				if ((this._tResolvedDate != value))
				{
					this.SendPropertyChanging();
					this._tResolvedDate = value;
					this.SendPropertyChanged("tResolvedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tClosedDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tClosedDate
		{
			get
			{
				return this._tClosedDate;
			}
			set
			{
				if ((this._tClosedDate != value))
				{
					this.SendPropertyChanging();
					this._tClosedDate = value;
					this.SendPropertyChanged("tClosedDate");
				}
			}
		}
		
		/// <summary>
		/// The three memo columns are NVarChar(MAX) and carry no StringLength limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mProblem", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mProblem
		{
			get
			{
				return this._mProblem;
			}
			set
			{
				if ((this._mProblem != value))
				{
					this.SendPropertyChanging();
					this._mProblem = value;
					this.SendPropertyChanged("mProblem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mLocalResponse", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mLocalResponse
		{
			get
			{
				return this._mLocalResponse;
			}
			set
			{
				if ((this._mLocalResponse != value))
				{
					this.SendPropertyChanging();
					this._mLocalResponse = value;
					this.SendPropertyChanged("mLocalResponse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mTechnicalResponse", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mTechnicalResponse
		{
			get
			{
				return this._mTechnicalResponse;
			}
			set
			{
				if ((this._mTechnicalResponse != value))
				{
					this.SendPropertyChanging();
					this._mTechnicalResponse = value;
					this.SendPropertyChanged("mTechnicalResponse");
				}
			}
		}
		
		/// <summary>
		/// lSubmitted is the only flag column that may be null; lActive, lDeleted, lApproved and
		/// lAdded below are NOT NULL ints and override base-class members.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lSubmitted", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lSubmitted
		{
			get
			{
				return this._lSubmitted;
			}
			set
			{
				if ((this._lSubmitted != value))
				{
					this.SendPropertyChanging();
					this._lSubmitted = value;
					this.SendPropertyChanged("lSubmitted");
				}
			}
		}
		
		/// <summary>
		/// GetList treats any non-zero lActive as active, so the code reads this int as a flag
		/// rather than a count.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false), Required]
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
		/// The add and update stamp fields below override base members and are the values
		/// UpdateControlFields sets before Insert, Update and Delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false), Required]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		
		/// <summary>
		/// tMobileTime is NOT NULL yet is never passed to any insert or update procedure here, so
		/// any value set in code does not reach the database through these methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false), Required]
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
		/// tSystemUpdateTime is the only nullable audit time column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		/// nImportUID is passed to both the insert and update procedures, so it can be set when a
		/// row is first added and changed later.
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
		
		/// <summary>
		/// The association links nApprovedByUID to a User's nUserUID. It is hidden from
		/// IntelliSense and left out of both JSON serializers.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ProblemReport", Storage="_ApprovedBy", ThisKey="nApprovedByUID", OtherKey="nUserUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public User ApprovedBy
		{
			get
			{
				return this._ApprovedBy;
			}
			set
			{
				// Unlike the column setters, the association setters raise no change notifications
				// and do not change the matching key property.
				this._ApprovedBy = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheet_ProblemReport", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public CallSheet CallSheet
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_ProblemReport", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{
				this._Facility = value;
			}
		}

        /// <summary>
        /// The name ends in 1 to keep it apart from Facility_ProblemReport, since both associations
        /// join to Facilities on nFacilityUID.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Facility_ProblemReport1", Storage="_WorkingFacility", ThisKey="nWorkingFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Facility WorkingFacility
		{
			get
			{
				return this._WorkingFacility;
			}
			set
			{
				this._WorkingFacility = value;
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Procedure_ProblemReport", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Procedure Procedure
		{
			get
			{
				return this._Procedure;
			}
			set
			{
				this._Procedure = value;
			}
		}

        /// <summary>
        /// Like ApprovedBy, this joins to Users on nUserUID, this time through nSubmittedByUID,
        /// under a name ending in 1.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_ProblemReport1", Storage="_SubmittedBy", ThisKey="nSubmittedByUID", OtherKey="nUserUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public User SubmittedBy
		{
			get
			{
				return this._SubmittedBy;
			}
			set
			{
				this._SubmittedBy = value;
			}
		}

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="TypeProcedureDefault_ProblemReport", Storage="_TypeProcedureDefault", ThisKey="nTypeProcedureDefaultUID", OtherKey="nTypeProcedureDefaultUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public TypeProcedureDefault TypeProcedureDefault
		{
			get
			{
				return this._TypeProcedureDefault;
			}
			set
			{
				this._TypeProcedureDefault = value;
			}
		}

        /// <summary>
        /// Inside this class the name Type refers both to this property and to the Type entity
        /// class, so the static Type.Retrieve call in the helpers below goes to the class.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="Type_ProblemReport", Storage="_Type", ThisKey="nTypeUID", OtherKey="nTypeUID", IsForeignKey=true), System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never), System.Web.Script.Serialization.ScriptIgnore, Newtonsoft.Json.JsonIgnore]
		public Type Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				this._Type = value;
			}
		}

        #region Audit Support

        /// <summary>
        /// Used as the display text for audit entries; a null problem number becomes an empty
        /// string, so this never returns null.
        /// </summary>
        public string AuditDisplay { get { return cProblemNumber??string.Empty; } }

        #endregion

        #region Helper Properties

        /// <summary>
        /// Loads the linked call sheet view on every read, opening and disposing its own context
        /// each time; nothing is cached between reads.
        /// </summary>
        private vw_CallSheet view
        {
            get
            {
                if (nCallSheetUID != null)
                {
                    using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                    {
                        // Only a view row that is not deleted and has a non-zero lActive counts,
                        // in the same way GetList filters rows.
                        var tmp = db.vw_CallSheets.Where(cs => cs.nCallSheetUID == this.nCallSheetUID && cs.lDeleted == 0 && cs.lActive != 0).FirstOrDefault();
                        // An empty view object stands in when nothing matches, so callers can read
                        // its properties without checking for null.
                        return tmp??new vw_CallSheet();
                    }
                }
                else
                {
                    return new vw_CallSheet();
                }
            }
        }

        /// <summary>
        /// Reads the linked Type row through Type.Retrieve on every access and returns an empty
        /// Type when there is no link or no row, so callers never get null.
        /// </summary>
        private Type type
        {
            get
            {
                if (nTypeUID != null)
                {
                    // nTypeUID is known not to be null here, so Convert.ToDecimal just unwraps the
                    // stored value.
                    var typeUID = Convert.ToDecimal(nTypeUID);
                    var tmp = Type.Retrieve(typeUID);
                    return tmp??new Type();
                }
                else
                {
                    return new Type();
                }
        
            }
        }

        /// <summary>
        /// Each read of cModelNumber runs the type lookup again, and a second database call follows
        /// when the fallback to the call sheet view is needed.
        /// </summary>
        public string cModelNumber
        {
            get
            {
                // A model number that is null or empty on the Type row counts as missing. For
                // example, a type with cModelNumber "" falls through to the call sheet view's
                // model number.
                if (!String.IsNullOrEmpty(type.cModelNumber))
                {
                    return type.cModelNumber;
                }
                return view.cModelNumber;
            }
        }
        /// <summary>
        /// The manufacturer is stored as a facility: the Type row's nManufacturerUID is used as a
        /// Facilities key, and that facility's name is returned.
        /// </summary>
        public string cManufacturer
        {
            get
            {
                // When the Type row has no manufacturer id, or there is no Type row at all so an
                // empty Type is used, the name comes from the call sheet view.
                if (type.nManufacturerUID != null)
                {
                    var tmpUID = Convert.ToDecimal(type.nManufacturerUID);
                    // Facility here is the Facility class, through its static Retrieve, and not
                    // this report's Facility association property.
                    return Facility.Retrieve(tmpUID).cFacilityName;
                }
                return view.cManufacturer;
            }
        }

        #endregion

    }
}
