/*
 * Maps rows of the dbo.vw_Points view onto a LINQ to SQL entity, with one auto-property per column
 * and no logic in any member. Each ColumnAttribute gives the SQL type and nullability. The
 * DataAnnotations attributes restate those limits so validators can check an instance without the
 * database. The static constructor registers a type description provider once, before the first
 * instance is built. LINQ to SQL then creates rows through the parameterless constructor and fills
 * the properties from query results.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// Only the view name is given here. No ColumnAttribute below sets Name, so LINQ to SQL matches
	/// each property to the column with the same name, and renaming a property breaks the mapping.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Points")]
	public class vw_Point : MetTrackDatabaseView
	{
		/// <summary>
		/// The provider makes TypeDescriptor report attributes merged from any
		/// MetadataTypeAttribute class tied to vw_Point. A static constructor runs once, on first
		/// instance creation or static member access, and typeof alone does not trigger it. A
		/// TypeDescriptor query made earlier therefore sees no provider.
		/// </summary>
		static vw_Point()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Point)), typeof(vw_Point));
		}	
		/// <summary>
		/// LINQ to SQL builds each row object through this parameterless constructor and then
		/// assigns the column values to the properties.
		/// </summary>
		public vw_Point()
		{	
		}
		
		/// <summary>
		/// AutoSync.Never stops LINQ to SQL from reading this column back after a submit.
		/// Decimal(18,0) allows only whole numbers of up to 18 digits, so the largest value,
		/// 999,999,999,999,999,999, fits exactly in a C# decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nPointUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		[Required]
		public decimal nCallSheetResultUID
		{
			get;
			set;
		}

		/// <summary>
		/// The column and the validator share the bound of 1051 characters: a 1051-character string
		/// passes and one of 1052 fails. StringLength treats null as valid, which matches
		/// CanBeNull=true here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nUUT
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nReference
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nCardinalPoint
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nCorrection
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nUUTRange
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
		[StringLength(1051)]
		public string nSystemAccuracy
		{
			get;
			set;
		}
		
		/// <summary>
		/// The nullable type lets a SQL NULL arrive as a value with HasValue false instead of
		/// failing materialisation. This matches CanBeNull=true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nTemplateItemUID
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int", CanBeNull=true)]
		public int? nPointOrdinal
		{
			get;
			set;
		}
		
		/// <summary>
		/// A NULL date in the view reads as null here rather than as DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public DateTime? tPointDateTime
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(150)", CanBeNull=true)]
		[StringLength(150)]
		public string cPointLabel
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cPointStatusFlags
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cPointPassFailStatus
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cFunctionSelectCode
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(300)", CanBeNull=true)]
		[StringLength(300)]
		public string cPointDescription
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(300)", CanBeNull=true)]
		[StringLength(300)]
		public string cRemarks
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(300)", CanBeNull=true)]
		[StringLength(300)]
		public string cOverrideRemarks
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(10)", CanBeNull=true)]
		[StringLength(10)]
		public string cDesignation
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cTagId
		{
			get;
			set;
		}
		
		/// <summary>
		/// SQL float is an 8-byte floating-point type, so it maps directly to double. NULL arrives
		/// as null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public double? nSetTime
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cCondition
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Decimal(18,0)", CanBeNull=true)]
		public decimal? nClaim
		{
			get;
			set;
		}
		
		/// <summary>
		/// These l-prefixed flags are plain ints, not bools, so any integer the view returns is
		/// kept as is. A non-nullable int can never be null, so Required is met even by the default
		/// 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lAccredited
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lPrinted
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lUUTIsFixed
		{
			get;
			set;
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lOverride
		{
			get;
			set;
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
		[Required]
		public int lHeader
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
		
		/// <summary>
		/// A new instance holds DateTime.MinValue, year 1, until a value is assigned. That is below
		/// the smallest value a SQL datetime column accepts.
		/// </summary>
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
		/// Nullable&lt;DateTime&gt; is the same type as DateTime?. It is the only audit time here
		/// that may be NULL, while the other three are NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get;
			set;
		}
    }
}
