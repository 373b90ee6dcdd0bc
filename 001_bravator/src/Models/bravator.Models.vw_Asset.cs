/*
 * Maps each row of the SQL Server view dbo.vw_Assets to a LINQ to SQL entity, with each property
 * carrying its column's database type and matching DataAnnotations limits. A query through a
 * DataContext fills these properties by matching column names to property names. No column is
 * marked IsPrimaryKey, so LINQ to SQL gives the objects no identity and cannot submit inserts,
 * updates or deletes for them. The StringLength and Required annotations let validation reject
 * values the columns could not hold before any database call. The static constructor registers a
 * type description provider so that TypeDescriptor-based validation and binding see the class's
 * metadata through it.
 */
using System; using System.Data.Linq.Mapping; using System.ComponentModel;

namespace bravator.Models
{
    /// <summary>
    /// LINQ to SQL builds its SELECT from this name, schema included, so it must match the view
    /// exactly. No Column attribute here sets Name, so each property reads the column of the same
    /// name, and renaming a property changes the column the query asks for.
    /// </summary>
    [Table(Name = "dbo.vw_Assets")]
    public class vw_Asset : MetTrackDatabaseView
    {
        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, which a .NET decimal holds without
        /// loss. AutoSync.Never means LINQ to SQL never reloads this value from the database after
        /// a submit.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nAssetUID
        {
            get;set;
        }

        /// <summary>
        /// NOT NULL in the view, so a row read from it always carries a real value here rather than
        /// the default 0.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nFacilityUID
        {
            get;set;
        }

        /// <summary>
        /// Nullable because the view column allows NULL: a row without a department reads as null,
        /// not 0, so callers must test HasValue before using it as an id.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nDepartmentUID
        {
            get;set;
        }

        /// <summary>
        /// Like the facility id above, this is NOT NULL and so always set on rows read from the
        /// view.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nTypeUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nManufacturerUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nCategoryUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nSubCategoryUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nInventoryByUID
        {
            get;set;
        }

        /// <summary>
        /// A NULL here, read as null, is distinct from any id; the cParentBarcode and cParentID
        /// columns below are separate mapped values with their own nullability.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nParentUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nMaintenanceFacUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nAssignedFacUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nAuthorizedFacUID
        {
            get;set;
        }

        /// <summary>
        /// StringLength(100) mirrors NVarChar(100), so a 101-character value fails validation even
        /// though the property itself accepts any length. There is no Required, so null and empty
        /// both pass.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cBarcode
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cID
        {
            get;set;
        }

        /// <summary>
        /// Length 50 is set twice, once in DbType and once in StringLength, so both must change
        /// together if the view column's width changes.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cSerialNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cModelNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cPartNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cStockNumber
        {
            get;set;
        }

        /// <summary>
        /// Carries only NVarChar(50) and StringLength(50); no list of allowed values is enforced
        /// here, so any string up to 50 characters validates.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cStatus
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cDisposition
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAssignedGroup
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cClass
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cGroup
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cFamily
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cStandardType
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cDescription
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cPhysicalLocation
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cWeightUOM
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cWeight
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cDimension
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cNextMaintType
        {
            get;set;
        }

        /// <summary>
        /// Stored as NVarChar(50) text, not a number, so any arithmetic on it needs an explicit
        /// parse that can fail on non-numeric content.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cInterval
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cIntervalUOM
        {
            get;set;
        }

        /// <summary>
        /// Scale 2 keeps two fractional digits, so a value stored as 12.5 reads back as 12.50m.
        /// .NET decimal keeps that scale, and it shows when the value is formatted with ToString().
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)")]
        public Nullable<decimal> nReplacementCost
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)")]
        public Nullable<decimal> nItemCost
        {
            get;set;
        }

        /// <summary>
        /// SQL datetime covers the years 1753 through 9999 at roughly 3 ms precision; a value read
        /// from the view always lies in that range, or is null when the column has none.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tInventoryDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tInServiceDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tStatusDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tPurchaseDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tNextMaintDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tAssignedGroupDate
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tWarrantyDate
        {
            get;set;
        }

        /// <summary>
        /// NVarChar(MAX) columns get no StringLength here, so validation sets no upper bound on
        /// their length.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mWarrantyInfo
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mAccuracy
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mUncertaintyNotes
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mNotes
        {
            get;set;
        }

        /// <summary>
        /// Nullable int, so a NULL in the view stays distinct from 0. None of the Int columns
        /// carries a range annotation, so any Int32 value passes validation.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lStandard
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lRecallMaintenanceType
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lInAbeyance
        {
            get;set;
        }

        /// <summary>
        /// An int count, unlike the cInterval text above; null means the view had no value.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> nAbeyanceInterval
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> nUseCount
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> nQuantity
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lOnSite
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lNonTracked
        {
            get;set;
        }

        /// <summary>
        /// NOT NULL, unlike the nullable Int columns above, so this property always holds a number
        /// when read from the view.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public int lActive
        {
            get;set;
        }

        /// <summary>
        /// Same NOT NULL mapping as lActive; Required cannot fail on it for the same reason as on
        /// the decimal ids.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public int lDeleted
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public int lApproved
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public int lAdded
        {
            get;set;
        }

        /// <summary>
        /// This add/update facility, user and time group is all NOT NULL, so every row from the
        /// view fills each of these fields.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nAddFacilityUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nAddUserUID
        {
            get;set;
        }

        /// <summary>
        /// A non-nullable DateTime defaults to DateTime.MinValue, year 1, which lies below the SQL
        /// datetime minimum of 1753. Only a value set explicitly or read from the view fits the
        /// column's range.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DateTime tAddTime
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nUpdateFacilityUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public decimal nUpdateUserUID
        {
            get;set;
        }

        /// <summary>
        /// Same NOT NULL rule and DateTime.MinValue default as tAddTime.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DateTime tUpdateTime
        {
            get;set;
        }

        /// <summary>
        /// NOT NULL like the add and update times, while tSystemUpdateTime below is nullable, so
        /// only this one of the two is sure to be set.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DateTime tMobileTime
        {
            get;set;
        }

        /// <summary>
        /// Nullable, unlike the other timestamps in this group, so it reads as null when the view
        /// has no value.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tSystemUpdateTime
        {
            get;set;
        }

        /// <summary>
        /// VarChar, not NVarChar, so the column stores non-Unicode text. Required with
        /// AllowEmptyStrings = true rejects only null and lets an empty string pass, while
        /// StringLength(4) rejects any value of five or more characters.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "VarChar(4) NOT NULL", CanBeNull = false)]
        [System.ComponentModel.DataAnnotations.StringLength(4)]
        [System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
        public string cShipmentStatus
        {
            get;set;
        }

        /// <summary>
        /// This and the following name and number columns are plain mapped strings. Changing them
        /// on an object cannot be submitted back, because the entity has no primary key.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cFacilityName
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cFacilityNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cDepartment
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cDepartmentNumber
        {
            get;set;
        }

        /// <summary>
        /// Width 100, while the category name below is 80, so the width has to be checked per
        /// column rather than assumed from its neighbours.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cManufacturer
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(80)")]
        [System.ComponentModel.DataAnnotations.StringLength(80)]
        public string cCategory
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cSubCategory
        {
            get;set;
        }

        /// <summary>
        /// The unusual width 101 appears in both DbType and StringLength, so it must be kept the
        /// same in both places.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)")]
        [System.ComponentModel.DataAnnotations.StringLength(101)]
        public string cInventoryBy
        {
            get;set;
        }

        /// <summary>
        /// Read separately from nParentUID above; nothing in this class keeps the two consistent.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cParentBarcode
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cParentID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cMaintenanceFacName
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cMaintenanceFacNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cAssignedFacName
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAssignedFacNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cAuthorizedFacName
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cAuthorizedFacNumber
        {
            get;set;
        }

        /// <summary>
        /// Every Ty-prefixed column is mapped nullable, including flags and audit fields whose
        /// non-Ty counterparts are NOT NULL. Code reading them must handle null even where the
        /// matching asset value is always present.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyTypeUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyCategoryUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTySubCategoryUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyImageUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyManufacturerUID
        {
            get;set;
        }

        /// <summary>
        /// Same Decimal(18,2) scale as nItemCost, but nullable. The two are separate columns, and
        /// neither is derived from the other in this class.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)")]
        public Nullable<decimal> nTyItemCost
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,2)")]
        public Nullable<decimal> nTyReplacementCost
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyModelNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cTyDescription
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyPartNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyStockNumber
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyAuthority
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyClass
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyFamily
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyWeight
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyWeightUOM
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyDimension
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTyArea
        {
            get;set;
        }

        /// <summary>
        /// NVarChar(MAX) with no length annotation, like the other m-prefixed MAX columns.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mTyAccuracy
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mTyUncertaintyNotes
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mTyReceivingNotes
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(MAX)")]
        public string mTyNotes
        {
            get;set;
        }

        /// <summary>
        /// Nullable, unlike lActive, which is NOT NULL; a null here is not the same as 0.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lTyActive
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lTyDeleted
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lTyApproved
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Int")]
        public Nullable<int> lTyAdded
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyAddFacilityUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyAddUserUID
        {
            get;set;
        }

        /// <summary>
        /// Nullable, unlike tAddTime, so a missing value reads as null instead of
        /// DateTime.MinValue.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tTyAddTime
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyUpdateFacilityUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "Decimal(18,0)")]
        public Nullable<decimal> nTyUpdateUserUID
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime")]
        public Nullable<System.DateTime> tTyUpdateTime
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(80)")]
        [System.ComponentModel.DataAnnotations.StringLength(80)]
        public string cTyCategory
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(50)")]
        [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cTySubCategory
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)")]
        [System.ComponentModel.DataAnnotations.StringLength(100)]
        public string cTyManufacturer
        {
            get;set;
        }

        /// <summary>
        /// SQL Server cannot compare NText with =, so UpdateCheck.Never keeps this column out of
        /// the WHERE clause LINQ to SQL builds for optimistic concurrency checks. CanBeNull = true
        /// matches the string property, which already allows null.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mTyAccuracyText
        {
            get;set;
        }

        /// <summary>
        /// Each NText property ending in Text shares its stem with an NVarChar(MAX) property above,
        /// e.g. mTyUncertaintyNotes. The two map to separate view columns and are read
        /// independently of each other.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mTyUncertaintyNotesText
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mTyReceivingNotesText
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mTyNotesText
        {
            get;set;
        }

        /// <summary>
        /// Same NText mapping and UpdateCheck.Never as the Ty text columns; it pairs by name with
        /// mWarrantyInfo.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mWarrantyInfoText
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mAccuracyText
        {
            get;set;
        }

        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mUncertaintyNotesText
        {
            get;set;
        }

        /// <summary>
        /// Last of the NText pairs, matching mNotes; it follows the same null and concurrency rules
        /// as the rest.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "NText", UpdateCheck = UpdateCheck.Never, CanBeNull = true)]
        public string mNotesText
        {
            get;set;
        }

        /// <summary>
        /// The runtime runs a static constructor once per application domain, before the first
        /// instance is created or any static member is used. Evaluating typeof(vw_Asset) alone does
        /// not trigger it, so code that inspects the type through TypeDescriptor before any
        /// instance exists may see it without the provider.
        /// </summary>
        static vw_Asset()
        {
            // AssociatedMetadataTypeTypeDescriptionProvider makes TypeDescriptor merge the
            // annotations of a class named by a MetadataTypeAttribute on vw_Asset, if one is
            // present, into this type's property descriptors. Registering it for typeof(vw_Asset)
            // attaches it to this type.
            TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Asset)), typeof(vw_Asset));
        }        
    }
}
