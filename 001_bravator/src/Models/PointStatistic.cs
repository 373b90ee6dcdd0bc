/*
 * Maps one row of dbo.PointStatistics to a LINQ to SQL entity and moves it between the database
 * and callers through stored procedures on NorbetraWebDataContext. Each static read has a public
 * overload that creates and disposes its own context and an internal overload that takes the
 * caller's context, so several calls can share one connection. Reads are buffered with ToList or
 * FirstOrDefault before any context they opened is disposed. Insert, Update and Delete override
 * the base model and call their procedure; Insert and Update first stamp control fields and pass
 * the mapped data columns in a fixed order, and Insert writes the generated key back onto the
 * object. Column setters raise change notifications only on a real change, while association
 * properties just hold loaded Unit, Format and Point objects and are kept out of JSON and script
 * serialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;
using bravator.Helpers;
using System.Data.Services.Common;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	//**************************************************************
	//* Comments    : ORM Class from the PointStatistics table.
	//**************************************************************
    [DataServiceKey("nPointStatisticUID")]
	[Table(Name="dbo.PointStatistics")]
	public class PointStatistic : MetTrackModel
	{
		#region Fields
		/// <summary>
		/// Primary key backing field. The constructor sets it to -1, and Insert replaces that with
		/// the key returned by the insert procedure, so Update and Delete on the same object then
		/// address the inserted row.
		/// </summary>
		private Decimal _nPointStatisticUID;
		private Decimal _nPointUID;
		/// <summary>
		/// Each measured quantity has a pair of nullable ids, one into Units and one into Formats.
		/// Each pair matches by name a value field further down and a Unit and a Format association
		/// field at the end of this region.
		/// </summary>
		private System.Nullable<Decimal> _nMinimumUUTUnitUID;
		private System.Nullable<Decimal> _nMinimumUUTFormatUID;
		private System.Nullable<Decimal> _nMaximumUUTUnitUID;
		private System.Nullable<Decimal> _nMaximumUUTFormatUID;
		private System.Nullable<Decimal> _nMinimumReferenceUnitUID;
		private System.Nullable<Decimal> _nMinimumReferenceFormatUID;
		private System.Nullable<Decimal> _nMaximumReferenceUnitUID;
		private System.Nullable<Decimal> _nMaximumReferenceFormatUID;
		private System.Nullable<Decimal> _nUUTStandardDeviationUnitUID;
		private System.Nullable<Decimal> _nUUTStandardDeviationFormatUID;
		private System.Nullable<Decimal> _nUUTRawStandardDeviationUnitUID;
		private System.Nullable<Decimal> _nUUTRawStandardDeviationFormatUID;
		private System.Nullable<Decimal> _nReferenceStandardDeviationUnitUID;
		private System.Nullable<Decimal> _nReferenceStandardDeviationFormatUID;
		private System.Nullable<Decimal> _nReference2StandardDeviationUnitUID;
		private System.Nullable<Decimal> _nReference2StandardDeviationFormatUID;
		private System.Nullable<Decimal> _nReferenceRawStandardDeviationUnitUID;
		private System.Nullable<Decimal> _nReferenceRawStandardDeviationFormatUID;
		private System.Nullable<Decimal> _nReferenceRaw2StandardDeviationUnitUID;
		private System.Nullable<Decimal> _nReferenceRaw2StandardDeviationFormatUID;
		private System.Nullable<Decimal> _nSampleRateUnitUID;
		private System.Nullable<Decimal> _nSampleRateFormatUID;
		/// <summary>
		/// Measured values are nullable Double, mapped to SQL Float columns, so null means no value
		/// was stored. Only the sample counts below are integers.
		/// </summary>
		private System.Nullable<Double> _nMinimumUUT;
		private System.Nullable<Double> _nMaximumUUT;
		private System.Nullable<Double> _nMinimumReference;
		private System.Nullable<Double> _nMaximumReference;
		private System.Nullable<Double> _nUUTStandardDeviation;
		private System.Nullable<Double> _nUUTRawStandardDeviation;
		private System.Nullable<Double> _nReferenceStandardDeviation;
		private System.Nullable<Double> _nReference2StandardDeviation;
		private System.Nullable<Double> _nReferenceRawStandardDeviation;
		private System.Nullable<Double> _nReferenceRaw2StandardDeviation;
		/// <summary>
		/// The reference sample count may be null. The UUT and discarded counts are plain Int32, so
		/// they read as 0 on an instance where they were never assigned, and Insert sends that 0.
		/// </summary>
		private System.Nullable<Int32> _nNumberOfSamplesReference;
		private Int32 _nNumberOfSamplesUUT;
		private Int32 _nNumberOfSamplesDiscarded;
		private System.Nullable<Double> _nSampleRate;
		private System.Nullable<Double> _nChiSquared;
		/// <summary>
		/// The l-prefixed fields hold flags as Int32 rather than bool. GetList tests lDeleted
		/// against 0 and lActive against non-zero, so there any non-zero value counts as set, not
		/// just 1.
		/// </summary>
		private Int32 _lNoisy;
		private Int32 _lReliable;
		private Int32 _lActive;
		private Int32 _lDeleted;
		private Int32 _lApproved;
		private Int32 _lAdded;
		/// <summary>
		/// Audit fields. Insert sends the add facility and user, Update sends the update pair, and
		/// Delete sends the update pair as it stands. The DateTime fields are mapped columns, but
		/// none is passed to the insert, update or delete procedures.
		/// </summary>
		private Decimal _nAddFacilityUID;
		private Decimal _nAddUserUID;
		private System.DateTime _tAddTime;
		private Decimal _nUpdateFacilityUID;
		private Decimal _nUpdateUserUID;
		private System.DateTime _tUpdateTime;
		private System.DateTime _tMobileTime;
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		private System.Nullable<Decimal> _nImportUID;
		/// <summary>
		/// Storage for the eleven Unit associations named in the Association attributes below. LINQ
		/// to SQL writes them through Storage when it loads related rows, and assigning one never
		/// changes the matching id field.
		/// </summary>
		private Unit _MaximumReferenceUnit;
		private Unit _MaximumUUTUnit;
		private Unit _MinimumReferenceUnit;
		private Unit _MinimumUUTUnit;
		private Unit _Reference2StandardDeviationUnit;
		private Unit _ReferenceRaw2StandardDeviationUnit;
		private Unit _ReferenceRawStandardDeviationUnit;
		private Unit _ReferenceStandardDeviationUnit;
		private Unit _SampleRateUnit;
		private Unit _UUTRawStandardDeviationUnit;
		private Unit _UUTStandardDeviationUnit;
		/// <summary>
		/// Storage for the eleven Format associations. As with the Unit fields, the id columns, not
		/// these objects, are what Insert and Update send.
		/// </summary>
		private Format _MaximumReferenceFormat;
		private Format _MaximumUUTFormat;
		private Format _MinimumReferenceFormat;
		private Format _MinimumUUTFormat;
		private Format _Reference2StandardDeviationFormat;
		private Format _ReferenceRaw2StandardDeviationFormat;
		private Format _ReferenceRawStandardDeviationFormat;
		private Format _ReferenceStandardDeviationFormat;
		private Format _SampleRateFormat;
		private Format _UUTRawStandardDeviationFormat;
		private Format _UUTStandardDeviationFormat;
		/// <summary>
		/// Storage for the owning Point, joined on nPointUID.
		/// </summary>
		private Point _Point;
		#endregion

        /// <summary>
        /// Runs once per AppDomain, before the type is first used. It registers a description
        /// provider so TypeDescriptor lookups on PointStatistic also return attributes declared on
        /// a class linked through MetadataTypeAttribute, such as validation annotations.
        /// </summary>
        static PointStatistic()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(PointStatistic)), typeof(PointStatistic));
        }
        public PointStatistic()
            : base()
        {
			// Assigned through the property rather than the field, so the change from the default
			// 0 to -1 raises the changing and changed notifications. Insert later overwrites it
			// with the generated key.
			this.nPointStatisticUID = -1;
        }
        
		#region Properties
		/// <summary>
		/// Table name as the base model uses it, without the dbo schema given in the Table
		/// attribute. Both serializers skip it, so it never appears in JSON output.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override String TableName
		{
			get { return "PointStatistics"; }
		}

		/// <summary>
		/// Must stay identical to the key property and column name. Renaming that property without
		/// updating this string would leave the base model pointing at a name that no longer
		/// exists.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override String PrimaryKeyName
		{
			get { return "nPointStatisticUID"; }
		}

		/// <summary>
		/// Exposes the current key to the base type. On an object that has not been inserted it
		/// still reads the -1 set by the constructor.
		/// </summary>
		[ScriptIgnore, JsonIgnore]
		public override Decimal PrimaryKey
		{
			get { return nPointStatisticUID; }
		}
		
		/// <summary>
		/// Reserves a key using a context it creates and disposes itself. Code that already holds a
		/// context should call the internal overload, so the work stays on one connection.
		/// </summary>
		public static Decimal GetNewUID()
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return PointStatistic.GetNewUID(db);
			}
		}
		
		/// <summary>
		/// Asks spl_NextUID for the next id of the PointStatistics table and converts it to Decimal
		/// for callers.
		/// </summary>
		internal static Decimal GetNewUID(NorbetraWebDataContext db)
		{	
			string uid = "";
			// The id comes back through the ref string, not a return value. The table name selects
			// the sequence, and the other two arguments are passed as an empty string and false.
			db.spl_NextUID("PointStatistics", "", false, ref uid);
			// Decimal.Parse uses the current culture. It throws FormatException for text that is
			// not a number and OverflowException beyond Decimal's range, so no default key is ever
			// returned.
			return Decimal.Parse(uid);
		}

		#endregion
		#region Methods

        /// <summary>
        /// Returns the row with the given key, or null when none exists. The context it opens is
        /// disposed before the caller sees the object.
        /// </summary>
        static public PointStatistic Retrieve(Decimal id)
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return PointStatistic.Retrieve(id, db);
            }
		}
		/// <summary>
		/// Works inside the caller's context, so the lookup can join a larger unit of work.
		/// </summary>
		internal static PointStatistic Retrieve(Decimal id, NorbetraWebDataContext db)
		{
			// FirstOrDefault reads at most the first row the procedure yields. It gives null if
			// there is none, and any further rows are ignored.
			return db.spl_PointStatistics_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// The default of false is passed on unchanged; the internal overload turns it into the
		/// integer the procedure takes.
		/// </summary>
		static public IQueryable<PointStatistic> GetList(Boolean includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Maps true to 1 and false to 0 for the list procedure.
		/// </summary>
		internal static IQueryable<PointStatistic> GetList(Boolean includeInactive, NorbetraWebDataContext db)
		{
			// ToList runs the procedure and buffers every row before AsQueryable wraps the list.
			// The returned IQueryable therefore stays usable after the public overload disposes
			// its context, and any further operators run in memory rather than in SQL.
			return db.spl_PointStatistics_LIST(includeInactive ? 1 :0).ToList().AsQueryable();
		}

		/// <summary>
		/// Unlike the overload without a predicate, this one queries the mapped table directly
		/// rather than through a procedure. The predicate must therefore be an expression LINQ to
		/// SQL can translate, or the query throws when ToList runs.
		/// </summary>
		static public IEnumerable<PointStatistic> GetList(Expression<Func<PointStatistic, bool>> predicate, Boolean includeInactive = false)
		{
			using (NorbetraWebDataContext db = new NorbetraWebDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Filters on the caller's context and always buffers the result, so it can be enumerated
		/// after that context is gone.
		/// </summary>
		internal static IEnumerable<PointStatistic> GetList(Expression<Func<PointStatistic, bool>> predicate, Boolean includeInactive, NorbetraWebDataContext db)
		{
			// Example: with includeInactive false, a row with lDeleted 0 and lActive 1 is kept.
			// Rows with lActive 0 or lDeleted 1 are dropped even when they match the predicate.
			if (!includeInactive)
			{
				// Both Where calls stay on IQueryable, so the caller's predicate and the active
				// and not-deleted test become one SQL query. ToList executes it before the context
				// can be disposed.
				return (from ob in db.PointStatistics.Where(predicate)
						select  ob
						)
					.Where(w => w.lDeleted == 0 && w.lActive != 0).ToList();
			}
			else
			{
				// Applies only the caller's predicate, so deleted and inactive rows are returned
				// as well.
				return (from ob in db.PointStatistics.Where(predicate)
						select  ob
					).ToList();
			}
		}
						
		/// <summary>
		/// Creates the row through the insert procedure and returns the new key, which is also
		/// stored on the object.
		/// </summary>
		internal override Decimal Insert(NorbetraWebDataContext db)
		{
			// Stamps add-side control fields before the argument list is built, so the values it
			// sets are the ones sent. Moving this call after the procedure call would send the
			// previous values.
			this.UpdateControlFields(db, StampType.AddStamp);

			//Construct outputs, insert record and store PK
			Decimal? NewPK = 0;
			// Arguments are positional and must keep the procedure's parameter order. The key is
			// not sent, and the add facility and user are the only audit values passed. NewPK is a
			// ref output seeded with 0.
			db.spl_PointStatistics_INSERT(this.nPointUID, this.nMinimumUUTUnitUID, this.nMinimumUUTFormatUID, this.nMaximumUUTUnitUID, this.nMaximumUUTFormatUID, this.nMinimumReferenceUnitUID, this.nMinimumReferenceFormatUID, this.nMaximumReferenceUnitUID, this.nMaximumReferenceFormatUID, this.nUUTStandardDeviationUnitUID, this.nUUTStandardDeviationFormatUID, this.nUUTRawStandardDeviationUnitUID, this.nUUTRawStandardDeviationFormatUID, this.nReferenceStandardDeviationUnitUID, this.nReferenceStandardDeviationFormatUID, this.nReference2StandardDeviationUnitUID, this.nReference2StandardDeviationFormatUID, this.nReferenceRawStandardDeviationUnitUID, this.nReferenceRawStandardDeviationFormatUID, this.nReferenceRaw2StandardDeviationUnitUID, this.nReferenceRaw2StandardDeviationFormatUID, this.nSampleRateUnitUID, this.nSampleRateFormatUID, this.nMinimumUUT, this.nMaximumUUT, this.nMinimumReference, this.nMaximumReference, this.nUUTStandardDeviation, this.nUUTRawStandardDeviation, this.nReferenceStandardDeviation, this.nReference2StandardDeviation, this.nReferenceRawStandardDeviation, this.nReferenceRaw2StandardDeviation, this.nNumberOfSamplesReference, this.nNumberOfSamplesUUT, this.nNumberOfSamplesDiscarded, this.nSampleRate, this.nChiSquared, this.lNoisy, this.lReliable, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref NewPK);
			// NewPK.Value throws InvalidOperationException if the procedure leaves the output
			// null. Otherwise the new key replaces -1, so later Update and Delete calls target the
			// inserted row.
			this.nPointStatisticUID = NewPK.Value;
			return NewPK.Value;
		}

		/// <summary>
		/// Writes every data column of this object back to its row through the update procedure.
		/// </summary>
		internal override Boolean Update(NorbetraWebDataContext db)
		{
			// Stamps update-side fields first, so the update facility and user read in the next
			// call are current.
			this.UpdateControlFields(db, StampType.UpdateStamp);

			// Same column order as Insert, but led by nPointStatisticUID to pick the row, and
			// ending with the update facility and user instead of the add pair.
			db.spl_PointStatistics_UPDATE(this.nPointStatisticUID, this.nPointUID, this.nMinimumUUTUnitUID, this.nMinimumUUTFormatUID, this.nMaximumUUTUnitUID, this.nMaximumUUTFormatUID, this.nMinimumReferenceUnitUID, this.nMinimumReferenceFormatUID, this.nMaximumReferenceUnitUID, this.nMaximumReferenceFormatUID, this.nUUTStandardDeviationUnitUID, this.nUUTStandardDeviationFormatUID, this.nUUTRawStandardDeviationUnitUID, this.nUUTRawStandardDeviationFormatUID, this.nReferenceStandardDeviationUnitUID, this.nReferenceStandardDeviationFormatUID, this.nReference2StandardDeviationUnitUID, this.nReference2StandardDeviationFormatUID, this.nReferenceRawStandardDeviationUnitUID, this.nReferenceRawStandardDeviationFormatUID, this.nReferenceRaw2StandardDeviationUnitUID, this.nReferenceRaw2StandardDeviationFormatUID, this.nSampleRateUnitUID, this.nSampleRateFormatUID, this.nMinimumUUT, this.nMaximumUUT, this.nMinimumReference, this.nMaximumReference, this.nUUTStandardDeviation, this.nUUTRawStandardDeviation, this.nReferenceStandardDeviation, this.nReference2StandardDeviation, this.nReferenceRawStandardDeviation, this.nReferenceRaw2StandardDeviation, this.nNumberOfSamplesReference, this.nNumberOfSamplesUUT, this.nNumberOfSamplesDiscarded, this.nSampleRate, this.nChiSquared, this.lNoisy, this.lReliable, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			// No output from the procedure is read. The result is true whenever the call above
			// returns without throwing.
			return true;
		}
		
		/// <summary>
		/// Removes the row by key and returns the byte status the procedure writes back. No control
		/// fields are stamped first, so the update user and facility already on the object are the
		/// ones passed.
		/// </summary>
		internal override Byte Delete(NorbetraWebDataContext db)
		{
			// Seeded with 0. result.Value throws if the procedure sets the output to null.
			Byte? result = 0;
			db.spl_PointStatistics_DELETE(this.nPointStatisticUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref result);
			return result.Value;
		}

		#endregion
		#region Columns
		/// <summary>
		/// LINQ to SQL primary key. UpdateCheck.Never keeps it out of optimistic concurrency checks
		/// whenever LINQ to SQL builds commands for this entity itself.
		/// </summary>
		[Column(Storage = "_nPointStatisticUID", DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = true, CanBeNull = false, UpdateCheck=UpdateCheck.Never)]
		[Required()]
		public Decimal nPointStatisticUID
		{
			get { return this._nPointStatisticUID; }
			set
			{
				// Every column property uses this setter pattern. It compares first, raises the
				// changing notification, assigns, then raises the changed notification with the
				// property name, so assigning an equal value raises nothing.
				if ((this._nPointStatisticUID != value))
				{
					// Raised while the field still holds the old value, before the assignment.
					this.SendPropertyChanging();
					this._nPointStatisticUID = value;
					this.SendPropertyChanged("nPointStatisticUID");
				}
			}
		}
		/// <summary>
		/// Required link to the owning Point. The Point association at the end of the class joins
		/// on this column, and GetList results can be filtered on it through the predicate
		/// overload.
		/// </summary>
		[Column(Storage = "_nPointUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		[ForeignKey("Point", "Points", "nPointUID")]
		public Decimal nPointUID
		{
			get { return this._nPointUID; }
			set
			{
				if ((this._nPointUID != value))
				{
					this.SendPropertyChanging();
					this._nPointUID = value;
					this.SendPropertyChanged("nPointUID");
				}
			}
		}

		/// <summary>
		/// Nullable ids compare with lifted operators: null over null counts as unchanged, while
		/// null over 5 or 5 over null counts as a change. Decimal equality ignores scale, so
		/// assigning 5.0m over 5m raises nothing and keeps the old value.
		/// </summary>
		[Column(Storage = "_nMinimumUUTUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nMinimumUUTUnitUID
		{
			get { return this._nMinimumUUTUnitUID; }
			set
			{
				if ((this._nMinimumUUTUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nMinimumUUTUnitUID = value;
					this.SendPropertyChanged("nMinimumUUTUnitUID");
				}
			}
		}

		/// <summary>
		/// Paired with nMinimumUUTUnitUID; the MinimumUUTFormat association resolves it against
		/// nFormatUID.
		/// </summary>
		[Column(Storage = "_nMinimumUUTFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nMinimumUUTFormatUID
		{
			get { return this._nMinimumUUTFormatUID; }
			set
			{
				if ((this._nMinimumUUTFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nMinimumUUTFormatUID = value;
					this.SendPropertyChanged("nMinimumUUTFormatUID");
				}
			}
		}

		[Column(Storage = "_nMaximumUUTUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nMaximumUUTUnitUID
		{
			get { return this._nMaximumUUTUnitUID; }
			set
			{
				if ((this._nMaximumUUTUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nMaximumUUTUnitUID = value;
					this.SendPropertyChanged("nMaximumUUTUnitUID");
				}
			}
		}

		[Column(Storage = "_nMaximumUUTFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nMaximumUUTFormatUID
		{
			get { return this._nMaximumUUTFormatUID; }
			set
			{
				if ((this._nMaximumUUTFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nMaximumUUTFormatUID = value;
					this.SendPropertyChanged("nMaximumUUTFormatUID");
				}
			}
		}

		[Column(Storage = "_nMinimumReferenceUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nMinimumReferenceUnitUID
		{
			get { return this._nMinimumReferenceUnitUID; }
			set
			{
				if ((this._nMinimumReferenceUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nMinimumReferenceUnitUID = value;
					this.SendPropertyChanged("nMinimumReferenceUnitUID");
				}
			}
		}

		[Column(Storage = "_nMinimumReferenceFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nMinimumReferenceFormatUID
		{
			get { return this._nMinimumReferenceFormatUID; }
			set
			{
				if ((this._nMinimumReferenceFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nMinimumReferenceFormatUID = value;
					this.SendPropertyChanged("nMinimumReferenceFormatUID");
				}
			}
		}

		[Column(Storage = "_nMaximumReferenceUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nMaximumReferenceUnitUID
		{
			get { return this._nMaximumReferenceUnitUID; }
			set
			{
				if ((this._nMaximumReferenceUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nMaximumReferenceUnitUID = value;
					this.SendPropertyChanged("nMaximumReferenceUnitUID");
				}
			}
		}

		[Column(Storage = "_nMaximumReferenceFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nMaximumReferenceFormatUID
		{
			get { return this._nMaximumReferenceFormatUID; }
			set
			{
				if ((this._nMaximumReferenceFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nMaximumReferenceFormatUID = value;
					this.SendPropertyChanged("nMaximumReferenceFormatUID");
				}
			}
		}

		[Column(Storage = "_nUUTStandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nUUTStandardDeviationUnitUID
		{
			get { return this._nUUTStandardDeviationUnitUID; }
			set
			{
				if ((this._nUUTStandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTStandardDeviationUnitUID = value;
					this.SendPropertyChanged("nUUTStandardDeviationUnitUID");
				}
			}
		}

		/// <summary>
		/// Format id for the UUT standard deviation, paired with the unit id above.
		/// </summary>
		[Column(Storage = "_nUUTStandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nUUTStandardDeviationFormatUID
		{
			get { return this._nUUTStandardDeviationFormatUID; }
			set
			{
				if ((this._nUUTStandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTStandardDeviationFormatUID = value;
					this.SendPropertyChanged("nUUTStandardDeviationFormatUID");
				}
			}
		}

		[Column(Storage = "_nUUTRawStandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nUUTRawStandardDeviationUnitUID
		{
			get { return this._nUUTRawStandardDeviationUnitUID; }
			set
			{
				if ((this._nUUTRawStandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTRawStandardDeviationUnitUID = value;
					this.SendPropertyChanged("nUUTRawStandardDeviationUnitUID");
				}
			}
		}

		[Column(Storage = "_nUUTRawStandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nUUTRawStandardDeviationFormatUID
		{
			get { return this._nUUTRawStandardDeviationFormatUID; }
			set
			{
				if ((this._nUUTRawStandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTRawStandardDeviationFormatUID = value;
					this.SendPropertyChanged("nUUTRawStandardDeviationFormatUID");
				}
			}
		}

		[Column(Storage = "_nReferenceStandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nReferenceStandardDeviationUnitUID
		{
			get { return this._nReferenceStandardDeviationUnitUID; }
			set
			{
				if ((this._nReferenceStandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceStandardDeviationUnitUID = value;
					this.SendPropertyChanged("nReferenceStandardDeviationUnitUID");
				}
			}
		}

		[Column(Storage = "_nReferenceStandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nReferenceStandardDeviationFormatUID
		{
			get { return this._nReferenceStandardDeviationFormatUID; }
			set
			{
				if ((this._nReferenceStandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceStandardDeviationFormatUID = value;
					this.SendPropertyChanged("nReferenceStandardDeviationFormatUID");
				}
			}
		}

		[Column(Storage = "_nReference2StandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nReference2StandardDeviationUnitUID
		{
			get { return this._nReference2StandardDeviationUnitUID; }
			set
			{
				if ((this._nReference2StandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nReference2StandardDeviationUnitUID = value;
					this.SendPropertyChanged("nReference2StandardDeviationUnitUID");
				}
			}
		}

		[Column(Storage = "_nReference2StandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nReference2StandardDeviationFormatUID
		{
			get { return this._nReference2StandardDeviationFormatUID; }
			set
			{
				if ((this._nReference2StandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nReference2StandardDeviationFormatUID = value;
					this.SendPropertyChanged("nReference2StandardDeviationFormatUID");
				}
			}
		}

		[Column(Storage = "_nReferenceRawStandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nReferenceRawStandardDeviationUnitUID
		{
			get { return this._nReferenceRawStandardDeviationUnitUID; }
			set
			{
				if ((this._nReferenceRawStandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRawStandardDeviationUnitUID = value;
					this.SendPropertyChanged("nReferenceRawStandardDeviationUnitUID");
				}
			}
		}

		[Column(Storage = "_nReferenceRawStandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nReferenceRawStandardDeviationFormatUID
		{
			get { return this._nReferenceRawStandardDeviationFormatUID; }
			set
			{
				if ((this._nReferenceRawStandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRawStandardDeviationFormatUID = value;
					this.SendPropertyChanged("nReferenceRawStandardDeviationFormatUID");
				}
			}
		}

		[Column(Storage = "_nReferenceRaw2StandardDeviationUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nReferenceRaw2StandardDeviationUnitUID
		{
			get { return this._nReferenceRaw2StandardDeviationUnitUID; }
			set
			{
				if ((this._nReferenceRaw2StandardDeviationUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRaw2StandardDeviationUnitUID = value;
					this.SendPropertyChanged("nReferenceRaw2StandardDeviationUnitUID");
				}
			}
		}

		[Column(Storage = "_nReferenceRaw2StandardDeviationFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nReferenceRaw2StandardDeviationFormatUID
		{
			get { return this._nReferenceRaw2StandardDeviationFormatUID; }
			set
			{
				if ((this._nReferenceRaw2StandardDeviationFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRaw2StandardDeviationFormatUID = value;
					this.SendPropertyChanged("nReferenceRaw2StandardDeviationFormatUID");
				}
			}
		}

		/// <summary>
		/// Unit id for the sample rate, which has its own unit and format pair like the standard
		/// deviations.
		/// </summary>
		[Column(Storage = "_nSampleRateUnitUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<Decimal> nSampleRateUnitUID
		{
			get { return this._nSampleRateUnitUID; }
			set
			{
				if ((this._nSampleRateUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nSampleRateUnitUID = value;
					this.SendPropertyChanged("nSampleRateUnitUID");
				}
			}
		}

		[Column(Storage = "_nSampleRateFormatUID", DbType = "Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<Decimal> nSampleRateFormatUID
		{
			get { return this._nSampleRateFormatUID; }
			set
			{
				if ((this._nSampleRateFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nSampleRateFormatUID = value;
					this.SendPropertyChanged("nSampleRateFormatUID");
				}
			}
		}

		/// <summary>
		/// Float column mapped to nullable Double; the unit and format for it come from the minimum
		/// UUT id pair.
		/// </summary>
		[Column(Storage = "_nMinimumUUT", DbType = "Float")]
		public System.Nullable<Double> nMinimumUUT
		{
			get { return this._nMinimumUUT; }
			set
			{
				// For Double, NaN != NaN is true, so assigning NaN over a stored NaN raises both
				// notifications every time. 0.0 and -0.0 compare equal and raise nothing.
				if ((this._nMinimumUUT != value))
				{
					this.SendPropertyChanging();
					this._nMinimumUUT = value;
					this.SendPropertyChanged("nMinimumUUT");
				}
			}
		}

		[Column(Storage = "_nMaximumUUT", DbType = "Float")]
		public System.Nullable<Double> nMaximumUUT
		{
			get { return this._nMaximumUUT; }
			set
			{
				if ((this._nMaximumUUT != value))
				{
					this.SendPropertyChanging();
					this._nMaximumUUT = value;
					this.SendPropertyChanged("nMaximumUUT");
				}
			}
		}

		[Column(Storage = "_nMinimumReference", DbType = "Float")]
		public System.Nullable<Double> nMinimumReference
		{
			get { return this._nMinimumReference; }
			set
			{
				if ((this._nMinimumReference != value))
				{
					this.SendPropertyChanging();
					this._nMinimumReference = value;
					this.SendPropertyChanged("nMinimumReference");
				}
			}
		}

		[Column(Storage = "_nMaximumReference", DbType = "Float")]
		public System.Nullable<Double> nMaximumReference
		{
			get { return this._nMaximumReference; }
			set
			{
				if ((this._nMaximumReference != value))
				{
					this.SendPropertyChanging();
					this._nMaximumReference = value;
					this.SendPropertyChanged("nMaximumReference");
				}
			}
		}

		[Column(Storage = "_nUUTStandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nUUTStandardDeviation
		{
			get { return this._nUUTStandardDeviation; }
			set
			{
				if ((this._nUUTStandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nUUTStandardDeviation = value;
					this.SendPropertyChanged("nUUTStandardDeviation");
				}
			}
		}

		[Column(Storage = "_nUUTRawStandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nUUTRawStandardDeviation
		{
			get { return this._nUUTRawStandardDeviation; }
			set
			{
				if ((this._nUUTRawStandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nUUTRawStandardDeviation = value;
					this.SendPropertyChanged("nUUTRawStandardDeviation");
				}
			}
		}

		[Column(Storage = "_nReferenceStandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nReferenceStandardDeviation
		{
			get { return this._nReferenceStandardDeviation; }
			set
			{
				if ((this._nReferenceStandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nReferenceStandardDeviation = value;
					this.SendPropertyChanged("nReferenceStandardDeviation");
				}
			}
		}

		[Column(Storage = "_nReference2StandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nReference2StandardDeviation
		{
			get { return this._nReference2StandardDeviation; }
			set
			{
				if ((this._nReference2StandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nReference2StandardDeviation = value;
					this.SendPropertyChanged("nReference2StandardDeviation");
				}
			}
		}

		[Column(Storage = "_nReferenceRawStandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nReferenceRawStandardDeviation
		{
			get { return this._nReferenceRawStandardDeviation; }
			set
			{
				if ((this._nReferenceRawStandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRawStandardDeviation = value;
					this.SendPropertyChanged("nReferenceRawStandardDeviation");
				}
			}
		}

		[Column(Storage = "_nReferenceRaw2StandardDeviation", DbType = "Float")]
		public System.Nullable<Double> nReferenceRaw2StandardDeviation
		{
			get { return this._nReferenceRaw2StandardDeviation; }
			set
			{
				if ((this._nReferenceRaw2StandardDeviation != value))
				{
					this.SendPropertyChanging();
					this._nReferenceRaw2StandardDeviation = value;
					this.SendPropertyChanged("nReferenceRaw2StandardDeviation");
				}
			}
		}

		/// <summary>
		/// Nullable, unlike the UUT and discarded counts, so null means no reference count was
		/// stored.
		/// </summary>
		[Column(Storage = "_nNumberOfSamplesReference", DbType = "Int")]
		public System.Nullable<Int32> nNumberOfSamplesReference
		{
			get { return this._nNumberOfSamplesReference; }
			set
			{
				if ((this._nNumberOfSamplesReference != value))
				{
					this.SendPropertyChanging();
					this._nNumberOfSamplesReference = value;
					this.SendPropertyChanged("nNumberOfSamplesReference");
				}
			}
		}

		/// <summary>
		/// Non-nullable, so an unset instance reports 0, and Insert and Update send 0 for it.
		/// </summary>
		[Column(Storage = "_nNumberOfSamplesUUT", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public Int32 nNumberOfSamplesUUT
		{
			get { return this._nNumberOfSamplesUUT; }
			set
			{
				if ((this._nNumberOfSamplesUUT != value))
				{
					this.SendPropertyChanging();
					this._nNumberOfSamplesUUT = value;
					this.SendPropertyChanged("nNumberOfSamplesUUT");
				}
			}
		}

		/// <summary>
		/// Non-nullable count; like the UUT count it defaults to 0.
		/// </summary>
		[Column(Storage = "_nNumberOfSamplesDiscarded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public Int32 nNumberOfSamplesDiscarded
		{
			get { return this._nNumberOfSamplesDiscarded; }
			set
			{
				if ((this._nNumberOfSamplesDiscarded != value))
				{
					this.SendPropertyChanging();
					this._nNumberOfSamplesDiscarded = value;
					this.SendPropertyChanged("nNumberOfSamplesDiscarded");
				}
			}
		}

		[Column(Storage = "_nSampleRate", DbType = "Float")]
		public System.Nullable<Double> nSampleRate
		{
			get { return this._nSampleRate; }
			set
			{
				if ((this._nSampleRate != value))
				{
					this.SendPropertyChanging();
					this._nSampleRate = value;
					this.SendPropertyChanged("nSampleRate");
				}
			}
		}

		/// <summary>
		/// Nullable Float; it has no unit or format ids of its own.
		/// </summary>
		[Column(Storage = "_nChiSquared", DbType = "Float")]
		public System.Nullable<Double> nChiSquared
		{
			get { return this._nChiSquared; }
			set
			{
				if ((this._nChiSquared != value))
				{
					this.SendPropertyChanging();
					this._nChiSquared = value;
					this.SendPropertyChanged("nChiSquared");
				}
			}
		}

		/// <summary>
		/// Flag stored as Int NOT NULL and passed as an integer by Insert and Update. An unset
		/// instance sends 0.
		/// </summary>
		[Column(Storage = "_lNoisy", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public Int32 lNoisy
		{
			get { return this._lNoisy; }
			set
			{
				if ((this._lNoisy != value))
				{
					this.SendPropertyChanging();
					this._lNoisy = value;
					this.SendPropertyChanged("lNoisy");
				}
			}
		}

		[Column(Storage = "_lReliable", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public Int32 lReliable
		{
			get { return this._lReliable; }
			set
			{
				if ((this._lReliable != value))
				{
					this.SendPropertyChanging();
					this._lReliable = value;
					this.SendPropertyChanged("lReliable");
				}
			}
		}

		/// <summary>
		/// Overrides a base member, so base model code reads this flag through the mapped column.
		/// GetList with includeInactive false keeps only rows where it is non-zero.
		/// </summary>
		[Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public override Int32 lActive
		{
			get { return this._lActive; }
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

		/// <summary>
		/// GetList with includeInactive false keeps only rows where this is exactly 0, whatever
		/// lActive holds.
		/// </summary>
		[Column(Storage = "_lDeleted", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public override Int32 lDeleted
		{
			get { return this._lDeleted; }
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
		/// Overrides a base member; passed by Insert and Update in the flag group after lDeleted.
		/// </summary>
		[Column(Storage = "_lApproved", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public override Int32 lApproved
		{
			get { return this._lApproved; }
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

		[Column(Storage = "_lAdded", DbType = "Int NOT NULL", CanBeNull = false)]
		[Required()]
		public override Int32 lAdded
		{
			get { return this._lAdded; }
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
		/// Overrides a base member. Insert passes it with nAddUserUID after UpdateControlFields has
		/// run.
		/// </summary>
		[Column(Storage = "_nAddFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		public override Decimal nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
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

		[Column(Storage = "_nAddUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		public override Decimal nAddUserUID
		{
			get { return this._nAddUserUID; }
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
		/// Mapped but not passed to the insert procedure; only the add facility and user are sent.
		/// </summary>
		[Column(Storage = "_tAddTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required()]
		public override System.DateTime tAddTime
		{
			get { return this._tAddTime; }
			set
			{
				// DateTime equality compares ticks only. Assigning the same instant with a
				// different Kind therefore leaves both the old value and its Kind in place and
				// raises nothing.
				if ((this._tAddTime != value))
				{
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

		/// <summary>
		/// Passed by Update after UpdateControlFields, and by Delete exactly as it stands on the
		/// object.
		/// </summary>
		[Column(Storage = "_nUpdateFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		public override Decimal nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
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

		[Column(Storage = "_nUpdateUserUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
		[Required()]
		public override Decimal nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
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

		/// <summary>
		/// Mapped but not sent by Update; only the update facility and user go to the procedure.
		/// </summary>
		[Column(Storage = "_tUpdateTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required()]
		public override System.DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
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
		/// Non-nullable, so an unset instance holds DateTime.MinValue. None of the three procedures
		/// receives it.
		/// </summary>
		[Column(Storage = "_tMobileTime", DbType = "DateTime NOT NULL", CanBeNull = false)]
		[Required()]
		public override System.DateTime tMobileTime
		{
			get { return this._tMobileTime; }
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
		/// The only nullable time column, so null is a valid stored state. No procedure in this
		/// class sends it.
		/// </summary>
		[Column(Storage = "_tSystemUpdateTime", DbType = "DateTime")]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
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
		/// Passed as the last value argument by both the insert and the update procedure.
		/// </summary>
		[Column(Storage = "_nImportUID", DbType = "Decimal(18,0)")]
		public System.Nullable<Decimal> nImportUID
		{
			get { return this._nImportUID; }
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
		#region Associations

		/// <summary>
		/// Eleven Unit associations follow, told apart by the numeric suffix on Name. Each joins
		/// one nullable unit id column to nUnitUID. EditorBrowsable Never hides them from
		/// IntelliSense, and ScriptIgnore and JsonIgnore keep them, and the objects behind them,
		/// out of both serializers.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic", Storage="_MaximumReferenceUnit", ThisKey="nMaximumReferenceUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit MaximumReferenceUnit
		{
			get { return this._MaximumReferenceUnit; }
			set
			{
				// Plain assignment: no notifications are raised and nMaximumReferenceUnitUID is
				// not updated. Setting a different Unit here therefore leaves unchanged the id
				// that Insert and Update send.
				this._MaximumReferenceUnit = value;
			}
		}
		/// <summary>
		/// Joins nMaximumUUTUnitUID, despite sitting next to the reference association in this
		/// list.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic1", Storage="_MaximumUUTUnit", ThisKey="nMaximumUUTUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit MaximumUUTUnit
		{
			get { return this._MaximumUUTUnit; }
			set
			{
				this._MaximumUUTUnit = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic2", Storage="_MinimumReferenceUnit", ThisKey="nMinimumReferenceUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit MinimumReferenceUnit
		{
			get { return this._MinimumReferenceUnit; }
			set
			{
				this._MinimumReferenceUnit = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic3", Storage="_MinimumUUTUnit", ThisKey="nMinimumUUTUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit MinimumUUTUnit
		{
			get { return this._MinimumUUTUnit; }
			set
			{
				this._MinimumUUTUnit = value;
			}
		}
		/// <summary>
		/// Second reference standard deviation unit, joined on its own id column, separate from the
		/// first reference one.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic4", Storage="_Reference2StandardDeviationUnit", ThisKey="nReference2StandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit Reference2StandardDeviationUnit
		{
			get { return this._Reference2StandardDeviationUnit; }
			set
			{
				this._Reference2StandardDeviationUnit = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic5", Storage="_ReferenceRaw2StandardDeviationUnit", ThisKey="nReferenceRaw2StandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit ReferenceRaw2StandardDeviationUnit
		{
			get { return this._ReferenceRaw2StandardDeviationUnit; }
			set
			{
				this._ReferenceRaw2StandardDeviationUnit = value;
			}
		}
		/// <summary>
		/// Raw reference standard deviation unit; its id column is the one passed to the
		/// procedures.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic6", Storage="_ReferenceRawStandardDeviationUnit", ThisKey="nReferenceRawStandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit ReferenceRawStandardDeviationUnit
		{
			get { return this._ReferenceRawStandardDeviationUnit; }
			set
			{
				this._ReferenceRawStandardDeviationUnit = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic7", Storage="_ReferenceStandardDeviationUnit", ThisKey="nReferenceStandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit ReferenceStandardDeviationUnit
		{
			get { return this._ReferenceStandardDeviationUnit; }
			set
			{
				this._ReferenceStandardDeviationUnit = value;
			}
		}
		/// <summary>
		/// Sample rate unit; assigning it leaves nSampleRateUnitUID unchanged.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic8", Storage="_SampleRateUnit", ThisKey="nSampleRateUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit SampleRateUnit
		{
			get { return this._SampleRateUnit; }
			set
			{
				this._SampleRateUnit = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic9", Storage="_UUTRawStandardDeviationUnit", ThisKey="nUUTRawStandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit UUTRawStandardDeviationUnit
		{
			get { return this._UUTRawStandardDeviationUnit; }
			set
			{
				this._UUTRawStandardDeviationUnit = value;
			}
		}
		/// <summary>
		/// Last of the Unit associations, joined on nUUTStandardDeviationUnitUID.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Unit_PointStatistic10", Storage="_UUTStandardDeviationUnit", ThisKey="nUUTStandardDeviationUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Unit UUTStandardDeviationUnit
		{
			get { return this._UUTStandardDeviationUnit; }
			set
			{
				this._UUTStandardDeviationUnit = value;
			}
		}
		
		/// <summary>
		/// Eleven Format associations mirror the Unit ones. Each joins one nullable format id to
		/// nFormatUID and has the same plain setter, which never changes the id column.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic", Storage="_MaximumReferenceFormat", ThisKey="nMaximumReferenceFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format MaximumReferenceFormat
		{
			get { return this._MaximumReferenceFormat; }
			set
			{
				this._MaximumReferenceFormat = value;
			}
		}
		/// <summary>
		/// Joins nMaximumUUTFormatUID; like every association here it is skipped by both
		/// serializers.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic1", Storage="_MaximumUUTFormat", ThisKey="nMaximumUUTFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format MaximumUUTFormat
		{
			get { return this._MaximumUUTFormat; }
			set
			{
				this._MaximumUUTFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic2", Storage="_MinimumReferenceFormat", ThisKey="nMinimumReferenceFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format MinimumReferenceFormat
		{
			get { return this._MinimumReferenceFormat; }
			set
			{
				this._MinimumReferenceFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic3", Storage="_MinimumUUTFormat", ThisKey="nMinimumUUTFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format MinimumUUTFormat
		{
			get { return this._MinimumUUTFormat; }
			set
			{
				this._MinimumUUTFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic4", Storage="_Reference2StandardDeviationFormat", ThisKey="nReference2StandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format Reference2StandardDeviationFormat
		{
			get { return this._Reference2StandardDeviationFormat; }
			set
			{
				this._Reference2StandardDeviationFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic5", Storage="_ReferenceRaw2StandardDeviationFormat", ThisKey="nReferenceRaw2StandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format ReferenceRaw2StandardDeviationFormat
		{
			get { return this._ReferenceRaw2StandardDeviationFormat; }
			set
			{
				this._ReferenceRaw2StandardDeviationFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic6", Storage="_ReferenceRawStandardDeviationFormat", ThisKey="nReferenceRawStandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format ReferenceRawStandardDeviationFormat
		{
			get { return this._ReferenceRawStandardDeviationFormat; }
			set
			{
				this._ReferenceRawStandardDeviationFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic7", Storage="_ReferenceStandardDeviationFormat", ThisKey="nReferenceStandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format ReferenceStandardDeviationFormat
		{
			get { return this._ReferenceStandardDeviationFormat; }
			set
			{
				this._ReferenceStandardDeviationFormat = value;
			}
		}
		/// <summary>
		/// Sample rate format, paired with SampleRateUnit above.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic8", Storage="_SampleRateFormat", ThisKey="nSampleRateFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format SampleRateFormat
		{
			get { return this._SampleRateFormat; }
			set
			{
				this._SampleRateFormat = value;
			}
		}
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic9", Storage="_UUTRawStandardDeviationFormat", ThisKey="nUUTRawStandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format UUTRawStandardDeviationFormat
		{
			get { return this._UUTRawStandardDeviationFormat; }
			set
			{
				this._UUTRawStandardDeviationFormat = value;
			}
		}
		/// <summary>
		/// Last of the Format associations, joined on nUUTStandardDeviationFormatUID.
		/// </summary>
		[System.Data.Linq.Mapping.Association(Name="Format_PointStatistic10", Storage="_UUTStandardDeviationFormat", ThisKey="nUUTStandardDeviationFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		public Format UUTStandardDeviationFormat
		{
			get { return this._UUTStandardDeviationFormat; }
			set
			{
				this._UUTStandardDeviationFormat = value;
			}
		}
		
		/// <summary>
		/// The only association on a required column: it joins nPointUID to the Point's own
		/// nPointUID. It is hidden from IntelliSense and serialization like the others.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ScriptIgnore(), JsonIgnore()]
		[System.Data.Linq.Mapping.Association(Name = "Point_PointStatistic", Storage = "_Point", ThisKey = "nPointUID", OtherKey = "nPointUID", IsForeignKey = true)]
		public Point Point
		{
			get { return this._Point; }
			set
			{
				// Assigning a Point does not change nPointUID. To change which point Insert or
				// Update writes, set the id column instead.
				this._Point = value;
			}
		}

		#endregion
}
}
