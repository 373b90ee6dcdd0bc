/*
 * Point maps one row of dbo.Points for LINQ to SQL and adds static data-access helpers that either
 * open their own NorbetraWebDataContext or use one the caller passes in. Reads use stored
 * procedures to fetch one row or a list, or use a LINQ to SQL query on db.Points when the caller
 * supplies a predicate. Every list is materialized before the context is disposed. Writes override
 * the base Insert, Update and Delete: Insert and Update first stamp the control fields through the
 * base class, then pass the columns to a stored procedure, and Insert copies the generated key
 * back. Each column property raises change notifications only when its value actually changes,
 * while the association properties are plain references that raise none.
 */
namespace bravator.Models
{
	using Newtonsoft.Json;
	using bravator.Helpers;
	using System;
    using System.Collections.Generic;
	using System.Data.Linq.Mapping;
	using System.Data.Services.Common;
    using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
    using System.Web.Script.Serialization;
	
	/// <summary>
	/// Maps the class onto dbo.Points for LINQ to SQL, and DataServiceKey names nPointUID as the
	/// key a WCF Data Services feed uses to identify an entity. Both name the same column that
	/// PrimaryKeyName returns below, so renaming the key means changing all three.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Points")]
    [DataServiceKey("nPointUID")]
    public class Point : MetTrackModel
    {
		/// <summary>
		/// Backing fields for the mapped columns. Each ColumnAttribute below points at its field
		/// through Storage, so LINQ to SQL writes these fields directly when it materializes a row
		/// from a query, which bypasses the setters and their notifications.
		/// </summary>
		private decimal _nPointUID;
		private decimal _nCallSheetResultUID;
		private System.Nullable<decimal> _nManualTemplateRowUID;
		private System.Nullable<decimal> _nUUTUnitUID;
		private System.Nullable<decimal> _nUUTFormatUID;
		private System.Nullable<decimal> _nReferenceUnitUID;
		private System.Nullable<decimal> _nReferenceFormatUID;
		private System.Nullable<decimal> _nCardinalPointUnitUID;
		private System.Nullable<decimal> _nCardinalPointFormatUID;
		private System.Nullable<decimal> _nCorrectionUnitUID;
		private System.Nullable<decimal> _nCorrectionFormatUID;
		private System.Nullable<decimal> _nUUTRangeUnitUID;
		private System.Nullable<decimal> _nUUTRangeFormatUID;
		private System.Nullable<decimal> _nSystemAccuracyUnitUID;
		private System.Nullable<decimal> _nSystemAccuracyFormatUID;
		private System.Nullable<decimal> _nTemplateItemUID;
		private System.Nullable<int> _nPointOrdinal;
		private System.Nullable<System.DateTime> _tPointDateTime;
		private string _cPointLabel;
		private string _cPointStatusFlags;
		private string _cPointPassFailStatus;
		private string _cFunctionSelectCode;
		private System.Nullable<double> _nUUT;
		private System.Nullable<double> _nReference;
		private System.Nullable<double> _nCardinalPoint;
		private System.Nullable<double> _nCorrection;
		private string _cPointDescription;
		private string _cRemarks;
		private string _cOverrideRemarks;
		private string _cDesignation;
		private string _cTagId;
		private System.Nullable<double> _nUUTRange;
		private System.Nullable<double> _nSetTime;
		private string _cCondition;
		private System.Nullable<double> _nSystemAccuracy;
		private System.Nullable<decimal> _nClaim;
		/// <summary>
		/// The l-prefixed int fields act as flags. The list filter below tests lDeleted against 0
		/// and lActive against nonzero, so any nonzero value counts as set, not just 1.
		/// </summary>
		private int _lAccredited;
		private int _lPrinted;
		private int _lUUTIsFixed;
		private int _lOverride;
		private int _lHeader;
		private int _lActive;
		private int _lDeleted;
		private int _lApproved;
		private int _lAdded;
		/// <summary>
		/// Add and update stamp values. Their properties override members of MetTrackModel, so the
		/// base class can read and write them through its own type when it stamps a record.
		/// </summary>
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
		/// Targets of the associations declared at the end: one call sheet result, one manual
		/// template row, and six Format and six Unit references. They are plain object references
		/// rather than EntityRef wrappers.
		/// </summary>
		private CallSheetResult _CallSheetResult;
		private ManualTemplateRow _ManualTemplateRow;
		private Format _CardinalPointFormat;
		private Unit _CardinalPointUnit;
		private Format _CorrectionFormat;
		private Unit _CorrectionUnit;
		private Format _ReferenceFormat;
		private Unit _ReferenceUnit;
		private Format _SystemAccuracyFormat;
		private Unit _SystemAccuracyUnit;
		private Format _UUTFormat;
		private Format _UUTRangeFormat;
		private Unit _UUTRangeUnit;
		private Unit _UUTUnit;
    	
		/// <summary>
		/// Runs once, before Point is first used, and registers a provider so that anything reading
		/// attributes through TypeDescriptor also sees attributes placed on an associated metadata
		/// class named by MetadataTypeAttribute. Without it, only attributes written directly on
		/// this class are reported.
		/// </summary>
		static Point()
		{
    		TypeDescriptor.AddProvider(
        		new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Point)), typeof(Point));
		}
		
		public Point()
		{
			// The key starts at -1 and is written to the field rather than the property, so
			// constructing a Point raises no change notifications. Insert later replaces it with
			// the key the insert procedure returns.
			this._nPointUID = new decimal(-1);
		}

        /// <summary>
        /// Both ignore attributes keep this metadata property out of JSON produced by
        /// JavaScriptSerializer and Json.NET. The same applies to PrimaryKeyName and PrimaryKey
        /// below.
        /// </summary>
        [ScriptIgnore]
        [JsonIgnore]
        public override string TableName
        {
            // The table name without the dbo schema prefix that the TableAttribute uses.
            get { return "Points"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override string PrimaryKeyName
        {
            // Must match the key column named in the nPointUID ColumnAttribute and in
            // DataServiceKey.
            get { return "nPointUID"; }
        }

        [ScriptIgnore]
        [JsonIgnore]
        public override decimal PrimaryKey
        {
            // Reads through the property, so a Point that has not been inserted reports -1 here.
            get { return this.nPointUID; }
        }

        /// <summary>
        /// Opens a context only for this call and disposes it on return. Use the internal overload
        /// to reuse a context the caller already holds.
        /// </summary>
        public static decimal GetNewUID()
        {
            //-- Get the next UID from the the controlling table.
            using (var db = new NorbetraWebDataContext())
            {
                // The value is parsed inside the using block, so it is fully computed before the
                // context is disposed.
                return GetNewUID(db);
            }
        }

        internal static decimal GetNewUID(NorbetraWebDataContext db)
        {
            // Output buffer for the procedure; it receives the next key as text through the ref
            // argument.
            string nextUID = "";
            //-- Get the next UID from the the controlling table.
            db.spl_NextUID("Points", "", false, ref nextUID);
            // decimal.Parse uses the current culture and throws FormatException if the returned
            // text is not a number; for example, "1042" becomes 1042m.
            return decimal.Parse(nextUID);
        }

        public static Point Retrieve(decimal id)
        {
            using (var db = new NorbetraWebDataContext())
            {
                // The row is already read when the using block disposes the context, because the
                // inner overload calls FirstOrDefault before returning.
                return Retrieve(id, db);
            }
        }

        internal static Point Retrieve(decimal id, NorbetraWebDataContext db)
        {
            // FirstOrDefault returns null when no row matches the id and ignores any rows after
            // the first, so callers must check for null before using the result.
            return db.spl_Points_RETRIEVE(id).FirstOrDefault<Point>();
        }

        /// <summary>
        /// Although the return type is IQueryable, the rows come from a disposed context and are
        /// already in memory, as the inner overload explains.
        /// </summary>
        public static IQueryable<Point> GetList(bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Point> GetList(bool includeInactive, NorbetraWebDataContext db)
        {
            // ToList runs the procedure and copies the rows into memory before the public overload
            // disposes the context. AsQueryable then wraps that list, so later Where or OrderBy
            // calls run with LINQ to Objects and never reach the database. Whether inactive rows
            // are left out is decided only by the procedure, which receives 1 to include them and
            // 0 otherwise.
            return db.spl_Points_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Opens its own context. The inner overload materializes the rows with ToList, so they are
        /// usable after that context is disposed.
        /// </summary>
        public static IEnumerable<Point> GetList(Expression<Func<Point, bool>> predicate, bool includeInactive = false)
        {
            using (var db = new NorbetraWebDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// LINQ to SQL translates the predicate into SQL against the Points table, so it may only
        /// use members and methods that LINQ to SQL can translate. Anything else fails with
        /// NotSupportedException when ToList runs, not when the query is built.
        /// </summary>
        internal static IEnumerable<Point> GetList(Expression<Func<Point, bool>> predicate, bool includeInactive, NorbetraWebDataContext db)
        {
            if (includeInactive)
            {
                // With includeInactive set, the predicate is the only filter, so deleted and
                // inactive rows come back too.
                return (from ob in db.Points.Where(predicate) select ob).ToList();
            }
            else
            {
                // Adds the active-row rule to the same SQL query: a row is kept only when lDeleted
                // is 0 and lActive is nonzero. For example, lActive 1 with lDeleted 0 is kept,
                // while lActive 0 with lDeleted 0 and lActive 1 with lDeleted 1 are both dropped.
                return (from ob in db.Points.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob).ToList();
            }
        }

        override internal decimal Insert(NorbetraWebDataContext db)
        {
            // Stamps the add control fields through the base class before the argument list is
            // read, so the procedure receives the stamped nAddFacilityUID and nAddUserUID. Calling
            // it after the procedure call would send the values as they stood before stamping.
            base.UpdateControlFields(db, StampType.AddStamp);
			// Output parameter for the generated key; the procedure overwrites this 0 through ref.
			decimal? _pointUid = 0;
            // nPointUID is not passed because the ColumnAttribute marks it as generated by the
            // database. The update stamps, tAddTime, tMobileTime and tSystemUpdateTime are not
            // among the arguments either.
            db.spl_Points_INSERT(nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref _pointUid);
			// Value throws InvalidOperationException if the procedure leaves the output null.
			// Otherwise the new key goes through the property, so listeners see nPointUID change,
			// for example from -1 to the generated value.
			this.nPointUID = _pointUid.Value;
            // Returns the same key just stored on the object, so callers can use either one.
            return _pointUid.Value;
        }

        override internal bool Update(NorbetraWebDataContext db)
        {
            // Stamps the update control fields first, for the same reason as in Insert: the
            // procedure reads nUpdateFacilityUID and nUpdateUserUID from the object while the
            // arguments are built.
            base.UpdateControlFields(db, StampType.UpdateStamp);
            // The key comes first to identify the row, followed by every column Insert sends. It
            // then sends the update facility and user instead of the add ones, so the add stamp is
            // never resent on update.
            db.spl_Points_UPDATE(nPointUID
			, nCallSheetResultUID
			, nManualTemplateRowUID
			, nUUTUnitUID
			, nUUTFormatUID
			, nReferenceUnitUID
			, nReferenceFormatUID
			, nCardinalPointUnitUID
			, nCardinalPointFormatUID
			, nCorrectionUnitUID
			, nCorrectionFormatUID
			, nUUTRangeUnitUID
			, nUUTRangeFormatUID
			, nSystemAccuracyUnitUID
			, nSystemAccuracyFormatUID
			, nTemplateItemUID
			, nPointOrdinal
			, tPointDateTime
			, cPointLabel
			, cPointStatusFlags
			, cPointPassFailStatus
			, cFunctionSelectCode
			, nUUT
			, nReference
			, nCardinalPoint
			, nCorrection
			, cPointDescription
			, cRemarks
			, cOverrideRemarks
			, cDesignation
			, cTagId
			, nUUTRange
			, nSetTime
			, cCondition
			, nSystemAccuracy
			, nClaim
			, lAccredited
			, lPrinted
			, lUUTIsFixed
			, lOverride
			, lHeader
			, lActive
			, lDeleted
			, lApproved
			, lAdded
			, nUpdateFacilityUID
			, nUpdateUserUID
			, nImportUID
			);

            // Always true; a failed update can surface only as an exception from the procedure
            // call.
            return true;
        }

        /// <summary>
        /// Delete does not call UpdateControlFields, so the procedure receives nUpdateUserUID and
        /// nUpdateFacilityUID as they already stand on the object, for example from the last
        /// Retrieve or Update.
        /// </summary>
        override internal byte Delete(NorbetraWebDataContext db)
        {
            // Output flag; the procedure writes its result here through ref, replacing the initial
            // 0.
            byte? _isError = 0;
            db.spl_Points_DELETE(nPointUID, nUpdateUserUID, nUpdateFacilityUID, ref _isError);
            // Returns the procedure's result byte unchanged. Value throws
            // InvalidOperationException if the procedure leaves it null.
            return _isError.Value;
        }

		#region Column Accessible Properties
		/// <summary>
		/// IsDbGenerated tells LINQ to SQL that the database supplies this value. UpdateCheck.Never
		/// keeps the key out of any optimistic concurrency comparison that LINQ to SQL would build.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPointUID", DbType="Decimal(18,0) NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[Required]
		public decimal nPointUID
		{
			get
			{
				return this._nPointUID;
			}
			set
			{
				// The inequality test means assigning the value already held raises no events.
				// Every column setter below uses the same order: SendPropertyChanging before the
				// field is written, then SendPropertyChanged with the property name after.
				if ((this._nPointUID != value))
				{
					this.SendPropertyChanging();
					this._nPointUID = value;
					this.SendPropertyChanged("nPointUID");
				}
			}
		}
		
		/// <summary>
		/// Required cannot catch a missing value on a non-nullable decimal, because it is never
		/// null. A Point whose nCallSheetResultUID is never assigned carries 0 into Insert.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetResultUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[ForeignKey("CallSheetResult", "CallSheetResults", "nCallSheetResultUID")]
		public decimal nCallSheetResultUID
		{
			get
			{
				return this._nCallSheetResultUID;
			}
			set
			{
				if ((this._nCallSheetResultUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetResultUID = value;
					this.SendPropertyChanged("nCallSheetResultUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nManualTemplateRowUID", DbType="Decimal(18,0)")]
		[ForeignKey("ManualTemplateRow", "ManualTemplateRows", "nManualTemplateRowUID")]
		public System.Nullable<decimal> nManualTemplateRowUID
		{
			get
			{
				return this._nManualTemplateRowUID;
			}
			set
			{
				// With nullable operands, null to null counts as unchanged, while null to 5 or 5
				// to null counts as a change and raises both events.
				if ((this._nManualTemplateRowUID != value))
				{
					this.SendPropertyChanging();
					this._nManualTemplateRowUID = value;
					this.SendPropertyChanged("nManualTemplateRowUID");
				}
			}
		}
		
		/// <summary>
		/// One of six Unit and Format key pairs, for UUT, Reference, CardinalPoint, Correction,
		/// UUTRange and SystemAccuracy. Each key has its own association property at the end of the
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUTUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nUUTUnitUID
		{
			get
			{
				return this._nUUTUnitUID;
			}
			set
			{
				if ((this._nUUTUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTUnitUID = value;
					this.SendPropertyChanged("nUUTUnitUID");
				}
			}
		}
		
		/// <summary>
		/// Format counterpart of nUUTUnitUID; it links to the UUTFormat association through
		/// ThisKey.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUTFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nUUTFormatUID
		{
			get
			{
				return this._nUUTFormatUID;
			}
			set
			{
				if ((this._nUUTFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTFormatUID = value;
					this.SendPropertyChanged("nUUTFormatUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nReferenceUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nReferenceUnitUID
		{
			get
			{
				return this._nReferenceUnitUID;
			}
			set
			{
				if ((this._nReferenceUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceUnitUID = value;
					this.SendPropertyChanged("nReferenceUnitUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nReferenceFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nReferenceFormatUID
		{
			get
			{
				return this._nReferenceFormatUID;
			}
			set
			{
				if ((this._nReferenceFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nReferenceFormatUID = value;
					this.SendPropertyChanged("nReferenceFormatUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCardinalPointUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nCardinalPointUnitUID
		{
			get
			{
				return this._nCardinalPointUnitUID;
			}
			set
			{
				if ((this._nCardinalPointUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nCardinalPointUnitUID = value;
					this.SendPropertyChanged("nCardinalPointUnitUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCardinalPointFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nCardinalPointFormatUID
		{
			get
			{
				return this._nCardinalPointFormatUID;
			}
			set
			{
				if ((this._nCardinalPointFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nCardinalPointFormatUID = value;
					this.SendPropertyChanged("nCardinalPointFormatUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCorrectionUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nCorrectionUnitUID
		{
			get
			{
				return this._nCorrectionUnitUID;
			}
			set
			{
				if ((this._nCorrectionUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nCorrectionUnitUID = value;
					this.SendPropertyChanged("nCorrectionUnitUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCorrectionFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nCorrectionFormatUID
		{
			get
			{
				return this._nCorrectionFormatUID;
			}
			set
			{
				if ((this._nCorrectionFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nCorrectionFormatUID = value;
					this.SendPropertyChanged("nCorrectionFormatUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUTRangeUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nUUTRangeUnitUID
		{
			get
			{
				return this._nUUTRangeUnitUID;
			}
			set
			{
				if ((this._nUUTRangeUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTRangeUnitUID = value;
					this.SendPropertyChanged("nUUTRangeUnitUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUTRangeFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nUUTRangeFormatUID
		{
			get
			{
				return this._nUUTRangeFormatUID;
			}
			set
			{
				if ((this._nUUTRangeFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nUUTRangeFormatUID = value;
					this.SendPropertyChanged("nUUTRangeFormatUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSystemAccuracyUnitUID", DbType="Decimal(18,0)")]
		[ForeignKey("Unit", "Units", "nUnitUID")]
		public System.Nullable<decimal> nSystemAccuracyUnitUID
		{
			get
			{
				return this._nSystemAccuracyUnitUID;
			}
			set
			{
				if ((this._nSystemAccuracyUnitUID != value))
				{
					this.SendPropertyChanging();
					this._nSystemAccuracyUnitUID = value;
					this.SendPropertyChanged("nSystemAccuracyUnitUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSystemAccuracyFormatUID", DbType="Decimal(18,0)")]
		[ForeignKey("Format", "Formats", "nFormatUID")]
		public System.Nullable<decimal> nSystemAccuracyFormatUID
		{
			get
			{
				return this._nSystemAccuracyFormatUID;
			}
			set
			{
				if ((this._nSystemAccuracyFormatUID != value))
				{
					this.SendPropertyChanging();
					this._nSystemAccuracyFormatUID = value;
					this.SendPropertyChanged("nSystemAccuracyFormatUID");
				}
			}
		}
		
		/// <summary>
		/// Unlike the unit, format, call sheet result and manual template row keys, this key has no
		/// ForeignKey attribute and no association property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nTemplateItemUID", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nTemplateItemUID
		{
			get
			{
				return this._nTemplateItemUID;
			}
			set
			{
				if ((this._nTemplateItemUID != value))
				{
					this.SendPropertyChanging();
					this._nTemplateItemUID = value;
					this.SendPropertyChanged("nTemplateItemUID");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a Point can carry no ordinal; any ordering by this value must decide where
		/// nulls go.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nPointOrdinal", DbType="Int")]
		public System.Nullable<int> nPointOrdinal
		{
			get
			{
				return this._nPointOrdinal;
			}
			set
			{
				if ((this._nPointOrdinal != value))
				{
					this.SendPropertyChanging();
					this._nPointOrdinal = value;
					this.SendPropertyChanged("nPointOrdinal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tPointDateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> tPointDateTime
		{
			get
			{
				return this._tPointDateTime;
			}
			set
			{
				// Nullable<DateTime> equality compares ticks only and ignores Kind, so assigning
				// the same instant with a different Kind raises no events.
				if ((this._tPointDateTime != value))
				{
					this.SendPropertyChanging();
					this._tPointDateTime = value;
					this.SendPropertyChanged("tPointDateTime");
				}
			}
		}
		
		/// <summary>
		/// StringLength mirrors the NVarChar(150) column. The setter does not check length, so only
		/// validation that reads the attribute rejects a longer label.
		/// </summary>
		[StringLength(150)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPointLabel", DbType="NVarChar(150)")]
		public string cPointLabel
		{
			get
			{
				return this._cPointLabel;
			}
			set
			{
				// String inequality compares values with case sensitivity, so "a" to "A" raises
				// events, and so does null to an empty string.
				if ((this._cPointLabel != value))
				{
					this.SendPropertyChanging();
					this._cPointLabel = value;
					this.SendPropertyChanged("cPointLabel");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) and StringLength(50) agree here, as they do for every string column in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPointStatusFlags", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cPointStatusFlags
		{
			get
			{
				return this._cPointStatusFlags;
			}
			set
			{
				if ((this._cPointStatusFlags != value))
				{
					this.SendPropertyChanging();
					this._cPointStatusFlags = value;
					this.SendPropertyChanged("cPointStatusFlags");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPointPassFailStatus", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cPointPassFailStatus
		{
			get
			{
				return this._cPointPassFailStatus;
			}
			set
			{
				if ((this._cPointPassFailStatus != value))
				{
					this.SendPropertyChanging();
					this._cPointPassFailStatus = value;
					this.SendPropertyChanged("cPointPassFailStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFunctionSelectCode", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cFunctionSelectCode
		{
			get
			{
				return this._cFunctionSelectCode;
			}
			set
			{
				if ((this._cFunctionSelectCode != value))
				{
					this.SendPropertyChanging();
					this._cFunctionSelectCode = value;
					this.SendPropertyChanged("cFunctionSelectCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUT", DbType="Float")]
		public System.Nullable<double> nUUT
		{
			get
			{
				return this._nUUT;
			}
			set
			{
				// Double comparison has one odd case: NaN is never equal to itself, so assigning
				// NaN when the field already holds NaN raises both events again.
				if ((this._nUUT != value))
				{
					this.SendPropertyChanging();
					this._nUUT = value;
					this.SendPropertyChanged("nUUT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nReference", DbType="Float")]
		public System.Nullable<double> nReference
		{
			get
			{
				return this._nReference;
			}
			set
			{
				if ((this._nReference != value))
				{
					this.SendPropertyChanging();
					this._nReference = value;
					this.SendPropertyChanged("nReference");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCardinalPoint", DbType="Float")]
		public System.Nullable<double> nCardinalPoint
		{
			get
			{
				return this._nCardinalPoint;
			}
			set
			{
				if ((this._nCardinalPoint != value))
				{
					this.SendPropertyChanging();
					this._nCardinalPoint = value;
					this.SendPropertyChanged("nCardinalPoint");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCorrection", DbType="Float")]
		public System.Nullable<double> nCorrection
		{
			get
			{
				return this._nCorrection;
			}
			set
			{
				if ((this._nCorrection != value))
				{
					this.SendPropertyChanging();
					this._nCorrection = value;
					this.SendPropertyChanged("nCorrection");
				}
			}
		}
		
		/// <summary>
		/// The longest string columns in this class, cPointDescription, cRemarks and
		/// cOverrideRemarks, each allow 300 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cPointDescription", DbType="NVarChar(300)")]
		[StringLength(300)]
		public string cPointDescription
		{
			get
			{
				return this._cPointDescription;
			}
			set
			{
				if ((this._cPointDescription != value))
				{
					this.SendPropertyChanging();
					this._cPointDescription = value;
					this.SendPropertyChanged("cPointDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cRemarks", DbType="NVarChar(300)")]
		[StringLength(300)]
		public string cRemarks
		{
			get
			{
				return this._cRemarks;
			}
			set
			{
				if ((this._cRemarks != value))
				{
					this.SendPropertyChanging();
					this._cRemarks = value;
					this.SendPropertyChanged("cRemarks");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cOverrideRemarks", DbType="NVarChar(300)")]
		[StringLength(300)]
		public string cOverrideRemarks
		{
			get
			{
				return this._cOverrideRemarks;
			}
			set
			{
				if ((this._cOverrideRemarks != value))
				{
					this.SendPropertyChanging();
					this._cOverrideRemarks = value;
					this.SendPropertyChanged("cOverrideRemarks");
				}
			}
		}
		
		/// <summary>
		/// The shortest string column, 10 characters.
		/// </summary>
		[StringLength(10)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDesignation", DbType="NVarChar(10)")]
		public string cDesignation
		{
			get
			{
				return this._cDesignation;
			}
			set
			{
				if ((this._cDesignation != value))
				{
					this.SendPropertyChanging();
					this._cDesignation = value;
					this.SendPropertyChanged("cDesignation");
				}
			}
		}
		
		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTagId", DbType="NVarChar(50)")]
		public string cTagId
		{
			get
			{
				return this._cTagId;
			}
			set
			{
				if ((this._cTagId != value))
				{
					this.SendPropertyChanging();
					this._cTagId = value;
					this.SendPropertyChanged("cTagId");
				}
			}
		}
		
		/// <summary>
		/// Stored as SQL Float, so values round-trip as double with the usual binary rounding,
		/// unlike the decimal key columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUUTRange", DbType="Float")]
		public System.Nullable<double> nUUTRange
		{
			get
			{
				return this._nUUTRange;
			}
			set
			{
				if ((this._nUUTRange != value))
				{
					this.SendPropertyChanging();
					this._nUUTRange = value;
					this.SendPropertyChanged("nUUTRange");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSetTime", DbType="Float")]
		public System.Nullable<double> nSetTime
		{
			get
			{
				return this._nSetTime;
			}
			set
			{
				if ((this._nSetTime != value))
				{
					this.SendPropertyChanging();
					this._nSetTime = value;
					this.SendPropertyChanged("nSetTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cCondition", DbType="NVarChar(50)")]
		[StringLength(50)]
		public string cCondition
		{
			get
			{
				return this._cCondition;
			}
			set
			{
				if ((this._cCondition != value))
				{
					this.SendPropertyChanging();
					this._cCondition = value;
					this.SendPropertyChanged("cCondition");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nSystemAccuracy", DbType="Float")]
		public System.Nullable<double> nSystemAccuracy
		{
			get
			{
				return this._nSystemAccuracy;
			}
			set
			{
				if ((this._nSystemAccuracy != value))
				{
					this.SendPropertyChanging();
					this._nSystemAccuracy = value;
					this.SendPropertyChanged("nSystemAccuracy");
				}
			}
		}
		
		/// <summary>
		/// The column has scale 0, so it holds whole numbers only, even though a decimal in memory
		/// can carry a fractional part.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nClaim", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nClaim
		{
			get
			{
				return this._nClaim;
			}
			set
			{
				if ((this._nClaim != value))
				{
					this.SendPropertyChanging();
					this._nClaim = value;
					this.SendPropertyChanged("nClaim");
				}
			}
		}
		
		/// <summary>
		/// Required, like the other int flags: a new Point carries 0 unless the flag is assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAccredited", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lAccredited
		{
			get
			{
				return this._lAccredited;
			}
			set
			{
				if ((this._lAccredited != value))
				{
					this.SendPropertyChanging();
					this._lAccredited = value;
					this.SendPropertyChanged("lAccredited");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lPrinted", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lPrinted
		{
			get
			{
				return this._lPrinted;
			}
			set
			{
				if ((this._lPrinted != value))
				{
					this.SendPropertyChanging();
					this._lPrinted = value;
					this.SendPropertyChanged("lPrinted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lUUTIsFixed", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lUUTIsFixed
		{
			get
			{
				return this._lUUTIsFixed;
			}
			set
			{
				if ((this._lUUTIsFixed != value))
				{
					this.SendPropertyChanging();
					this._lUUTIsFixed = value;
					this.SendPropertyChanged("lUUTIsFixed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lOverride", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lOverride
		{
			get
			{
				return this._lOverride;
			}
			set
			{
				if ((this._lOverride != value))
				{
					this.SendPropertyChanging();
					this._lOverride = value;
					this.SendPropertyChanged("lOverride");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lHeader", DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lHeader
		{
			get
			{
				return this._lHeader;
			}
			set
			{
				if ((this._lHeader != value))
				{
					this.SendPropertyChanging();
					this._lHeader = value;
					this.SendPropertyChanged("lHeader");
				}
			}
		}
		
		/// <summary>
		/// Overrides the base member. GetList with a predicate and includeInactive false keeps only
		/// rows where this is nonzero.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Overrides the base member. The predicate filter keeps a row only while this is exactly
		/// 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		/// Insert passes this after the add stamp; Update and Delete never send it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Sent by Update after the update stamp, and by Delete without any stamping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Non-null and mapped, but neither Insert nor Update passes it. A Point built in code
		/// keeps default(DateTime) here unless something sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Nullable mapped column that is read from the database but not passed to any of the write
		/// procedures here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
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
		/// Passed to both Insert and Update, so clearing it on the object clears it on the next
		/// save.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="Decimal(18,0)")]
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
		
		#region Foreign Key Accessible Properties
		/// <summary>
		/// Plain get and set: assigning the related object neither changes nCallSheetResultUID nor
		/// raises events, so the two can disagree until the key is set as well. ThisKey and
		/// OtherKey pair the local column with the related key. The ignore attributes keep
		/// serializers from walking into the related object, and EditorBrowsable hides the property
		/// from IntelliSense.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheetResult_Point", Storage="_CallSheetResult", ThisKey="nCallSheetResultUID", OtherKey="nCallSheetResultUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public CallSheetResult CallSheetResult
		{
			get
			{
				return this._CallSheetResult;
			}
			set
			{
				this._CallSheetResult = value;
			}
		}
		
		/// <summary>
		/// Nullable key, so this reference may stay null for a point with no manual template row.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ManualTemplateRow_Point", Storage="_ManualTemplateRow", ThisKey="nManualTemplateRowUID", OtherKey="nManualTemplateRowUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public ManualTemplateRow ManualTemplateRow
		{
			get
			{
				return this._ManualTemplateRow;
			}
			set
			{
				this._ManualTemplateRow = value;
			}
		}
		
		/// <summary>
		/// The numeric suffixes on Format_Point give each of the six associations to Formats a
		/// distinct name; ThisKey selects which format column each one follows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point", Storage="_CardinalPointFormat", ThisKey="nCardinalPointFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format CardinalPointFormat
		{
			get
			{
				return this._CardinalPointFormat;
			}
			set
			{
				this._CardinalPointFormat = value;
			}
		}
		
		/// <summary>
		/// Unit_Point through Unit_Point5 do the same for the six associations to Units.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point", Storage="_CardinalPointUnit", ThisKey="nCardinalPointUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit CardinalPointUnit
		{
			get
			{
				return this._CardinalPointUnit;
			}
			set
			{
				this._CardinalPointUnit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point1", Storage="_CorrectionFormat", ThisKey="nCorrectionFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format CorrectionFormat
		{
			get
			{
				return this._CorrectionFormat;
			}
			set
			{
				this._CorrectionFormat = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point1", Storage="_CorrectionUnit", ThisKey="nCorrectionUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit CorrectionUnit
		{
			get
			{
				return this._CorrectionUnit;
			}
			set
			{
				this._CorrectionUnit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point2", Storage="_ReferenceFormat", ThisKey="nReferenceFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format ReferenceFormat
		{
			get
			{
				return this._ReferenceFormat;
			}
			set
			{
				this._ReferenceFormat = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point2", Storage="_ReferenceUnit", ThisKey="nReferenceUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit ReferenceUnit
		{
			get
			{
				return this._ReferenceUnit;
			}
			set
			{
				this._ReferenceUnit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point3", Storage="_SystemAccuracyFormat", ThisKey="nSystemAccuracyFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format SystemAccuracyFormat
		{
			get
			{
				return this._SystemAccuracyFormat;
			}
			set
			{
				this._SystemAccuracyFormat = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point3", Storage="_SystemAccuracyUnit", ThisKey="nSystemAccuracyUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit SystemAccuracyUnit
		{
			get
			{
				return this._SystemAccuracyUnit;
			}
			set
			{
				this._SystemAccuracyUnit = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point4", Storage="_UUTFormat", ThisKey="nUUTFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format UUTFormat
		{
			get
			{
				return this._UUTFormat;
			}
			set
			{
				this._UUTFormat = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Format_Point5", Storage="_UUTRangeFormat", ThisKey="nUUTRangeFormatUID", OtherKey="nFormatUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Format UUTRangeFormat
		{
			get
			{
				return this._UUTRangeFormat;
			}
			set
			{
				this._UUTRangeFormat = value;
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point4", Storage="_UUTRangeUnit", ThisKey="nUUTRangeUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit UUTRangeUnit
		{
			get
			{
				return this._UUTRangeUnit;
			}
			set
			{
				this._UUTRangeUnit = value;
			}
		}
		
		/// <summary>
		/// The last of the six unit associations, following nUUTUnitUID. Like the others, it is
		/// kept out of JSON and is not synchronized with its key column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Unit_Point5", Storage="_UUTUnit", ThisKey="nUUTUnitUID", OtherKey="nUnitUID", IsForeignKey=true)]
		[ScriptIgnore]
		[JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		public Unit UUTUnit
		{
			get
			{
				return this._UUTUnit;
			}
			set
			{
				this._UUTUnit = value;
			}
		}
		#endregion

		
	}
}
