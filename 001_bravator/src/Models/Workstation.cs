/*
 * Maps a row of dbo.Workstations to a LINQ to SQL entity keyed by nWorkstationUID, and reads and
 * writes that row mostly through stored procedures on NorbetraWebDataContext. Every mapped
 * property setter acts only when the new value differs: it calls SendPropertyChanging, stores the
 * value, then calls SendPropertyChanged with the property's name. Each public static method opens
 * and disposes its own context and passes it to an internal overload, so callers that already hold
 * a context can run several operations on it. Insert and Update call UpdateControlFields before
 * running their stored procedure; Delete does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;

namespace bravator.Models
{
	[DataServiceKey("nWorkstationUID")]
	[Table(Name = "dbo.Workstations")]
	public class Workstation: MetTrackModel
	{
		/// <summary>
		/// Runs once per AppDomain, before first use of the type. It registers a provider that lets
		/// TypeDescriptor-based lookups, such as DataAnnotations validation, also see attributes
		/// declared on any metadata class associated with Workstation through
		/// MetadataTypeAttribute.
		/// </summary>
		static Workstation()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Workstation)), typeof(Workstation));
		}

		/// <summary>
		/// A new instance starts with key -1 instead of decimal's default 0. Insert replaces it
		/// with the key returned by the insert procedure.
		/// </summary>
		public Workstation() {
			this.nWorkstationUID = -1;
		}

		#region Properties for LINQ Table Schema
		private decimal _nWorkstationUID;
		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL's optimistic concurrency comparison
		/// when an update statement is built.
		/// </summary>
		[Column(Storage = "_nWorkstationUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false, IsPrimaryKey = true, UpdateCheck = UpdateCheck.Never)]
		[Required]
		public decimal nWorkstationUID
		{
			get { return _nWorkstationUID; }
			set
			{
				// Assigning the current value again skips both change calls. The same pattern is
				// repeated in every setter below.
				if (_nWorkstationUID != value)
				{
					this.SendPropertyChanging();
					_nWorkstationUID = value;
					this.SendPropertyChanged("nWorkstationUID");
				}
			}
		}
		private string _cWorkstationName;
		/// <summary>
		/// AllowEmptyStrings lets "" pass validation while null still fails. The 50 limit matches
		/// the NVarChar(50) column, so oversized names are rejected before reaching SQL.
		/// </summary>
		[Column(Storage = "_cWorkstationName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		[Required(AllowEmptyStrings = true), StringLength(50)]
		public string cWorkstationName
		{
			get { return _cWorkstationName; }
			set
			{
				if (_cWorkstationName != value)
				{
					this.SendPropertyChanging();
					_cWorkstationName = value;
					this.SendPropertyChanged("cWorkstationName");
				}
			}
		}
		private string _cWorkstationId;
		[Column(Storage = "_cWorkstationId", DbType = "NVarChar(50)")]
		[StringLength(50)]
		public string cWorkstationId
		{
			get { return _cWorkstationId; }
			set
			{
				if (_cWorkstationId != value)
				{
					this.SendPropertyChanging();
					_cWorkstationId = value;
					this.SendPropertyChanged("cWorkstationId");
				}
			}
		}

		/// <summary>
		/// Backing fields from here on are declared after their properties; the Storage name ties
		/// each column to its field, whatever the order.
		/// </summary>
		[Column(Storage = "_cUserName", DbType = "NVarChar(50)")]
		[StringLength(50)]
		public string cUserName
		{
			get { return _cUserName; }
			set
			{
				if (_cUserName != value)
				{
					this.SendPropertyChanging();
					_cUserName = value;
					this.SendPropertyChanged("cUserName");
				}
			}
		}
		private string _cUserName;

		/// <summary>
		/// Limited to 5 characters, both in the column type and in validation.
		/// </summary>
		[Column(Storage = "_cMobileId", DbType = "NVarChar(5)")]
		[StringLength(5)]
		public string cMobileId
		{
			get { return _cMobileId; }
			set
			{
				if (_cMobileId != value)
				{
					this.SendPropertyChanging();
					_cMobileId = value;
					this.SendPropertyChanged("cMobileId");
				}
			}
		}
		private string _cMobileId;

		[Column(Storage = "_cRemoteServer", DbType = "NVarChar(100)")]
		[StringLength(100)]
		public string cRemoteServer
		{
			get { return _cRemoteServer; }
			set
			{
				if (_cRemoteServer != value)
				{
					this.SendPropertyChanging();
					_cRemoteServer = value;
					this.SendPropertyChanged("cRemoteServer");
				}
			}
		}
		private string _cRemoteServer;

		[Column(Storage = "_cMode", DbType = "NVarChar(20)")]
		[StringLength(20)]
		public string cMode
		{
			get { return _cMode; }
			set
			{
				if (_cMode != value)
				{
					this.SendPropertyChanging();
					_cMode = value;
					this.SendPropertyChanged("cMode");
				}
			}
		}
		private string _cMode;

		/// <summary>
		/// For nullable dates the lifted != treats null and null as equal, so clearing an
		/// already-null date causes no change calls. Null against any value counts as a change.
		/// </summary>
		[Column(Storage = "_tLoginDate", DbType = "DateTime")]
		public DateTime? tLoginDate
		{
			get { return _tLoginDate; }
			set
			{
				if (_tLoginDate != value)
				{
					this.SendPropertyChanging();
					_tLoginDate = value;
					this.SendPropertyChanged("tLoginDate");
				}
			}
		}
		private DateTime? _tLoginDate;

		[Column(Storage = "_tLastLogin", DbType = "DateTime")]
		public DateTime? tLastLogin
		{
			get { return _tLastLogin; }
			set
			{
				if (_tLastLogin != value)
				{
					this.SendPropertyChanging();
					_tLastLogin = value;
					this.SendPropertyChanged("tLastLogin");
				}
			}
		}
		private DateTime? _tLastLogin;

		[Column(Storage = "_tMobileLoginDate", DbType = "DateTime")]
		public DateTime? tMobileLoginDate
		{
			get { return _tMobileLoginDate; }
			set
			{
				if (_tMobileLoginDate != value)
				{
					this.SendPropertyChanging();
					_tMobileLoginDate = value;
					this.SendPropertyChanged("tMobileLoginDate");
				}
			}
		}
		private DateTime? _tMobileLoginDate;

		[Column(Storage = "_tCheckoutDate", DbType = "DateTime")]
		public DateTime? tCheckoutDate
		{
			get { return _tCheckoutDate; }
			set
			{
				if (_tCheckoutDate != value)
				{
					this.SendPropertyChanging();
					_tCheckoutDate = value;
					this.SendPropertyChanged("tCheckoutDate");
				}
			}
		}
		private DateTime? _tCheckoutDate;

		/// <summary>
		/// An int rather than a bool. The predicate GetList treats any nonzero value as active, so
		/// 2 counts as active the same as 1.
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
					this.SendPropertyChanging();
					_lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		private int _lActive;
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lDeleted
		{
			get { return _lDeleted; }
			set
			{
				if (_lDeleted != value)
				{
					this.SendPropertyChanging();
					_lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		private int _lDeleted;

		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lApproved
		{
			get { return _lApproved; }
			set
			{
				if (_lApproved != value)
				{
					this.SendPropertyChanging();
					_lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		private int _lApproved;
		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required]
		public override int lAdded
		{
			get { return _lAdded; }
			set
			{
				if (_lAdded != value)
				{
					this.SendPropertyChanging();
					_lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		private int _lAdded;

		/// <summary>
		/// Insert passes only the Add facility and user to its procedure, Update only the Update
		/// pair. None of the time stamps below (tAddTime, tUpdateTime, tMobileTime,
		/// tSystemUpdateTime) are passed to either procedure.
		/// </summary>
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nAddFacilityUID
		{
			get { return _nAddFacilityUID; }
			set
			{
				if (_nAddFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		private decimal _nAddFacilityUID;
		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nAddUserUID
		{
			get { return _nAddUserUID; }
			set
			{
				if (_nAddUserUID != value)
				{
					this.SendPropertyChanging();
					_nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		private decimal _nAddUserUID;

		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tAddTime
		{
			get { return _tAddTime; }
			set
			{
				if (_tAddTime != value)
				{
					this.SendPropertyChanging();
					_tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		private DateTime _tAddTime;
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nUpdateFacilityUID
		{
			get { return _nUpdateFacilityUID; }
			set
			{
				if (_nUpdateFacilityUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		private decimal _nUpdateFacilityUID;

		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required]
		public override decimal nUpdateUserUID
		{
			get { return _nUpdateUserUID; }
			set
			{
				if (_nUpdateUserUID != value)
				{
					this.SendPropertyChanging();
					_nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		private decimal _nUpdateUserUID;
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tUpdateTime
		{
			get { return _tUpdateTime; }
			set
			{
				if (_tUpdateTime != value)
				{
					this.SendPropertyChanging();
					_tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		private DateTime _tUpdateTime;
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required]
		public override DateTime tMobileTime
		{
			get { return _tMobileTime; }
			set
			{
				if (_tMobileTime != value)
				{
					this.SendPropertyChanging();
					_tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		private DateTime _tMobileTime;
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
		public override DateTime? tSystemUpdateTime
		{
			get { return _tSystemUpdateTime; }
			set
			{
				if (_tSystemUpdateTime != value)
				{
					this.SendPropertyChanging();
					_tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		private DateTime? _tSystemUpdateTime;
		/// <summary>
		/// Nullable, and passed unchanged to both the insert and update procedures.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
		public decimal? nImportUID
		{
			get { return _nImportUID; }
			set
			{
				if (_nImportUID != value)
				{
					this.SendPropertyChanging();
					_nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		private decimal? _nImportUID;
		#endregion

		#region Additional Properties
		/// <summary>
		/// Hidden from both Json.NET and JavaScriptSerializer output, so serialized workstations
		/// carry only the mapped columns.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override string TableName { get { return "Workstations"; } }

		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override string PrimaryKeyName { get { return "nWorkstationUID"; } }

		/// <summary>
		/// Reads the live key, so it returns -1 before Insert and the stored key after it.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		public override decimal PrimaryKey { get { return this.nWorkstationUID; } }
		#endregion

		#region Save Methods
		public static decimal GetNewUID() {
			using( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return Workstation.GetNewUID( db );
			}
		}
		/// <summary>
		/// The next id comes back as text through the ref argument and is then parsed.
		/// decimal.Parse throws if that text is not a number.
		/// </summary>
		internal static decimal GetNewUID(NorbetraWebDataContext db) {
			string newUID = "";
			db.spl_NextUID( "Workstations" , "" , false , ref newUID );
			return decimal.Parse( newUID );
		}
		public static Workstation Retrieve( decimal id ) {
			using( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return Retrieve( id , db );
			}
		}
		/// <summary>
		/// FirstOrDefault yields null when no row has the given id; callers must check before use.
		/// </summary>
		internal static Workstation Retrieve( decimal id , NorbetraWebDataContext db ) {
			return db.spl_Workstations_RETRIEVE(id).FirstOrDefault();
		}
		/// <summary>
		/// The context is disposed when this method returns, which is why the overload below runs
		/// the procedure to a list first. The returned IQueryable is in memory, and further LINQ on
		/// it runs as LINQ to Objects, not SQL.
		/// </summary>
		public static IQueryable<Workstation> GetList( bool includeInactive = false ) {
			using( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return Workstation.GetList( includeInactive , db );
			}
		}
		internal static IQueryable<Workstation> GetList( bool includeInactive , NorbetraWebDataContext db ) {
			// The flag is sent to the procedure as 1 or 0.
			return db.spl_Workstations_LIST(includeInactive ? 1 : 0).ToList().AsQueryable<Workstation>();
		}
		public static IEnumerable<Workstation> GetList( System.Linq.Expressions.Expression<Func<Workstation , bool>> predicate , bool includeInactive = false ) {
			using( NorbetraWebDataContext db = new NorbetraWebDataContext() ) {
				return Workstation.GetList( predicate , includeInactive , db );
			}
		}
		/// <summary>
		/// Unlike the other reads, this queries the Workstations table directly with the caller's
		/// expression, which is translated to SQL. Without includeInactive, rows must also have
		/// lDeleted 0 and nonzero lActive: for example, lActive 2 with lDeleted 0 is kept, while
		/// lActive 1 with lDeleted 1 is dropped. Both branches call ToList so results outlive the
		/// context.
		/// </summary>
		internal static IEnumerable<Workstation> GetList( System.Linq.Expressions.Expression<Func<Workstation , bool>> predicate , bool includeInactive , NorbetraWebDataContext db ) {
			if( includeInactive ) {
				return db.Workstations.Where( predicate ).Select( ob => ob ).ToList();
			} else {
				return db.Workstations.Where( predicate ).Where( w => w.lDeleted == 0 && w.lActive != 0 ).Select( ob => ob ).ToList();
			}
		}
		/// <summary>
		/// Control fields are stamped first so the Add facility and user passed below are current.
		/// newUid starts at 0 and is overwritten by the procedure through ref. If the procedure
		/// leaves it null, .Value throws InvalidOperationException before the key is assigned.
		/// </summary>
		internal override decimal Insert(NorbetraWebDataContext db) {
			this.UpdateControlFields(db,StampType.AddStamp);
			decimal? newUid = 0;
			db.spl_Workstations_INSERT(cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUid);
			nWorkstationUID = newUid.Value;
			return newUid.Value;
		}

		/// <summary>
		/// Stamps first so the Update facility and user sent to the procedure are current. It
		/// returns true once the procedure call returns; any database exception propagates instead.
		/// </summary>
		internal override bool Update(NorbetraWebDataContext db) {
			this.UpdateControlFields(db,StampType.UpdateStamp);
			db.spl_Workstations_UPDATE(nWorkstationUID, cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return true;
		}

		/// <summary>
		/// Sends the key with whatever Update user and facility the instance currently holds, since
		/// nothing is stamped here. The procedure's byte result is returned as is; it throws if the
		/// procedure sets it to null.
		/// </summary>
		internal override byte Delete(NorbetraWebDataContext db) {
			byte? returnValue = 0;
			db.spl_Workstations_DELETE(nWorkstationUID, nUpdateUserUID, nUpdateFacilityUID, ref returnValue);
			return returnValue.Value;
		}
		#endregion
	}
}
