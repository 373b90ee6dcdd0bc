/*
 * Holds one facility row read through LINQ to SQL with the facility ID, name, type, default flag,
 * number and division. Each property wraps a private field that its ColumnAttribute names as
 * Storage, and the setters only assign.
 */
namespace bravator.Models
{
    /// <summary>
    /// This class carries the same columns as spl_Facilities_GetFacilitiesForPortalUserResult. The
    /// two types are distinct, so converting between them means copying each property.
    /// </summary>
    public class spl_Facilities_GetFacilitiesForUserResult
    {
        /// <summary>
        /// The fields for NOT NULL numeric columns are value types, so a fresh instance holds 0 in
        /// nFacilityUID and lDefault until a row is read.
        /// </summary>
        private decimal _nFacilityUID;
        private string _cFacilityName;
        private string _cFacilityType;
        private int _lDefault;
        private string _cFacilityNumber;
        private string _cDivision;

        /// <summary>
        /// Decimal(18,0) NOT NULL keeps the ID exact up to 18 digits, for example
        /// 100000000000000001, and the ID is never null after a read.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nFacilityUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if ((this._nFacilityUID != value))
                {
                    this._nFacilityUID = value;
                }
            }
        }

        /// <summary>
        /// The name and type are optional columns, so either may be null. Their 100- and
        /// 50-character limits are not checked here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFacilityName", DbType = "NVarChar(100)")]
        public string cFacilityName
        {
            get
            {
                return this._cFacilityName;
            }
            set
            {
                if ((this._cFacilityName != value))
                {
                    this._cFacilityName = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFacilityType", DbType = "NVarChar(50)")]
        public string cFacilityType
        {
            get
            {
                return this._cFacilityType;
            }
            set
            {
                if ((this._cFacilityType != value))
                {
                    this._cFacilityType = value;
                }
            }
        }

        /// <summary>
        /// lDefault is stored as an int, not a bool, so read it by comparing the number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDefault", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lDefault
        {
            get
            {
                return this._lDefault;
            }
            set
            {
                if ((this._lDefault != value))
                {
                    this._lDefault = value;
                }
            }
        }

        /// <summary>
        /// The number and division are required columns. CanBeNull false tells the mapper not to
        /// expect null, though code can still assign null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFacilityNumber", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cFacilityNumber
        {
            get
            {
                return this._cFacilityNumber;
            }
            set
            {
                if ((this._cFacilityNumber != value))
                {
                    this._cFacilityNumber = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDivision", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string cDivision
        {
            get
            {
                return this._cDivision;
            }
            set
            {
                if ((this._cDivision != value))
                {
                    this._cDivision = value;
                }
            }
        }
    }

}
