/*
 * These classes hold rows returned through LINQ to SQL for screen search criteria, active context
 * elements and screen field configuration. Each class pairs a private field with a public property
 * whose ColumnAttribute names that field as Storage and gives its SQL type, so the mapper can fill
 * the field directly. Nullability follows the DbType: columns marked NOT NULL use plain decimal,
 * int or string with CanBeNull set to false, and the other columns use Nullable types. Setters
 * raise no events, so the classes share no state and need no call order.
 */
namespace bravator.Models
{
    /// <summary>
    /// One search-criteria row for a context element. Its columns fall into three groups: the
    /// context element's own form, control, format, style and alignment; the form and control from
    /// a user preference; and the search inputs SearchValue, StartsWith, Exact and nOrder. Only
    /// nContextElementUID is declared non-null for a read.
    /// </summary>
    public class spl_FindScreens_GetSearchCriteriaResult
    {
        /// <summary>
        /// Each ColumnAttribute's Storage names one of these backing fields. LINQ to SQL writes the
        /// fields directly when it builds a row, so the setters below run only when code assigns a
        /// property.
        /// </summary>
        private decimal _nContextElementUID;
        private string _cValue;
        private string _cDefaultLabel;
        private string _cForm_ContextElement;
        private string _cControl_ContextElement;
        private string _cFormat;
        private System.Nullable<int> _nStyle;
        private System.Nullable<int> _nTextAlign;
        private string _cForm_UserPreference;
        private string _cControl_UserPreference;
        private string _SearchValue;
        private System.Nullable<int> _StartsWith;
        private System.Nullable<int> _Exact;
        private System.Nullable<int> _nOrder;

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits, and decimal keeps them exact. An
        /// ID such as 123456789012345678 round-trips unchanged, which double would not guarantee.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextElementUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nContextElementUID
        {
            get
            {
                return this._nContextElementUID;
            }
            set
            {
                // The inequality test only skips rewriting an equal value. Nothing else happens in
                // either branch, so assigning the property has the same effect as setting its
                // field.
                if ((this._nContextElementUID != value))
                {
                    this._nContextElementUID = value;
                }
            }
        }

        /// <summary>
        /// This column is NVarChar(MAX), while the label and names are NVarChar(50). The property
        /// enforces neither length, so a longer string set in code is stored here unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cValue", DbType = "NVarChar(MAX)")]
        public string cValue
        {
            get
            {
                return this._cValue;
            }
            set
            {
                if ((this._cValue != value))
                {
                    this._cValue = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cDefaultLabel", DbType = "NVarChar(50)")]
        public string cDefaultLabel
        {
            get
            {
                return this._cDefaultLabel;
            }
            set
            {
                if ((this._cDefaultLabel != value))
                {
                    this._cDefaultLabel = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cForm_ContextElement", DbType = "NVarChar(50)")]
        public string cForm_ContextElement
        {
            get
            {
                return this._cForm_ContextElement;
            }
            set
            {
                if ((this._cForm_ContextElement != value))
                {
                    this._cForm_ContextElement = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cControl_ContextElement", DbType = "NVarChar(50)")]
        public string cControl_ContextElement
        {
            get
            {
                return this._cControl_ContextElement;
            }
            set
            {
                if ((this._cControl_ContextElement != value))
                {
                    this._cControl_ContextElement = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFormat", DbType = "NVarChar(50)")]
        public string cFormat
        {
            get
            {
                return this._cFormat;
            }
            set
            {
                if ((this._cFormat != value))
                {
                    this._cFormat = value;
                }
            }
        }

        /// <summary>
        /// Int columns without NOT NULL map to int?, and a database NULL arrives as null. Read the
        /// value with HasValue or a fallback such as nStyle ?? 0 rather than a cast, because the
        /// cast throws on null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nStyle", DbType = "Int")]
        public System.Nullable<int> nStyle
        {
            get
            {
                return this._nStyle;
            }
            set
            {
                // For nullable values the != operator is lifted. null != 5 is true, so 5 is
                // stored; null != null is false, so the assignment is skipped and the field stays
                // null either way.
                if ((this._nStyle != value))
                {
                    this._nStyle = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nTextAlign", DbType = "Int")]
        public System.Nullable<int> nTextAlign
        {
            get
            {
                return this._nTextAlign;
            }
            set
            {
                if ((this._nTextAlign != value))
                {
                    this._nTextAlign = value;
                }
            }
        }

        /// <summary>
        /// The user-preference form and control are columns separate from the context-element pair,
        /// so one row can carry both pairs with different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cForm_UserPreference", DbType = "NVarChar(50)")]
        public string cForm_UserPreference
        {
            get
            {
                return this._cForm_UserPreference;
            }
            set
            {
                if ((this._cForm_UserPreference != value))
                {
                    this._cForm_UserPreference = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cControl_UserPreference", DbType = "NVarChar(50)")]
        public string cControl_UserPreference
        {
            get
            {
                return this._cControl_UserPreference;
            }
            set
            {
                if ((this._cControl_UserPreference != value))
                {
                    this._cControl_UserPreference = value;
                }
            }
        }

        /// <summary>
        /// SearchValue is limited to 50 characters in its SQL type, the same as the form and
        /// control names.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SearchValue", DbType = "NVarChar(50)")]
        public string SearchValue
        {
            get
            {
                return this._SearchValue;
            }
            set
            {
                if ((this._SearchValue != value))
                {
                    this._SearchValue = value;
                }
            }
        }

        /// <summary>
        /// StartsWith and Exact are typed Int rather than Bit, so each can hold any integer or
        /// null, not just true or false. Test them numerically.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_StartsWith", DbType = "Int")]
        public System.Nullable<int> StartsWith
        {
            get
            {
                return this._StartsWith;
            }
            set
            {
                if ((this._StartsWith != value))
                {
                    this._StartsWith = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Exact", DbType = "Int")]
        public System.Nullable<int> Exact
        {
            get
            {
                return this._Exact;
            }
            set
            {
                if ((this._Exact != value))
                {
                    this._Exact = value;
                }
            }
        }

        /// <summary>
        /// When rows are ordered with LINQ to Objects, a null nOrder sorts before every number,
        /// because the default comparer for int? places null lowest.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nOrder", DbType = "Int")]
        public System.Nullable<int> nOrder
        {
            get
            {
                return this._nOrder;
            }
            set
            {
                if ((this._nOrder != value))
                {
                    this._nOrder = value;
                }
            }
        }
    }

    /// <summary>
    /// One active context element for a context. The element ID and its link ID are both NOT NULL;
    /// the row also carries a property name, value, format, style, alignment, default flag and
    /// order.
    /// </summary>
    public class spl_GetActiveContextElementsForContextResult
    {
        /// <summary>
        /// The fields for NOT NULL numeric columns are value types, so before a read they hold 0
        /// rather than null.
        /// </summary>
        private decimal _nContextElementUID;
        private string _cProperty;
        private string _cValue;
        private string _cFormat;
        private System.Nullable<int> _nStyle;
        private System.Nullable<int> _nTextAlign;
        /// <summary>
        /// The same-named column in udf_GetUCIGridByContextResult is nullable, but here the link ID
        /// is a plain decimal, so every read row has a number in it.
        /// </summary>
        private decimal _nContextElementLinkUID;
        private int _lDefault;
        private System.Nullable<int> _nOrder;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextElementUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nContextElementUID
        {
            get
            {
                return this._nContextElementUID;
            }
            set
            {
                if ((this._nContextElementUID != value))
                {
                    this._nContextElementUID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cProperty", DbType = "NVarChar(50)")]
        public string cProperty
        {
            get
            {
                return this._cProperty;
            }
            set
            {
                if ((this._cProperty != value))
                {
                    this._cProperty = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cValue", DbType = "NVarChar(MAX)")]
        public string cValue
        {
            get
            {
                return this._cValue;
            }
            set
            {
                if ((this._cValue != value))
                {
                    this._cValue = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cFormat", DbType = "NVarChar(50)")]
        public string cFormat
        {
            get
            {
                return this._cFormat;
            }
            set
            {
                if ((this._cFormat != value))
                {
                    this._cFormat = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nStyle", DbType = "Int")]
        public System.Nullable<int> nStyle
        {
            get
            {
                return this._nStyle;
            }
            set
            {
                if ((this._nStyle != value))
                {
                    this._nStyle = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nTextAlign", DbType = "Int")]
        public System.Nullable<int> nTextAlign
        {
            get
            {
                return this._nTextAlign;
            }
            set
            {
                if ((this._nTextAlign != value))
                {
                    this._nTextAlign = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextElementLinkUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nContextElementLinkUID
        {
            get
            {
                return this._nContextElementLinkUID;
            }
            set
            {
                if ((this._nContextElementLinkUID != value))
                {
                    this._nContextElementLinkUID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a plain int, so lDefault is never null after a read. It keeps
        /// whatever integer the column holds rather than being narrowed to a bool.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nOrder", DbType = "Int")]
        public System.Nullable<int> nOrder
        {
            get
            {
                return this._nOrder;
            }
            set
            {
                if ((this._nOrder != value))
                {
                    this._nOrder = value;
                }
            }
        }
    }

    /// <summary>
    /// One field row of a screen configuration. The row index and field name are required; the
    /// label, tooltip, visibility, enabled state and render type are optional.
    /// </summary>
    public class spl_GetScreenConfigResult
    {
        private int _rowIndex;
        private string _fieldName;
        private string _fieldLabel;
        private string _fieldTooltip;
        private System.Nullable<bool> _isVisible;
        private System.Nullable<bool> _isEnabled;
        private string _renderType;

        /// <summary>
        /// rowIndex is Int NOT NULL, so every row carries an index. Nothing here checks that the
        /// indexes are unique or contiguous.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_rowIndex", DbType = "Int NOT NULL", CanBeNull = false)]
        public int rowIndex
        {
            get
            {
                return this._rowIndex;
            }
            set
            {
                if ((this._rowIndex != value))
                {
                    this._rowIndex = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull false on a string only records the column rule. The C# property still accepts
        /// null when code sets it directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string fieldName
        {
            get
            {
                return this._fieldName;
            }
            set
            {
                if ((this._fieldName != value))
                {
                    this._fieldName = value;
                }
            }
        }

        /// <summary>
        /// The label and tooltip allow 128 and 255 characters respectively, and either may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldLabel", DbType = "NVarChar(128)")]
        public string fieldLabel
        {
            get
            {
                return this._fieldLabel;
            }
            set
            {
                if ((this._fieldLabel != value))
                {
                    this._fieldLabel = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_fieldTooltip", DbType = "NVarChar(255)")]
        public string fieldTooltip
        {
            get
            {
                return this._fieldTooltip;
            }
            set
            {
                if ((this._fieldTooltip != value))
                {
                    this._fieldTooltip = value;
                }
            }
        }

        /// <summary>
        /// Bit maps to bool?, which has three states. isVisible == true is false for both false and
        /// null, while isVisible != false treats null as visible.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isVisible", DbType = "Bit")]
        public System.Nullable<bool> isVisible
        {
            get
            {
                return this._isVisible;
            }
            set
            {
                if ((this._isVisible != value))
                {
                    this._isVisible = value;
                }
            }
        }

        /// <summary>
        /// isEnabled follows the same three-state rule as isVisible. GetValueOrDefault() turns null
        /// into false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_isEnabled", DbType = "Bit")]
        public System.Nullable<bool> isEnabled
        {
            get
            {
                return this._isEnabled;
            }
            set
            {
                if ((this._isEnabled != value))
                {
                    this._isEnabled = value;
                }
            }
        }

        /// <summary>
        /// renderType is free text of up to 50 characters, and this class does not restrict its
        /// values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_renderType", DbType = "NVarChar(50)")]
        public string renderType
        {
            get
            {
                return this._renderType;
            }
            set
            {
                if ((this._renderType != value))
                {
                    this._renderType = value;
                }
            }
        }
    }
}
