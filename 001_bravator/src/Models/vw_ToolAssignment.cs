/*
 * Maps each row of the database view dbo.vw_ToolAssignments onto one vw_ToolAssignment object
 * through LINQ to SQL attribute mapping, so a data context can return rows as typed objects. Each
 * property carries a Column attribute giving its SQL type and nullability, and most also carry
 * DataAnnotations attributes that repeat the NOT NULL and length limits for validation. No column
 * is marked as primary key, so LINQ to SQL does no identity tracking for these objects and refuses
 * insert, update or delete through them. A static constructor registers a type description
 * provider before the type is first used, so attribute metadata reaches TypeDescriptor-based
 * readers.
 */
using System;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models {
    /// <summary>
    /// The Table name must match the view's name in the database, because LINQ to SQL builds its
    /// SELECT from it; a mismatch shows up only when a query runs, as a SQL error.
    /// </summary>
    [Table(Name = "dbo.vw_ToolAssignments")]
    public class vw_ToolAssignment : MetTrackDatabaseView {
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// provider below is in place before any validation or binding inspects this type's
        /// properties.
        /// </summary>
        static vw_ToolAssignment() {
            // AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor merge in
            // attributes from a class named by a MetadataType attribute, if there is one. The
            // DataAnnotations Validator reads properties through TypeDescriptor, so it sees those
            // attributes as well.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_ToolAssignment)), typeof(vw_ToolAssignment));
        }
        #region " Columns "


        #region nToolAssignmentUID

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, and these fit in System.Decimal
        /// without loss. AutoSync.Never means LINQ to SQL never reads this value back after a
        /// submit, so it is filled only when a row is loaded.
        /// </summary>
        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nToolAssignmentUID { get; set; }

        #endregion

        #region nAssetUID

        /// <summary>
        /// Required can never fail on a non-nullable decimal, because the property always has a
        /// value. An unset object reads 0 here and still passes validation.
        /// </summary>
        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nAssetUID { get; set; }

        #endregion

        #region nContactUID

        /// <summary>
        /// The column allows NULL, so the property is decimal?. A row with NULL here loads with
        /// HasValue false, and reading .Value on it throws InvalidOperationException.
        /// </summary>
        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nContactUID { get; set; }

        #endregion

        #region cAssignmentNumber

        /// <summary>
        /// AllowEmptyStrings = true lets an empty string pass validation while null still fails,
        /// which matches a NOT NULL column that can hold an empty value. StringLength(50) mirrors
        /// NVarChar(50), so a 51-character value fails validation.
        /// </summary>
        [Column( DbType = "NVarChar(50) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required(AllowEmptyStrings = true)]
        [StringLength(50)]
        public string cAssignmentNumber { get; set; }

        #endregion

        #region cAssignedLocation

        /// <summary>
        /// Null passes both checks here: the column allows it, and StringLength tests only non-null
        /// strings.
        /// </summary>
        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cAssignedLocation { get; set; }

        #endregion

        #region tLoanDate

        /// <summary>
        /// A NOT NULL DateTime maps to a non-nullable DateTime. An unset object holds
        /// DateTime.MinValue (year 1), which lies below the SQL Server DateTime range that starts
        /// in 1753.
        /// </summary>
        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tLoanDate { get; set; }

        #endregion

        #region tExpectedReturnDate

        /// <summary>
        /// Nullable date columns map to DateTime?, which keeps null distinct from a real date. When
        /// one side is null, a C# ordering comparison is false; for example, tExpectedReturnDate
        /// &lt; DateTime.Now is false for a null value.
        /// </summary>
        [Column( DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public DateTime? tExpectedReturnDate { get; set; }

        #endregion

        #region tReturnDate

        /// <summary>
        /// This uses the same nullable mapping as tExpectedReturnDate, so a NULL here loads as a
        /// DateTime? with no value.
        /// </summary>
        [Column( DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public DateTime? tReturnDate { get; set; }

        #endregion

        #region nUseCount

        /// <summary>
        /// The Int column allows NULL, so the property is int?. Enumerable.Sum over this property
        /// skips nulls, so a null row adds nothing to the total.
        /// </summary>
        [Column( DbType = "Int", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public int? nUseCount { get; set; }

        #endregion

        #region mNotes

        /// <summary>
        /// NVarChar(MAX) has no length cap, so no StringLength attribute applies and validation
        /// accepts text of any length.
        /// </summary>
        [Column( DbType = "NVarChar(MAX)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public string mNotes { get; set; }

        #endregion

        #region lActive

        /// <summary>
        /// The value is stored as Int rather than bit, so the type does not restrict it to 0 and 1;
        /// compare it as a number.
        /// </summary>
        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lActive { get; set; }

        #endregion

        #region lDeleted

        /// <summary>
        /// This has the same Int NOT NULL mapping as lActive, and an unset object reads 0 here.
        /// </summary>
        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lDeleted { get; set; }

        #endregion

        #region lApproved

        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lApproved { get; set; }

        #endregion

        #region lAdded

        [Column( DbType = "Int NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public int lAdded { get; set; }

        #endregion

        #region nAddFacilityUID

        /// <summary>
        /// Like the other NOT NULL decimals, an unset value reads 0 and still passes Required.
        /// </summary>
        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nAddFacilityUID { get; set; }

        #endregion

        #region nAddUserUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nAddUserUID { get; set; }

        #endregion

        #region tAddTime

        /// <summary>
        /// tAddTime, tUpdateTime and tMobileTime are NOT NULL, so every loaded row supplies them.
        /// Of the timestamps, only tSystemUpdateTime below may be null.
        /// </summary>
        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tAddTime { get; set; }

        #endregion

        #region nUpdateFacilityUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nUpdateFacilityUID { get; set; }

        #endregion

        #region nUpdateUserUID

        [Column( DbType = "Decimal(18,0) NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public decimal nUpdateUserUID { get; set; }

        #endregion

        #region tUpdateTime

        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tUpdateTime { get; set; }

        #endregion

        #region tMobileTime

        [Column( DbType = "DateTime NOT NULL", IsPrimaryKey = false, CanBeNull = false, AutoSync = AutoSync.Never)]
        [Required]
        public DateTime tMobileTime { get; set; }

        #endregion

        #region tSystemUpdateTime

        /// <summary>
        /// This is the one nullable timestamp in the group, so check HasValue before using it.
        /// </summary>
        [Column( DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public DateTime? tSystemUpdateTime { get; set; }

        #endregion

        #region cFirstName

        /// <summary>
        /// Each nullable text column from here on has a StringLength equal to its NVarChar width,
        /// 50 or 100, so a value that validates also fits the column.
        /// </summary>
        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cFirstName { get; set; }

        #endregion

        #region cLastName

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cLastName { get; set; }

        #endregion

        #region cEmail2

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cEmail2 { get; set; }

        #endregion

        #region cOwnerName

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cOwnerName { get; set; }

        #endregion

        #region cOwnerNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cOwnerNumber { get; set; }

        #endregion

        #region cManufacturer

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cManufacturer { get; set; }

        #endregion

        #region cDepartment

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cDepartment { get; set; }

        #endregion

        #region cDepartmentNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cDepartmentNumber { get; set; }

        #endregion

        #region nTypeUID

        /// <summary>
        /// nTypeUID is nullable, but vw_Type.Retrieve takes a plain decimal, so check that this has
        /// a value before passing it there.
        /// </summary>
        [Column( DbType = "Decimal(18,0)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public decimal? nTypeUID { get; set; }

        #endregion

        #region cBarcode

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cBarcode { get; set; }

        #endregion

        #region cID

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cID { get; set; }

        #endregion

        #region cSerialNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cSerialNumber { get; set; }

        #endregion

        #region cModelNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cModelNumber { get; set; }

        #endregion

        #region cPartNumber

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cPartNumber { get; set; }

        #endregion

        #region cDescription

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cDescription { get; set; }

        #endregion

        #region cPhysicalLocation

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cPhysicalLocation { get; set; }

        #endregion

        #region cNextMaintType

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cNextMaintType { get; set; }

        #endregion

        #region cInterval

        /// <summary>
        /// cInterval is stored as text, not as a number, so any arithmetic on it needs parsing
        /// first; NVarChar(50) caps it at 50 characters.
        /// </summary>
        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cInterval { get; set; }

        #endregion

        #region cIntervalUOM

        [Column( DbType = "NVarChar(50)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(50)]
        public string cIntervalUOM { get; set; }

        #endregion

        #region tNextMaintDate

        [Column( DbType = "DateTime", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        public DateTime? tNextMaintDate { get; set; }

        #endregion

        #region cAssetParentBarcode

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cAssetParentBarcode { get; set; }

        #endregion

        #region cAssetParentID

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cAssetParentID { get; set; }

        #endregion

        #region cTyModelNumber

        /// <summary>
        /// The cTy columns repeat the names and widths of the same columns on vw_Type, so a value
        /// copied between the two classes meets either StringLength limit.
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

        #region cTyManufacturer

        [Column( DbType = "NVarChar(100)", IsPrimaryKey = false, CanBeNull = true, AutoSync = AutoSync.Never)]
        [StringLength(100)]
        public string cTyManufacturer { get; set; }

        #endregion

        #region mNotesText

        /// <summary>
        /// Gets or sets the <see cref="mNotesText"/> database column value.
        /// </summary>
        /// <value>The value for mNotesText column.</value>
        [Column(DbType = "NText", IsPrimaryKey = false, CanBeNull = true, UpdateCheck=UpdateCheck.Never, AutoSync = AutoSync.Never)]
        public string mNotesText { get; set; }
        #endregion


        #endregion

    }
}
