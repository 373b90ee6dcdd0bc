/*
 * Maps one row of dbo.AlertEvents for LINQ to SQL and works out when that alert should next run.
 * Each public static Retrieve, GetList and GetNewUID opens its own NorbetraWebDataContext and
 * passes it to an internal overload, which callers can also use with a context they already hold.
 * Insert, Update and Delete stamp the control fields and then send this object's values to stored
 * procedures. UpdateNextRunTime reads tDeliveryTime, nIntervalType, nIntervalTarget, cDayOfWeek
 * and the UTC clock, and writes tNextRunTime. It only changes the object, so it must run before
 * Insert or Update for the new time to be saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Script.Serialization;

using bravator.Helpers;

namespace bravator.Models
{
	/// <summary>
	/// Names nAlertEventUID as the entity key for data services and binds the class to
	/// dbo.AlertEvents, and supplies the table name, key and persistence members that MetTrackModel
	/// declares as overridable.
	/// </summary>
	[DataServiceKey("nAlertEventUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AlertEvents")]
	public class AlertEvent : MetTrackModel
	{

		private decimal _nAlertEventUID;

		private decimal _nAlertUID;

		private string _nIntervalType;

		private System.Nullable<int> _nIntervalTarget;

		private System.DateTime _tDeliveryTime;

		private System.Nullable<System.DateTime> _tPriorRunTime;

		private System.DateTime _tNextRunTime;

		private string _cDayOfWeek;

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
		/// Holds the parent Alert once AuditDisplay or a caller has set it. Nothing in this class
		/// syncs it with nAlertUID.
		/// </summary>
		private Alert _Alert;
		//=========== Table Extension ==============
		public string AuditDisplay
		{
			get
			{
				// The parent is loaded once and cached in Alert, so later reads reuse it even if
				// nAlertUID changes afterwards.
				if (this.Alert == null)
				{
					// An nAlertUID of -1 is taken to mean there is no parent to look up, so the
					// display is empty.
					if (nAlertUID == -1)
					{
						return string.Empty;
					}
					else
					{
						this.Alert = Alert.Retrieve(nAlertUID);
					}
				}
				// For example, a parent display of "Low stock" and a delivery time of 9:30 give
				// "Low stock" followed by two spaces and the delivery time, formatted for the
				// current culture.
				return this.Alert.AuditDisplay + "  " + Convert.ToString(tDeliveryTime);
			}
		}
		/// <summary>
		/// This nested enum hides System.DayOfWeek inside the class, which is why the weekly code
		/// below spells out System.DayOfWeek.
		/// </summary>
		enum DayOfWeek
		{
			Monday = 1,
			Tuesday = 2,
			Wednesday = 3,
			Thursday = 4,
			Friday = 5,
			Saturday = 6,
			Sunday = 7
		}

		/// <summary>
		/// Returns the next run time as a DateTime whose Kind is Utc, or Unspecified in the Monthly
		/// case. Only the hour and minute of tDeliveryTime are used as the time of day.
		/// </summary>
		private DateTime getNextRunTime()
		{
// Holds the current UTC time until a case replaces it. If nIntervalType is null or any value other
// than the three cases, this is the value returned.
DateTime utcNow = DateTime.UtcNow;
DateTime newDeilverTime;
int change = 0;
newDeilverTime = new DateTime(tDeliveryTime.Year, tDeliveryTime.Month, tDeliveryTime.Day);
// The date part of tDeliveryTime picks the base day. After the cutoff gives tomorrow with change
// 1, before it gives yesterday with change -1, and exactly on it gives today with change 0. The
// second test compares the full value, so a time later in the cutoff day itself falls into the
// last branch.
if (newDeilverTime > new DateTime(2012,1,1)){
    newDeilverTime = new DateTime(utcNow.Year,utcNow.Month,utcNow.Day,tDeliveryTime.Hour, tDeliveryTime.Minute,0,DateTimeKind.Utc).AddDays(1);
    change = 1;
}
else if(tDeliveryTime < new DateTime(2012,1,1))
{
    newDeilverTime = new DateTime(utcNow.Year, utcNow.Month, utcNow.Day, tDeliveryTime.Hour, tDeliveryTime.Minute,0,DateTimeKind.Utc).AddDays(-1);
    change = -1;
}else
{
    newDeilverTime = new DateTime(utcNow.Year,utcNow.Month,utcNow.Day,tDeliveryTime.Hour,tDeliveryTime.Minute,0,DateTimeKind.Utc);
    change = 0;
}
// The cases match the strings exactly and are case-sensitive.
switch (nIntervalType)
        {
		case "Daily":
				{
					utcNow = newDeilverTime;
                    // Because && binds tighter than ||, the hour-and-minute clause does not check
                    // the day. With change 0 and delivery at 09:30: at 10:15 the day matches and 9
                    // < 10, so the result is tomorrow at 09:30. At 09:45, 30 <= 45, so it is also
                    // tomorrow. At 09:10 neither clause holds, so the result stays today at 09:30.
                    if (utcNow.Day == DateTime.UtcNow.Day && utcNow.Hour < DateTime.UtcNow.Hour || utcNow.Hour == DateTime.UtcNow.Hour && utcNow.Minute <= DateTime.UtcNow.Minute)
                    {
                        utcNow = utcNow.AddDays(1);
                    }
				break;
				}

        case "Weekly":
				{   int delta = 1;
                    // Stays Sunday when no flag is found, so Sunday is the fallback day for the
                    // test further down.
                    System.DayOfWeek maxWeekdays = System.DayOfWeek.Sunday;

                    // utcNow is still the clock here. This maps Monday to index 0 through Saturday
                    // to index 5, and maps Sunday to -1, which the +7 below turns into index 6.
                    int thisDOW = (int)utcNow.DayOfWeek - 1;
                    for (int idx = 0; idx < 7; idx++)
                    {
                        // Scans seven positions starting with today, so the first day it finds may
                        // be today.
                        int nextIndex = ((thisDOW + idx + 7) % 7);
                        // A null cDayOfWeek flags no day, and a shorter value skips the indexes
                        // past its length. The length check further down does not guard this
                        // loop.
                        if (cDayOfWeek != null && nextIndex < cDayOfWeek.Length && cDayOfWeek[nextIndex] == '1')
                        {
                            int nextDOW = nextIndex + 1;
                            // Turns index 6, which is Sunday, into the value 0, matching
                            // System.DayOfWeek, where Sunday is 0.
                            maxWeekdays = (System.DayOfWeek)(nextDOW == 7 ? 0 : nextDOW);
                            break;
                        }
                    }
                    // if loaded for first time, and the day of week is equal to the first checked day, then set to that
                    if ((DateTime.UtcNow.Subtract(newDeilverTime).Ticks < 0) && DateTime.UtcNow.DayOfWeek == maxWeekdays)
                    {
						utcNow = newDeilverTime; // if you changed the delivery time or added a new item, and it's today
                    }
                    else
                    {
                        // otherwise, search for the next day of week
                        if (cDayOfWeek != null && cDayOfWeek.Length == 7)
                        {
                            // Reached only with exactly seven flags. With any other length, utcNow
                            // is still the clock and is returned unchanged.
                            int thisdayofweek = (int)utcNow.DayOfWeek - 1;
                            utcNow = newDeilverTime;
                            // idx starts at 1, so today is skipped here. For example, with flags
                            // "0010000" (Wednesday only) on a Monday, index 2 matches at idx 2,
                            // and the result is newDeilverTime plus two days. If no flag is set,
                            // the result is newDeilverTime.
                            for (int idx = delta; idx < 7 + delta; idx++)
                            {
                                int nextIndex = ((thisdayofweek + idx) % 7);
                                if (cDayOfWeek[nextIndex] == '1')
                                {
                                    utcNow = utcNow.AddDays(idx);
                                    break;
                                }
                            }
                        }
                    }
				break;
				}

		case "Monthly":
				{
					// The same day shift as the other cases moves the target day. A null target
					// counts as 0, so target 15 becomes 16 when the base day is tomorrow.
					int delta = (nIntervalTarget ?? 0) + change;
                    // A target past the end of this month uses the month's last day. For example,
                    // target 31 in April, or 31 + 1 in any month.
                    delta = Math.Min(delta, DateTime.DaysInMonth(newDeilverTime.Year, newDeilverTime.Month));
                    int maxDays = 0;
					// A positive value means the target day of the base month is already behind
					// the base day. A value of zero means it is the base day itself.
					int delta2 = newDeilverTime.Day - delta;

                    // Day zero stands for the last day of the previous month. For example, a base
                    // day in May gives 30 April.
                    if (delta == 0)
                    {
                        DateTime previousMonth = newDeilverTime.AddMonths(-1);
                        maxDays = DateTime.DaysInMonth(previousMonth.Year, previousMonth.Month);
                        // This constructor and the one below give Kind Unspecified, unlike the
                        // other cases.
                        utcNow = new DateTime(previousMonth.Year, previousMonth.Month, maxDays, newDeilverTime.Hour, newDeilverTime.Minute, 0);
                    }
                    else
                    {
                        // Throws ArgumentOutOfRangeException when delta is negative.
                        utcNow = new DateTime(newDeilverTime.Year, newDeilverTime.Month, delta, newDeilverTime.Hour, newDeilverTime.Minute, 0);
                    }

                    // For example, with target 15 and a base day of 20 May at 08:00, delta2 is 5,
                    // so 15 May becomes 15 June. On 10 May, delta2 is -5, and the result stays 15
                    // May. When delta2 is 0, the time-of-day test works as in the Daily case.
                    if (delta2 > 0 || (delta2 == 0) && ((utcNow.Day == DateTime.UtcNow.Day && utcNow.Hour < DateTime.UtcNow.Hour) || (utcNow.Hour == DateTime.UtcNow.Hour && utcNow.Minute <= DateTime.UtcNow.Minute)))
                    {
                        if (delta == 0)
                        {
                            utcNow = utcNow.AddMonths(1);
                            // AddMonths keeps the day number, so this snaps the result back to the
                            // month's last day. For example, 30 April becomes 30 May and then 31
                            // May.
                            utcNow = new DateTime(utcNow.Year, utcNow.Month, DateTime.DaysInMonth(utcNow.Year, utcNow.Month), utcNow.Hour, utcNow.Minute, 0);
                        }
                        else
                        {
                            // AddMonths clamps to the end of a shorter month, so 31 January
                            // becomes the last day of February.
                            utcNow = utcNow.AddMonths(1);
                        }
                    }

				break;
				}
		}

			return utcNow;
		}

		/// <summary>
		/// Only assigns the property, which raises change events when the value differs. Persisting
		/// it takes a later Insert or Update.
		/// </summary>
		public void UpdateNextRunTime()
		{
			tNextRunTime = getNextRunTime();
		}
		//==========================================

		static AlertEvent()
		{
			// Registers a provider that makes TypeDescriptor report attributes from a metadata
			// type linked to AlertEvent, as DataAnnotations validation expects.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AlertEvent)), typeof(AlertEvent));
		}

		public AlertEvent()
		{
			// Starts the key at -1 instead of the default 0. Insert later replaces it with the key
			// the database returns.
			nAlertEventUID = -1;
		}

		/// <summary>
		/// These three members are kept out of both JavaScriptSerializer and Json.NET output, so
		/// only column data is serialized.
		/// </summary>
		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override string TableName { get { return "AlertEvents"; } }
		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override string PrimaryKeyName { get { return "nAlertEventUID"; } }

		[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		public override decimal PrimaryKey { get { return nAlertEventUID; } }

		// Create an instance of the database class and pass
		// the connection to the method overload.
		public static decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetNewUID(db);
		}

		// Define a worker method that accepts the 
		// connection for other methods to use.
		internal static decimal GetNewUID(NorbetraWebDataContext db)
		{
			string result = "";
			// The procedure returns the new key as text through result. decimal.Parse throws
			// FormatException if that text is not a number.
			db.spl_NextUID("AlertEvents", "", false, ref result);

			return decimal.Parse(result);
		}

		public static AlertEvent Retrieve(decimal id)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return Retrieve(id, db);
		}

		internal static AlertEvent Retrieve(decimal id, NorbetraWebDataContext db)
		{
			// Returns null when the procedure yields no row.
			return db.spl_AlertEvents_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<AlertEvent> GetList(bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(includeInactive, db);
		}

		internal static IQueryable<AlertEvent> GetList(bool includeInactive, NorbetraWebDataContext db)
		{
			// The flag goes to the procedure as 1 or 0. ToList reads every row before the caller's
			// context is disposed, so the returned IQueryable runs any further operators in
			// memory.
			return db.spl_AlertEvents_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}
		
		//---------------------------------------------------------------
		public static IEnumerable<AlertEvent> GetList(Expression<Func<AlertEvent, bool>> predicate, bool includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
				return GetList(predicate, includeInactive, db);
		}

		/// <summary>
		/// Unlike the parameterless GetList, this queries the mapped table directly. LINQ to SQL
		/// translates the predicate to SQL, so it may use only members it can translate.
		/// </summary>
		internal static IEnumerable<AlertEvent> GetList(Expression<Func<AlertEvent, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
		{
			// Inactive or deleted rows are returned only when asked for. Otherwise the filter
			// keeps rows with lDeleted 0 and a non-zero lActive. Both branches call ToList, so
			// results are read before the context closes.
			if (includeInactive)
				return db.AlertEvents.Where(predicate).Select(ob => ob).ToList();
			else
				return db.AlertEvents.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob).ToList();
		}
		//---------------------------------------------------------------
		internal override decimal Insert(NorbetraWebDataContext db)
		{
			// Runs first so that whatever it sets on this object is among the values sent below.
			UpdateControlFields(db, StampType.AddStamp);
			decimal? newId = 0;
			// The key and the time stamp columns are not passed. The procedure returns the new key
			// through newId.
			db.spl_AlertEvents_INSERT(
							  nAlertUID,
							  nIntervalType,
							  nIntervalTarget,
							  tDeliveryTime,
							  tPriorRunTime,
							  tNextRunTime,
							  cDayOfWeek,
							  lActive,
							  lDeleted,
							  lApproved,
							  lAdded,
							  nAddFacilityUID,
							  nAddUserUID,
							  nImportUID,
							  ref newId);

			// newId.Value throws InvalidOperationException if the procedure leaves it null.
			// Assigning the key raises property change events.
			nAlertEventUID = newId.Value;
			return newId.Value;
		}

		internal override bool Update(NorbetraWebDataContext db)
		{
			// Update stamps are written before the values are read, and this procedure receives
			// the update user and facility rather than the add ones.
			UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_AlertEvents_UPDATE(
							  nAlertEventUID,
							  nAlertUID,
							  nIntervalType,
							  nIntervalTarget,
							  tDeliveryTime,
							  tPriorRunTime,
							  tNextRunTime,
							  cDayOfWeek,
							  lActive,
							  lDeleted,
							  lApproved,
							  lAdded,
							  nUpdateFacilityUID,
							  nUpdateUserUID,
							  nImportUID);

			// The method returns true on every path that does not throw.
			return true;
		}

		internal override byte Delete(NorbetraWebDataContext db)
		{
		byte? result = 0;		

		// Only the key and the updating user and facility are sent. The procedure reports its
		// outcome as a byte through result.
		db.spl_AlertEvents_DELETE(
							  nAlertEventUID,
							  nUpdateUserUID,
							  nUpdateFacilityUID,
							  ref result);

		return result.Value;
}

		/// <summary>
		/// UpdateCheck.Never leaves the key out of LINQ to SQL concurrency checks. Like every
		/// setter here, it raises SendPropertyChanging and SendPropertyChanged only when the new
		/// value differs, so equal assignments do not mark the row changed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAlertEventUID", DbType="Decimal(18,0) NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
	    [global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
 		public decimal nAlertEventUID
		{
			get
			{
				return this._nAlertEventUID;
			}
			set
			{
				if ((this._nAlertEventUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertEventUID = value;
					this.SendPropertyChanged("nAlertEventUID");
				}
			}
		}

		[ForeignKey("Alert", "Alerts", "nAlertUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAlertUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
 		public decimal nAlertUID
		{
			get
			{
				return this._nAlertUID;
			}
			set
			{
				if ((this._nAlertUID != value))
				{
					this.SendPropertyChanging();
					this._nAlertUID = value;
					this.SendPropertyChanged("nAlertUID");
				}
			}
		}

		/// <summary>
		/// getNextRunTime compares this against "Daily", "Weekly" and "Monthly". AllowEmptyStrings
		/// lets an empty value pass validation, but null does not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nIntervalType", DbType="NVarChar(10) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
 		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(10)]
		public string nIntervalType
		{
			get
			{
				return this._nIntervalType;
			}
			set
			{
				if ((this._nIntervalType != value))
				{
					this.SendPropertyChanging();
					this._nIntervalType = value;
					this.SendPropertyChanged("nIntervalType");
				}
			}
		}

		/// <summary>
		/// Only the Monthly case reads this value, as the day of the month, and it treats null as
		/// 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nIntervalTarget", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nIntervalTarget
		{
			get
			{
				return this._nIntervalTarget;
			}
			set
			{
				if ((this._nIntervalTarget != value))
				{
					this.SendPropertyChanging();
					this._nIntervalTarget = value;
					this.SendPropertyChanged("nIntervalTarget");
				}
			}
		}

		/// <summary>
		/// The hour and minute set the time of a run. The date part is compared with the cutoff in
		/// getNextRunTime to shift the base day by one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tDeliveryTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		public System.DateTime tDeliveryTime
		{
			get
			{
				return this._tDeliveryTime;
			}
			set
			{
				if ((this._tDeliveryTime != value))
				{
					this.SendPropertyChanging();
					this._tDeliveryTime = value;
					this.SendPropertyChanged("tDeliveryTime");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tPriorRunTime", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tPriorRunTime
		{
			get
			{
				return this._tPriorRunTime;
			}
			set
			{
				if ((this._tPriorRunTime != value))
				{
					this.SendPropertyChanging();
					this._tPriorRunTime = value;
					this.SendPropertyChanged("tPriorRunTime");
				}
			}
		}

		/// <summary>
		/// Written by UpdateNextRunTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tNextRunTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		public System.DateTime tNextRunTime
		{
			get
			{
				return this._tNextRunTime;
			}
			set
			{
				if ((this._tNextRunTime != value))
				{
					this.SendPropertyChanging();
					this._tNextRunTime = value;
					this.SendPropertyChanged("tNextRunTime");
				}
			}
		}

		/// <summary>
		/// Holds one character per day, with index 0 for Monday through index 6 for Sunday, and '1'
		/// marking a run day. Weekly scheduling searches forward only when the value is exactly
		/// seven characters long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDayOfWeek", DbType="NVarChar(7)", CanBeNull=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(7)]
		public string cDayOfWeek
		{
			get
			{
				return this._cDayOfWeek;
			}
			set
			{
				if ((this._cDayOfWeek != value))
				{
					this.SendPropertyChanging();
					this._cDayOfWeek = value;
					this.SendPropertyChanged("cDayOfWeek");
				}
			}
		}

		/// <summary>
		/// GetList with a predicate uses this and lDeleted to exclude rows unless includeInactive
		/// is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)", CanBeNull=true)]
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

		/// <summary>
		/// Setting this changes neither nAlertUID nor raises change events. It is also kept out of
		/// serialized output and hidden from IntelliSense.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Alert_AlertEvent", Storage="_Alert", ThisKey="nAlertUID", OtherKey="nAlertUID", IsForeignKey=true)]
				[ScriptIgnore]
		[Newtonsoft.Json.JsonIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public Alert Alert
		{
			get
			{
				return this._Alert;
			}
			set
			{
				this._Alert = value;
			}
		}
	}
}
#pragma warning restore 1591
