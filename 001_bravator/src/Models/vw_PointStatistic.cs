/*
 * Maps rows of the dbo.vw_PointStatistics view onto a LINQ to SQL entity. The properties carry the
 * column types, with nullable value types for columns that allow NULL. Required and StringLength
 * repeat the database limits for validation. Each row carries nPointUID, the same column name used
 * in vw_Point, so callers can pair a statistics row with a point row by that value. A one-time
 * static registration and a parameterless constructor are the only members beyond the column
 * properties.
 */
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// This view name is the only class-level mapping. Each property binds to the column of the
	/// same name because no ColumnAttribute sets Name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PointStatistics")]
	public class vw_PointStatistic : MetTrackDatabaseView
	{
		/// <summary>
		/// TypeDescriptor providers are registered per type, so this class needs its own
		/// registration. It takes effect only after the type is first initialized by creating an
		/// instance or touching a static member.
		/// </summary>
		static vw_PointStatistic()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointStatistic)), typeof(vw_PointStatistic));
		}	
		/// <summary>
		/// LINQ to SQL calls this constructor once per row it materialises and sets the properties
		/// afterwards.
		/// </summary>
		public vw_PointStatistic()
		{	
		}
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits. A value such as 123456789012345678
		/// round-trips exactly through decimal, which the floating-point columns below could not
		/// promise.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nPointStatisticUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nPointUID
		{
			get;
			set;
		}

		/// <summary>
		/// These statistics are text of up to 1051 characters, not numbers, so they must be parsed
		/// before any arithmetic. StringLength(1051) accepts null and strings of 1051 characters
		/// and rejects 1052.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nMaximumReference
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nMaximumUUT
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nMinimumReference
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nMinimumUUT
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReference2StandardDeviation
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReferenceRaw2StandardDeviation
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReferenceRawStandardDeviation
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReferenceStandardDeviation
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nSampleRate
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nUUTRawStandardDeviation
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nUUTStandardDeviation
		{
			get;
			set;
		}

		/// <summary>
		/// Only the reference sample count may be NULL, so it is int?. The UUT and discarded counts
		/// below are NOT NULL ints, which default to 0 on a new instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public int? nNumberOfSamplesReference
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int nNumberOfSamplesUUT
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int nNumberOfSamplesDiscarded
		{
			get;
			set;
		}
		
		/// <summary>
		/// SQL float maps to an 8-byte double. Null means the view returned NULL for this row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nChiSquared
		{
			get;
			set;
		}
		
		/// <summary>
		/// The flags are ints rather than bools, so code that tests them has to compare against
		/// numbers. Required cannot fail on a non-nullable int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lNoisy
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lReliable
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lActive
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lDeleted
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lApproved
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lAdded
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nAddFacilityUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nAddUserUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
		public System.DateTime tAddTime
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nUpdateFacilityUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nUpdateUserUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
		public System.DateTime tUpdateTime
		{
			get;
			set;
		}
		
		/// <summary>
		/// This must hold a value within the SQL datetime range when written. An unassigned
		/// property stays at DateTime.MinValue, below that range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
		public System.DateTime tMobileTime
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get;
			set;
		}
    }
}
