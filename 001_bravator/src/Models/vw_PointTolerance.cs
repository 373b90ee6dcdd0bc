/*
 * Maps rows of the dbo.vw_PointTolerances view onto a LINQ to SQL entity. It has the same
 * structure as the other view classes: one auto-property per column, DataAnnotations that mirror
 * nullability and width, a static type-description registration, and a parameterless constructor.
 * Tolerance values are held as strings of up to 1051 characters, and the percentages as nullable
 * doubles. Each row carries an nPointUID that matches the column of the same name in vw_Point.
 */
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// Without a Name on any ColumnAttribute, properties are matched to view columns by their exact
	/// names.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PointTolerances")]
	public class vw_PointTolerance : MetTrackDatabaseView
	{
		/// <summary>
		/// This runs once, when the type is first initialized. TypeDescriptor queries made before
		/// that do not see the associated metadata.
		/// </summary>
		static vw_PointTolerance()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointTolerance)), typeof(vw_PointTolerance));
		}	
		public vw_PointTolerance()
		{	
		}
		
		/// <summary>
		/// A NOT NULL Decimal(18,0) holds integers of up to 18 digits with no fraction, so it is
		/// stored in a non-nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nPointToleranceUID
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
		/// These tolerance fields are text, not numeric types. A 1051-character value passes
		/// StringLength and a 1052-character value fails, while null passes and matches
		/// CanBeNull=true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nError
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReferenceTolerance
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nTolerance
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nToleranceError
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nToleranceNegative
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nTolerancePositive
		{
			get;
			set;
		}

		/// <summary>
		/// This is a shorter text column with a 50-character limit, enforced by both the DbType and
		/// StringLength.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cToleranceReference
		{
			get;
			set;
		}
		
		/// <summary>
		/// Each percentage is a SQL float read into a double?. NULL stays null, so callers must
		/// check HasValue before using the number.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nReadingErrorPercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nReadingErrorReferencePercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nFullScaleErrorPercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nFullScaleErrorReferencePercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nSetErrorPercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nSetFullScaleErrorPercent
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nToleranceErrorPercent
		{
			get;
			set;
		}

		/// <summary>
		/// Flag columns are NOT NULL ints, so Required is always satisfied, even by the default 0.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
		[Required]
		public System.DateTime tMobileTime
		{
			get;
			set;
		}
		
		/// <summary>
		/// This is the only nullable timestamp. NULL here reads as null instead of
		/// DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get;
			set;
		}
    }
}
