/*
 * Maps each row of the database view dbo.vw_AssetsWithServices to an object that LINQ to SQL can
 * query. The properties fall into groups: the asset's own columns, facility, department and other
 * lookup names, a block of columns prefixed "Ty", and a final block of service columns. Each
 * mapped property pairs a LINQ to SQL Column attribute, which fixes the database type and
 * nullability, with DataAnnotations attributes such as Required and StringLength, which validation
 * checks before any value reaches the database. The static constructor registers a type
 * description provider once for the type. Data services identify rows by nAssetWithServiceUID,
 * which is not one of the mapped columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    /// <summary>
    /// The mapped name is plural while the class name is singular, so queries on this class read
    /// from dbo.vw_AssetsWithServices. The view name must match the database exactly, because the
    /// attribute is the only place where that link is made.
    /// </summary>
    [Table(Name = "dbo.vw_AssetsWithServices")]
    [System.Data.Services.Common.DataServiceKey("nAssetWithServiceUID")]
    public class vw_AssetsWithService : MetTrackDatabaseView
    {
        /// <summary>
        /// Runs once per AppDomain, before the type is first used. It registers an
        /// AssociatedMetadataTypeTypeDescriptionProvider so that TypeDescriptor-based consumers,
        /// such as validation, see any attributes linked to this type through MetadataTypeAttribute
        /// as well as those written directly on the properties.
        /// </summary>
        static vw_AssetsWithService()
        {
            // AddProvider is keyed on the type, so the provider applies to this exact type and not
            // to other view classes.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_AssetsWithService)), typeof(vw_AssetsWithService));
        }

        /// <summary>
        /// LINQ to SQL calls this parameterless constructor to create one instance per row, then
        /// sets the mapped properties. It sets no defaults, so every property keeps its CLR default
        /// until a row or the caller fills it.
        /// </summary>
        public vw_AssetsWithService()
        {
        }

        /// <summary>
        /// No Column attribute here gives a Name, so LINQ to SQL uses the property name as the
        /// column name, and renaming any mapped property breaks its mapping. AutoSync.Never means
        /// LINQ to SQL never reads the value back from the database after an insert or update.
        /// Required on a non-nullable decimal cannot fail, because the value is never null: a
        /// default of 0 passes validation.
        /// </summary>
        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nAssetUID { get; set; }

        /// <summary>
        /// Decimal(18,0) holds whole numbers only, so an identifier such as 42 is stored as 42 and
        /// any fractional part sent to the column is lost.
        /// </summary>
        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nFacilityUID { get; set; }

        /// <summary>
        /// The decimal? type matches CanBeNull = true, so a NULL in the view comes through as null
        /// and not as 0. Code comparing this value has to handle null.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nDepartmentUID { get; set; }

        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nTypeUID { get; set; }

        /// <summary>
        /// This property and the nullable identifiers after it follow the same pattern as
        /// nDepartmentUID: optional Decimal(18,0) values with no Required check.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nManufacturerUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nCategoryUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nSubCategoryUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nInventoryByUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nParentUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nMaintenanceFacUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nAssignedFacUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nAuthorizedFacUID { get; set; }

        /// <summary>
        /// StringLength(100) matches NVarChar(100), so validation rejects a 101-character barcode
        /// before the database would truncate it or fail on it. A null value passes, since the
        /// column allows NULL.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cBarcode { get; set; }

        /// <summary>
        /// The limits differ from column to column (100 here, 50 on the next several), so a length
        /// change in the view needs the same change in both the DbType and the StringLength.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cID { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cSerialNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cModelNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cPartNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cStockNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cStatus { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cDisposition { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cAssignedGroup { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cClass { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cGroup { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cFamily { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cStandardType { get; set; }

        /// <summary>
        /// cDescription allows 100 characters, twice the limit of the neighbouring descriptive
        /// fields.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cDescription { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cPhysicalLocation { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cWeightUOM { get; set; }

        /// <summary>
        /// cWeight is text and not a number, so any arithmetic on it means parsing it first,
        /// together with cWeightUOM.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cWeight { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cDimension { get; set; }

        /// <summary>
        /// Decimal(18,2) keeps two places after the point, so a cost such as 1234.5 is stored as
        /// 1234.50. Values with more places are rounded by the database.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,2)", AutoSync = AutoSync.Never)]        
        public decimal? nReplacementCost { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,2)", AutoSync = AutoSync.Never)]        
        public decimal? nItemCost { get; set; }

        /// <summary>
        /// All the asset dates here are nullable, so a missing date comes through as null and not
        /// as DateTime.MinValue.
        /// </summary>
        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tInventoryDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tInServiceDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tStatusDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tPurchaseDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tAssignedGroupDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tWarrantyDate { get; set; }

        /// <summary>
        /// NVarChar(MAX) columns have no StringLength attribute, so validation places no length
        /// limit on them.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mWarrantyInfo { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mAccuracy { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mUncertaintyNotes { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mNotes { get; set; }

        /// <summary>
        /// These int? columns have no Required check, and NULL comes through as null. Their values
        /// are read as plain integers, without interpretation in this class.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lStandard { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lRecallMaintenanceType { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lInAbeyance { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? nAbeyanceInterval { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? nUseCount { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? nQuantity { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lOnSite { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lNonTracked { get; set; }

        /// <summary>
        /// This group of int columns is NOT NULL. As with the required decimals, Required cannot
        /// fail on a non-nullable int, and an unset value is 0.
        /// </summary>
        [Column(CanBeNull = false, DbType = "Int NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public int lActive { get; set; }

        [Column(CanBeNull = false, DbType = "Int NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public int lDeleted { get; set; }

        [Column(CanBeNull = false, DbType = "Int NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public int lApproved { get; set; }

        [Column(CanBeNull = false, DbType = "Int NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public int lAdded { get; set; }

        /// <summary>
        /// The add and update identifiers and times are all NOT NULL, so every row in the view
        /// carries them. New instances start with 0 and default(DateTime) until they are set.
        /// </summary>
        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nAddFacilityUID { get; set; }

        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nAddUserUID { get; set; }

        [Column(CanBeNull = false, DbType = "DateTime NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public DateTime tAddTime { get; set; }

        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nUpdateFacilityUID { get; set; }

        [Column(CanBeNull = false, DbType = "Decimal(18,0) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public decimal nUpdateUserUID { get; set; }

        [Column(CanBeNull = false, DbType = "DateTime NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public DateTime tUpdateTime { get; set; }

        /// <summary>
        /// tMobileTime is a non-nullable DateTime, while tSystemUpdateTime below is the only
        /// nullable time in this group.
        /// </summary>
        [Column(CanBeNull = false, DbType = "DateTime NOT NULL", AutoSync = AutoSync.Never)]        
        [Required]
        public DateTime tMobileTime { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tSystemUpdateTime { get; set; }

        /// <summary>
        /// cShipmentStatus is VarChar (not NVarChar), so it holds non-Unicode text of at most 4
        /// characters. Required with AllowEmptyStrings = true makes null fail validation while an
        /// empty string passes, in line with the NOT NULL column.
        /// </summary>
        [Column(CanBeNull = false, DbType = "VarChar(4) NOT NULL", AutoSync = AutoSync.Never)]        
        [Required(AllowEmptyStrings=true)]
        [StringLength(4)]
        public string cShipmentStatus { get; set; }

        /// <summary>
        /// From here on the name and number columns are all nullable, so a row can have a missing
        /// facility, department or other name even when the matching identifier above is set.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cFacilityName { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cFacilityNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cDepartment { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cDepartmentNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cManufacturer { get; set; }

        /// <summary>
        /// cCategory allows 80 characters, a limit found only here and on cTyCategory.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(80)", AutoSync = AutoSync.Never)]        
        [StringLength(80)]
        public string cCategory { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cSubCategory { get; set; }

        /// <summary>
        /// cInventoryBy has a limit of 101 characters, kept the same in both the DbType and the
        /// StringLength.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(101)", AutoSync = AutoSync.Never)]        
        [StringLength(101)]
        public string cInventoryBy { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cParentBarcode { get; set; }

        /// <summary>
        /// ParentID has no prefix, unlike its neighbours. Because the column name comes from the
        /// property name, it must stay spelled exactly like this.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string ParentID { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cMaintenanceFacName { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cMaintenanceFacNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cAssignedFacName { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cAssignedFacNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cAuthorizedFacName { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cAuthorizedFacNumber { get; set; }

        /// <summary>
        /// Every column in this Ty-prefixed block is nullable, including flags and audit fields
        /// whose asset counterparts above are NOT NULL. A row can therefore have all of them null,
        /// and readers must check for that before using them.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyTypeUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyCategoryUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTySubCategoryUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyImageUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyManufacturerUID { get; set; }

        /// <summary>
        /// These Ty costs use the same Decimal(18,2) scale as nItemCost and nReplacementCost, so
        /// they can be compared with them directly once both are non-null.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,2)", AutoSync = AutoSync.Never)]        
        public decimal? nTyItemCost { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,2)", AutoSync = AutoSync.Never)]        
        public decimal? nTyReplacementCost { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyModelNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cTyDescription { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyPartNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyStockNumber { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyAuthority { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyClass { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyFamily { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyWeight { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyWeightUOM { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyDimension { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTyArea { get; set; }

        /// <summary>
        /// These NVarChar(MAX) Ty notes have NText counterparts further down with the same stem and
        /// a "Text" suffix. Both sets are mapped separately and are not linked to each other in
        /// this class.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mTyAccuracy { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mTyUncertaintyNotes { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mTyReceivingNotes { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(MAX)", AutoSync = AutoSync.Never)]        
        public string mTyNotes { get; set; }

        /// <summary>
        /// Unlike lActive, lTyActive and its neighbours are int?, so a missing value is null and
        /// not 0. Code that treats them as 0 or 1 has to choose what null means.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lTyActive { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lTyDeleted { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lTyApproved { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lTyAdded { get; set; }

        /// <summary>
        /// The Ty add and update fields mirror the asset audit fields, but as nullable types with
        /// no Required check.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyAddFacilityUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyAddUserUID { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tTyAddTime { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyUpdateFacilityUID { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nTyUpdateUserUID { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tTyUpdateTime { get; set; }

        /// <summary>
        /// The Ty category, subcategory and manufacturer names keep the same length limits as their
        /// asset-level counterparts: 80, 50 and 100 characters.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(80)", AutoSync = AutoSync.Never)]        
        [StringLength(80)]
        public string cTyCategory { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cTySubCategory { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(100)", AutoSync = AutoSync.Never)]        
        [StringLength(100)]
        public string cTyManufacturer { get; set; }

        /// <summary>
        /// SQL Server cannot compare NText values for equality, so UpdateCheck.Never keeps LINQ to
        /// SQL from adding these columns to the optimistic-concurrency WHERE clause. Without it,
        /// that comparison would be invalid for an NText column.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NText", AutoSync = AutoSync.Never, UpdateCheck=UpdateCheck.Never)]        
        public string mTyAccuracyText { get; set; }

        [Column(CanBeNull = true, DbType = "NText", AutoSync = AutoSync.Never, UpdateCheck=UpdateCheck.Never)]        
        public string mTyUncertaintyNotesText { get; set; }

        [Column(CanBeNull = true, DbType = "NText", AutoSync = AutoSync.Never, UpdateCheck=UpdateCheck.Never)]        
        public string mTyReceivingNotesText { get; set; }

        [Column(CanBeNull = true, DbType = "NText", AutoSync = AutoSync.Never, UpdateCheck=UpdateCheck.Never)]        
        public string mTyNotesText { get; set; }

        /// <summary>
        /// The service block starts here. All of its columns are nullable, so a row may carry an
        /// asset with no service data at all.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nAssetServiceUID { get; set; }

        /// <summary>
        /// tMaintDate and tNextMaintDate are separate nullable columns, and neither is computed
        /// from the other in this class.
        /// </summary>
        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tMaintDate { get; set; }

        [Column(CanBeNull = true, DbType = "DateTime", AutoSync = AutoSync.Never)]        
        public DateTime? tNextMaintDate { get; set; }

        /// <summary>
        /// cInterval is stored as text, with its unit in cIntervalUOM, so a numeric interval has to
        /// be parsed before it can be used in date arithmetic.
        /// </summary>
        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cInterval { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cIntervalUOM { get; set; }

        /// <summary>
        /// The ASV_ prefix keeps this flag distinct from lActive and lTyActive in the same row.
        /// Since the prefix is part of the column name, it must stay as written.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? ASV_lActive { get; set; }

        [Column(CanBeNull = true, DbType = "Decimal(18,0)", AutoSync = AutoSync.Never)]        
        public decimal? nServiceTypeUID { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cServiceName { get; set; }

        [Column(CanBeNull = true, DbType = "NVarChar(50)", AutoSync = AutoSync.Never)]        
        [StringLength(50)]
        public string cServiceType { get; set; }

        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? lRecalled { get; set; }

        /// <summary>
        /// ST_lActive is another separately prefixed flag. Like ASV_lActive, it is nullable and has
        /// no validation.
        /// </summary>
        [Column(CanBeNull = true, DbType = "Int", AutoSync = AutoSync.Never)]        
        public int? ST_lActive { get; set; }

        /// <summary>
        /// This is the key that DataServiceKey names. It has no Column attribute, so LINQ to SQL
        /// does not fill it from the view, and it stays null unless code sets it. It is a string,
        /// unlike the decimal identifiers above.
        /// </summary>
        public string nAssetWithServiceUID { get; set; }
    }

}
