/*
 * Maps rows of the view dbo.vw_Types onto vw_Type objects through LINQ to SQL attributes, and adds
 * Retrieve to look up one row by nTyTypeUID. Retrieve either borrows a data context from the
 * caller or creates and disposes its own, and it always returns an object: an empty one when
 * nothing matches. Column attributes give each property's SQL type and nullability, and
 * DataAnnotations attributes repeat the NOT NULL and length rules for validation. The static
 * constructor registers a description provider so that attributes from vw_Type_MetaData, named by
 * MetadataType, reach TypeDescriptor-based readers.
 */
using System;
using System.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models {
    /// <summary>
    /// MetadataType ties this class to vw_Type_MetaData. For TypeDescriptor readers, that link
    /// takes effect through the provider registered in the static constructor.
    /// </summary>
    [Table(Name = "dbo.vw_Types")]
    [MetadataType(typeof(vw_Type_MetaData))]
    public class vw_Type : MetTrackDatabaseView {
        /// <summary>
        /// Runs once, before the type is first used, so Retrieve and any validation find the
        /// provider already in place.
        /// </summary>
        static vw_Type() {
            // With this provider, TypeDescriptor.GetProperties(typeof(vw_Type)) reports each
            // property with its own attributes plus those on any same-named member of
            // vw_Type_MetaData.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Type)), typeof(vw_Type));
        }
        /// <summary>
        /// Looks up the vw_Types row whose nTyTypeUID equals id, optionally inside a context the
        /// caller already holds. It never returns null: Retrieve(5) with no matching row yields a
        /// new vw_Type whose nTyTypeUID is 0 and whose strings are null. Callers therefore detect a
        /// miss by comparing nTyTypeUID with the id they asked for, which cannot tell a miss apart
        /// when the requested id is 0.
        /// </summary>
        public static vw_Type Retrieve(decimal id, NorbetraWebDataContext ctx = null)
        {
            // The result is assigned inside the using block and returned after it, so it outlives
            // any context disposed there.
            vw_Type rec = null;

            // With no context passed in, a new one is created here and disposed below. A context the
            // caller passes is left open, so the caller can reuse it after this call.
            bool ownsCtx = ctx == null;
            ctx = ctx ?? new NorbetraWebDataContext();

            // A using statement accepts a null expression and then disposes nothing at the end of
            // the block. Only the context created here is passed in as non-null.
            using (ownsCtx ? ctx : null){
                // FirstOrDefault runs the query at once, inside the block, so rec is fully loaded
                // before an owned context is disposed; a deferred query returned from here would
                // fail once the context was gone. If several rows share the id, the row taken is
                // whichever one SQL Server returns first. The fallback new vw_Type() is not
                // attached to any context.
                rec = (from record in ctx.vw_Types where record.nTyTypeUID == id select record).FirstOrDefault() ?? new vw_Type();
            }

            return rec;
        }
        #region " Columns "


        #region nTyTypeUID

        /// <summary>
        /// Retrieve filters on this value, but it is not marked IsPrimaryKey, so LINQ to SQL
        /// neither caches rows by it nor allows changes through this class.
        /// </summary>
        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nTyTypeUID { get; set; }

        #endregion

        #region nTyCategoryUID

        /// <summary>
        /// The category, subcategory, image and manufacturer ids are nullable decimals, so a NULL
        /// loads as a decimal? with no value.
        /// </summary>
        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTyCategoryUID { get; set; }

        #endregion

        #region nTySubCategoryUID

        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTySubCategoryUID { get; set; }

        #endregion

        #region nTyImageUID

        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTyImageUID { get; set; }

        #endregion

        #region nTyManufacturerUID

        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTyManufacturerUID { get; set; }

        #endregion

        #region nTyItemCost

        /// <summary>
        /// Decimal(18,2) keeps two decimal places; for example, a stored 125.50 loads as 125.50m.
        /// The column is nullable, so an unknown cost is null rather than 0.
        /// </summary>
        [Column( DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTyItemCost { get; set; }

        #endregion

        #region nTyReplacementCost

        [Column( DbType = "Decimal(18,2)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTyReplacementCost { get; set; }

        #endregion

        #region cTyModelNumber

        /// <summary>
        /// Text columns carry a StringLength equal to their NVarChar width. For example, 50
        /// characters in cTyModelNumber pass validation and fit the column, while 51 characters
        /// fail.
        /// </summary>
        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyModelNumber { get; set; }

        #endregion

        #region cTyDescription

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cTyDescription { get; set; }

        #endregion

        #region cTyPartNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyPartNumber { get; set; }

        #endregion

        #region cTyStockNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyStockNumber { get; set; }

        #endregion

        #region cTyAuthority

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyAuthority { get; set; }

        #endregion

        #region cTyClass

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyClass { get; set; }

        #endregion

        #region cTyFamily

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyFamily { get; set; }

        #endregion

        #region cTyWeight

        /// <summary>
        /// cTyWeight is stored as text, with its unit kept separately in cTyWeightUOM, so numeric
        /// use needs the string parsed first.
        /// </summary>
        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyWeight { get; set; }

        #endregion

        #region cTyWeightUOM

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyWeightUOM { get; set; }

        #endregion

        #region cTyDimension

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyDimension { get; set; }

        #endregion

        #region cTyArea

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTyArea { get; set; }

        #endregion

        #region mTyAccuracy

        /// <summary>
        /// NVarChar(MAX) columns have no StringLength attribute, so validation places no length
        /// limit on them.
        /// </summary>
        [Column(DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public string mTyAccuracy { get; set; }

        #endregion

        #region mTyUncertaintyNotes

        [Column(DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public string mTyUncertaintyNotes { get; set; }

        #endregion

        #region mTyReceivingNotes

        [Column( DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public string mTyReceivingNotes { get; set; }

        #endregion

        #region mTyNotes

        [Column( DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public string mTyNotes { get; set; }

        #endregion

        #region lTyActive

        /// <summary>
        /// Flags are stored as Int NOT NULL rather than bit, so the type does not limit them to 0
        /// and 1; an unset object holds 0.
        /// </summary>
        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lTyActive { get; set; }

        #endregion

        #region lTyDeleted

        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lTyDeleted { get; set; }

        #endregion

        #region lTyApproved

        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lTyApproved { get; set; }

        #endregion

        #region lTyAdded

        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lTyAdded { get; set; }

        #endregion

        #region nTyAddFacilityUID

        /// <summary>
        /// Required cannot fail on these non-nullable decimals and DateTimes. An unset object reads
        /// 0 or DateTime.MinValue, and DateTime.MinValue falls below the 1753 lower bound of SQL
        /// Server DateTime.
        /// </summary>
        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nTyAddFacilityUID { get; set; }

        #endregion

        #region nTyAddUserUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nTyAddUserUID { get; set; }

        #endregion

        #region tTyAddTime

        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tTyAddTime { get; set; }

        #endregion

        #region nTyUpdateFacilityUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nTyUpdateFacilityUID { get; set; }

        #endregion

        #region nTyUpdateUserUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nTyUpdateUserUID { get; set; }

        #endregion

        #region tTyUpdateTime

        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tTyUpdateTime { get; set; }

        #endregion

        #region cTyCategory

        /// <summary>
        /// cTyCategory allows 80 characters, while cTySubCategory below allows 50, so a value valid
        /// in one may fail validation in the other.
        /// </summary>
        [Column( DbType = "NVarChar(80)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(80)]
        public string cTyCategory { get; set; }

        #endregion

        #region cTySubCategory

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cTySubCategory { get; set; }

        #endregion

        #region cTyManufacturer

        /// <summary>
        /// Width 100 matches cTyManufacturer on vw_ToolAssignment, so a value that passes
        /// StringLength on one class also passes on the other.
        /// </summary>
        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cTyManufacturer { get; set; }

        #endregion

        #region mTyAccuracyText

        /// <summary>
        /// Gets or sets the <see cref="mTyAccuracyText"/> database column value.
        /// </summary>
        /// <value>The value for mTyAccuracyText column.</value>
        [Column(DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck=UpdateCheck.Never, AutoSync = AutoSync.Never)]
        public string mTyAccuracyText { get; set; }
        #endregion

        #region mTyUncertaintyNotesText

        /// <summary>
        /// Gets or sets the <see cref="mTyUncertaintyNotesText"/> database column value.
        /// </summary>
        /// <value>The value for mTyUncertaintyNotesText column.</value>
        [Column(DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck=UpdateCheck.Never, AutoSync = AutoSync.Never)]
        public string mTyUncertaintyNotesText { get; set; }
        #endregion

        #region mTyReceivingNotesText

        /// <summary>
        /// Gets or sets the <see cref="mTyReceivingNotesText"/> database column value.
        /// </summary>
        /// <value>The value for mTyReceivingNotesText column.</value>
        [Column(DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck=UpdateCheck.Never, AutoSync = AutoSync.Never)]
        public string mTyReceivingNotesText { get; set; }
        #endregion

        #region mTyNotesText

        /// <summary>
        /// Gets or sets the <see cref="mTyNotesText"/> database column value.
        /// </summary>
        /// <value>The value for mTyNotesText column.</value>
        [Column(DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck=UpdateCheck.Never, AutoSync = AutoSync.Never)]
        public string mTyNotesText { get; set; }
        #endregion


        #endregion

    }

    /// <summary>
    /// The metadata type that [MetadataType] on vw_Type names; its validation attributes sit on
    /// the mapped properties themselves.
    /// </summary>
    public class vw_Type_MetaData
    {
    }
}
