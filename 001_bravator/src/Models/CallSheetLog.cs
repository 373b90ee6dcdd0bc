/*
 * Maps rows of the CallSheetLog table, each tied to one call sheet and one user, for LINQ to SQL
 * and both JSON serializers. Each static reader has two overloads: one opens and disposes its own
 * NorbetraWebDataContext, and one uses a context the caller supplies. Insert, Update and Delete
 * run stored procedures after the base class stamps the control fields. Property setters raise
 * change notifications only when the value really changes, which is what the context's change
 * tracking relies on. Two helpers look up the parent call sheet and test its status text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;


namespace bravator.Models
{
    /// <summary>
    /// The MetadataType attribute points at the nested CallSheetLogMetadata class; the static
    /// constructor registers it so TypeDescriptor-based validation can find it.
    /// </summary>
    [DataServiceKey("nCallSheetLogUID")]
    [Table(Name = "dbo.CallSheetLog")]
    [MetadataType(typeof(CallSheetLogMetadata))]
    public class CallSheetLog : MetTrackModel
    {
		private decimal _nCallSheetLogUID;
		private decimal _nCallSheetUID;
		private decimal _nUserUID;
		private DateTime _tDate;
		private string _cStatus;
		private string _cType;
		private string _cLocation;
		private string _mLogNote;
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
		private CallSheet _CallSheet;
		private User _User;

        /// <summary>
        /// Reads the parent through the static CallSheet.Retrieve call on the type, not through the
        /// cached association property, so a database read happens on each call.
        /// </summary>
        public bool IsWorkOrderClosed()
        {
            var ws = CallSheet.Retrieve(nCallSheetUID);
            // A missing parent row counts as not closed rather than throwing.
            if (ws == null)
            {
                return false;
            }

			// The comparison ignores case, so "Closed" and "CLOSED" both match, but "closed " with
			// a trailing space does not.
			return string.Compare(ws.cCallSheetStatus, "closed", true) == 0;

        }

        /// <summary>
        /// Works the same way as IsWorkOrderClosed, but tests for "complete". The two checks are
        /// independent, so at most one of them can be true for a given status.
        /// </summary>
        public bool IsWorkOrderComplete()
        {
            var ws = CallSheet.Retrieve(nCallSheetUID);
            if (ws == null)
            {
                return false;
            }

            return string.Compare(ws.cCallSheetStatus, "complete", true) == 0;

        }
		/// <summary>
		/// Runs once, before the type is first used. It lets TypeDescriptor report the attributes
		/// declared on the metadata class.
		/// </summary>
		static CallSheetLog()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetLog)), typeof(CallSheetLog));			
		}
		
		public CallSheetLog()
		{ 
			 // -1 marks a record that has not been saved yet. Because the field starts at 0, this
			 // assignment already raises the changing and changed notifications.
			 nCallSheetLogUID = -1;
			
		}

		/// <summary>
		/// These key and table properties are overrides for the base class and are kept out of both
		/// JSON and script serialization.
		/// </summary>
		[ScriptIgnore]
		[JsonIgnore]
        public override string TableName { get { return "CallSheetLog"; } }

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName { get { return "nCallSheetLogUID"; } }
		[JsonIgnore]
		[ScriptIgnore]
		public override decimal PrimaryKey { get { return nCallSheetLogUID; } }
	
		#region DB Operations
		/// <summary>
		/// The overload that takes a context lets a caller draw the key on a context it is already
		/// using.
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
			string id = "";
			// The procedure returns the new id as a string through the ref argument.
			db.spl_NextUID("CallSheetLog", "", false, ref id);
			// decimal.Parse throws a FormatException if the procedure leaves the string empty.
			return decimal.Parse(id);
		}

		public static CallSheetLog Retrieve(decimal id)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return Retrieve(id, db);
			}
		}
		internal static CallSheetLog Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Returns null when no row matches the id.
			return db.spl_CallSheetLog_RETRIEVE(id).FirstOrDefault();			
		}

		/// <summary>
		/// The context is disposed when this method returns, so the internal overload loads the
		/// rows with ToList first. AsQueryable then filters the list in memory.
		/// </summary>
		public static IQueryable<CallSheetLog> GetList(bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}
		internal static IQueryable<CallSheetLog> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The procedure expects an int flag, so true is sent as 1 and false as 0.
			return db.spl_CallSheetLog_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();			
		}

		/// <summary>
		/// Unlike the parameterless GetList, this overload queries the mapped table through LINQ
		/// instead of a stored procedure. The results are loaded before the context is disposed.
		/// </summary>
		public static IEnumerable<CallSheetLog> GetList(System.Linq.Expressions.Expression<Func<CallSheetLog, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}
		internal static IEnumerable<CallSheetLog> GetList(System.Linq.Expressions.Expression<Func<CallSheetLog, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			if (includeInactive)
			{
				return db.CallSheetLog.Where(predicate).Select(ob => ob).ToList();
			}
		
			// A row passes the default filter only when lDeleted is exactly 0 and lActive is
			// nonzero. For example, lActive = 2 with lDeleted = 0 passes, and any nonzero lDeleted
			// fails.
			return db.CallSheetLog.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}

		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Stamps the add fields before they are passed to the procedure below.
			this.UpdateControlFields(db, StampType.AddStamp);
			// Receives the new key through the ref argument; .Value throws if the procedure leaves
			// it null.
			decimal? _nCallSheetLogUID = 0;
			db.spl_CallSheetLog_INSERT(nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID,nImportUID, ref _nCallSheetLogUID);
			// Writes the generated key back, so PrimaryKey and later Update or Delete calls refer
			// to the stored row.
			nCallSheetLogUID = _nCallSheetLogUID.Value;
			return _nCallSheetLogUID.Value;
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
			this.UpdateControlFields(db, StampType.UpdateStamp);
			// Sends the update user and facility stamps, not the add ones. None of the time fields
			// are passed.
			db.spl_CallSheetLog_UPDATE(nCallSheetLogUID, nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns true whenever the call does not throw; errors reach the caller only as
			// exceptions.
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
			byte? _result = 0;
			
			// Unlike Insert and Update, this does not call UpdateControlFields first. The update
			// user and facility values are sent as they currently stand.
			db.spl_CallSheetLog_DELETE(nCallSheetLogUID, nUpdateUserUID, nUpdateFacilityUID, ref _result);

			// Returns the byte the procedure produced, unchanged.
			return _result.Value;
		}
		#endregion

		/// <summary>
		/// Every mapped property below follows one pattern: SendPropertyChanging fires before the
		/// store, and SendPropertyChanged fires after it with the property name. Setting an equal
		/// value raises nothing.
		/// </summary>
		[Required]
		[Column(Storage = "_nCallSheetLogUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public decimal nCallSheetLogUID
		{
			get { return _nCallSheetLogUID; }
			set
			{
				if (_nCallSheetLogUID != value)
				{
					SendPropertyChanging();
					_nCallSheetLogUID = value;
					SendPropertyChanged("nCallSheetLogUID");
				}
			}
		}

		/// <summary>
		/// Holds the key of the owning call sheet; the CallSheet association and both status
		/// helpers read it.
		/// </summary>
		[Required]
		[ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		[Column(Storage = "_nCallSheetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		public decimal nCallSheetUID
		{
			get { return _nCallSheetUID; }
			set
			{
				if (_nCallSheetUID != value)
				{
					SendPropertyChanging();
					_nCallSheetUID = value;
					SendPropertyChanged("nCallSheetUID");
				}
			}
		}

		[Column(Storage = "_nUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		[ForeignKey("User", "Users", "nUserUID")]
		public decimal nUserUID
		{
			get { return _nUserUID; }
			set
			{
				if (_nUserUID != value)
				{
					SendPropertyChanging();
					_nUserUID = value;
					SendPropertyChanged("nUserUID");
				}
			}
		}

		[Required]
		[Column(Storage = "_tDate", DbType = "DateTime NOT NULL", CanBeNull = false)]
		public DateTime tDate
		{
			get { return _tDate; }
			set
			{
				if (_tDate != value)
				{
					SendPropertyChanging();
					_tDate = value;
					SendPropertyChanged("tDate");
				}
			}
		}

		/// <summary>
		/// The column is NOT NULL, yet validation accepts an empty string. "" passes but null
		/// fails, and values are limited to 50 characters.
		/// </summary>
		[Column(Storage = "_cStatus", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings = true)]
		public string cStatus
		{
			get { return _cStatus; }
			set
			{
				if (_cStatus != value)
				{
					SendPropertyChanging();
					_cStatus = value;
					SendPropertyChanged("cStatus");
				}
			}
		}

		[Column(Storage = "_cType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[StringLength(50)]
		[Required(AllowEmptyStrings = true)]
		public string cType
		{
			get { return _cType; }
			set
			{
				if (_cType != value)
				{
					SendPropertyChanging();
					_cType = value;
					SendPropertyChanged("cType");
				}
			}
		}

		/// <summary>
		/// Nullable and optional, and like cStatus limited to 50 characters.
		/// </summary>
		[Column(Storage = "_cLocation", DbType = "NVarChar(50)", CanBeNull = true)]
		[StringLength(50)]
		public string cLocation
		{
			get { return _cLocation; }
			set
			{
				if (_cLocation != value)
				{
					SendPropertyChanging();
					_cLocation = value;
					SendPropertyChanged("cLocation");
				}
			}
		}

		/// <summary>
		/// An NVarChar(MAX) column with no length attribute, so only the database limits its size.
		/// </summary>
		[Column(Storage = "_mLogNote", DbType = "NVarChar(MAX)", CanBeNull = true)]
		public string mLogNote
		{
			get { return _mLogNote; }
			set
			{
				if (_mLogNote != value)
				{
					SendPropertyChanging();
					_mLogNote = value;
					SendPropertyChanged("mLogNote");
				}
			}
		}

		/// <summary>
		/// The l-prefixed values are int columns that override base-class members; GetList reads
		/// lActive and lDeleted as flags.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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

		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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

		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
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

		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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

		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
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

		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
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

		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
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
		/// The only nullable timestamp; neither the insert nor the update procedure receives it.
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
		/// Nullable, and passed to both the insert and the update procedure.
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

		/// <summary>
		/// Joins on nCallSheetUID. The setter stores the value without raising any notification,
		/// and the ignore attributes keep the related object out of serialized output.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[JsonIgnore]
		[ScriptIgnore]
		[System.Data.Linq.Mapping.Association(Name = "CallSheet_CallSheetLog", Storage = "_CallSheet", ThisKey = "nCallSheetUID", OtherKey = "nCallSheetUID", IsForeignKey = true)]
		public CallSheet CallSheet
		{
			get { return _CallSheet; }
			set { _CallSheet = value; }
		}

		/// <summary>
		/// Joins on nUserUID; like CallSheet, the setter raises no notification and the object is
		/// not serialized.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore]
		[JsonIgnore]
		[System.Data.Linq.Mapping.Association(Name = "User_CallSheetLog", Storage = "_User", ThisKey = "nUserUID", OtherKey = "nUserUID", IsForeignKey = true)]
		public User User
		{
			get { return _User; }
			set { _User = value; }
		}

		/// <summary>
		/// Empty, so the validation attributes that apply are the ones declared on the properties
		/// themselves.
		/// </summary>
		public class CallSheetLogMetadata
		{
		}
	}	
}
