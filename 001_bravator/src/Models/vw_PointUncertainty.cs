/*
 * Maps each row of the database view dbo.vw_PointUncertainties onto a LINQ to SQL entity, with one
 * auto-property per view column and the class deriving from MetTrackDatabaseView. A static
 * constructor registers a type description provider so that attribute-based validation read
 * through TypeDescriptor can see the Required and StringLength annotations. Most measured
 * quantities come back as wide nullable strings, a few as nullable doubles, and the identifiers,
 * integer columns and most timestamps as non-nullable values. No column is marked IsPrimaryKey, so
 * LINQ to SQL keeps no row identity for these objects and uses them for reading.
 */
namespace bravator.Models
{
    using System.Data.Linq.Mapping;
	using System.ComponentModel.DataAnnotations;
	using System;
	using System.ComponentModel;	

    /// <summary>
    /// The Name binds the class to the view, so a DataContext query over this type reads from
    /// dbo.vw_PointUncertainties. Renaming the view means changing this string.
    /// </summary>
    [Table(Name="dbo.vw_PointUncertainties")]
	public class vw_PointUncertainty : MetTrackDatabaseView
	{
        /// <summary>
        /// The runtime runs a static constructor once, before the type is first used, so the
        /// provider is registered a single time per application domain. Registering it from the
        /// instance constructor would add a new provider on every object created.
        /// </summary>
        static vw_PointUncertainty()
		{
			// The provider is registered for the type, not for an instance. Validators that use
			// TypeDescriptor then get the attributes from any associated metadata class, and
			// otherwise the ones declared here.
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_PointUncertainty)), typeof(vw_PointUncertainty));
		}

	    /// <summary>
	    /// LINQ to SQL needs a public parameterless constructor to build an object for each row. It
	    /// then fills every property through its setter from the matching column.
	    /// </summary>
	    public vw_PointUncertainty()
		{
		}
		
		/// <summary>
		/// Decimal(18,0) holds whole numbers of up to 18 digits, which fit in decimal without loss.
		/// On a non-nullable decimal, Required always passes, because an unset value is 0 rather
		/// than null.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nPointUncertaintyUID { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nPointUID { get; set; }
		
		/// <summary>
		/// Although the value looks numeric, the column is text, so callers must parse it
		/// themselves. StringLength matches the column width, so validation rejects text of 1052
		/// characters or more before the database sees it. A null value passes both CanBeNull and
		/// StringLength.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nGuardBandLower { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nGuardBandUpper { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nLowerLimit { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nModifier1 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nModifier2 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nS1 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nS2 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertainty { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyDominant { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyExpanded { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter1 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter2 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter3 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter4 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter5 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter6 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter7 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter8 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter9 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyParameter10 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUncertaintyStandard { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(1051)", CanBeNull=true)]
        [StringLength(1051)]
		public string nUpperLimit { get; set; }
		
		/// <summary>
		/// The width is narrower here than for the numeric text columns, so a method name longer
		/// than 32 characters fails StringLength validation.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cGuardBandMethod { get; set; }
		
		/// <summary>
		/// This column allows up to 50 characters, unlike the 32 allowed for the guard-band method
		/// above.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cUncertaintyMethod { get; set; }
		
		/// <summary>
		/// SQL Float maps to double. Nullable keeps a SQL NULL as null instead of turning it into
		/// 0, so callers must check HasValue before using the value.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public Nullable<double> nCoverageFactor { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public Nullable<double> nSystemCoverageFactor { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Float", CanBeNull=true)]
		public Nullable<double> nConfidenceLevel { get; set; }
		
		/// <summary>
		/// Stored as text up to 32 characters, separate from the integer lStudentsT column further
		/// down.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cStudentsT { get; set; }
		
		/// <summary>
		/// Ten numbered sensitivity columns follow, each limited to 32 characters and nullable.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity1 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity2 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity3 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity4 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity5 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity6 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity7 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity8 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity9 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(32)", CanBeNull=true)]
        [StringLength(32)]
		public string cSensitivity10 { get; set; }
		
		/// <summary>
		/// Ten numbered degrees-of-freedom columns follow, each stored as text of at most 16
		/// characters. A value such as "12" has to be parsed before any arithmetic.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom1 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom2 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom3 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom4 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom5 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom6 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom7 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom8 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom9 { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(16)", CanBeNull=true)]
        [StringLength(16)]
		public string cDegreesOfFreedom10 { get; set; }
		
		/// <summary>
		/// Free text of up to 50 characters. Null is allowed.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="NVarChar(50)", CanBeNull=true)]
        [StringLength(50)]
		public string cEquilibrationParameters { get; set; }
		
		/// <summary>
		/// The integer columns from here on are NOT NULL, so each property is a plain int. Required
		/// can never fail on them, and an unset property reads as 0.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lStudentsT { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lDominant { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lWelchSatterthwaite { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lActive { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lDeleted { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lApproved { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Int NOT NULL", CanBeNull=false)]
        [Required]
		public int lAdded { get; set; }
		
		/// <summary>
		/// The add and update facility and user identifiers share the Decimal(18,0) NOT NULL form
		/// of the UID columns above.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nAddFacilityUID { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nAddUserUID { get; set; }
		
		/// <summary>
		/// A non-nullable DateTime that is never set holds DateTime.MinValue, which is earlier than
		/// the earliest value the SQL datetime type can store.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
		public DateTime tAddTime { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nUpdateFacilityUID { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [Required]
		public decimal nUpdateUserUID { get; set; }
		
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
		public DateTime tUpdateTime { get; set; }
		
		/// <summary>
		/// Like the add and update times, this column is NOT NULL and is read back as a plain
		/// DateTime.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime NOT NULL", CanBeNull=false)]
        [Required]
		public DateTime tMobileTime { get; set; }
		
		/// <summary>
		/// This is the only nullable timestamp. A NULL in the view arrives as a null
		/// Nullable&lt;DateTime&gt;, so callers must check HasValue before reading Value.
		/// </summary>
		[Column(AutoSync=AutoSync.Never, DbType="DateTime", CanBeNull=true)]
		public Nullable<DateTime> tSystemUpdateTime { get; set; }
	}
}
