/*
 * These classes hold rows returned through LINQ to SQL for translated combo entries, a context's
 * UCI grid layout and field security settings. Each public property wraps a private field that its
 * ColumnAttribute names as Storage, and the setters only assign. GetTranslatedComboData requires a
 * key and a value but not a locale. Every column of udf_GetUCIGridByContextResult is nullable.
 * spl_GetFieldSecurityConfigResult requires only the row index and the group name.
 */
namespace bravator.Models
{
    /// <summary>
    /// One key and value pair with an optional locale. The key and value are NOT NULL columns, and
    /// the locale column is explicitly NULL.
    /// </summary>
    public class GetTranslatedComboData
    {
        private string _cKey;
        private string _cValue;
        private string _cLocale;

        /// <summary>
        /// cKey allows up to 100 characters and CanBeNull is false, though the string property
        /// itself still accepts null from code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cKey", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string cKey
        {
            get
            {
                return this._cKey;
            }
            set
            {
                if ((this._cKey != value))
                {
                    this._cKey = value;
                }
            }
        }

        /// <summary>
        /// cValue is NVarChar(MAX) NOT NULL, so after a read it may be empty but is not mapped as
        /// nullable.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cValue", DbType = "NVarChar(MAX) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// CanBeNull is left at its default of true, matching the NULL in the DbType, so a row
        /// without a locale has cLocale set to null. Keep that in mind when grouping or filtering
        /// by locale.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cLocale", DbType = "NVarChar(20) NULL")]
        public string cLocale
        {
            get
            {
                return this._cLocale;
            }
            set
            {
                if ((this._cLocale != value))
                {
                    this._cLocale = value;
                }
            }
        }
    }




    /// <summary>
    /// One grid column entry for a context. Every field is nullable, including ID columns that
    /// other result classes declare NOT NULL, so each value must be checked before use. The columns
    /// cover display (label, width, format, style, alignment), the form and control, the context
    /// and mode, and cOperator, nOrder, lHidden, nActivation and lDefault.
    /// </summary>
    public class udf_GetUCIGridByContextResult
    {
        /// <summary>
        /// Every backing field is Nullable or a string, so a new instance starts with every column
        /// null.
        /// </summary>
        private System.Nullable<decimal> _nContextElementUID;
        private string _cProperty;
        private string _cValue;
        private string _cDefaultLabel;
        private System.Nullable<int> _nWidth;
        private string _cForm;
        private string _cControl;
        private string _cFormat;
        private System.Nullable<int> _nStyle;
        private System.Nullable<int> _nTextAlign;
        private System.Nullable<decimal> _nUCIDataUID;
        private System.Nullable<decimal> _nContextUID;
        private string _cContext;
        private string _cMode;
        private System.Nullable<decimal> _nContextElementLinkUID;
        private string _cOperator;
        private System.Nullable<int> _nOrder;
        private System.Nullable<int> _lHidden;
        private System.Nullable<int> _nActivation;
        private System.Nullable<int> _lDefault;

        /// <summary>
        /// Decimal(18,0) without NOT NULL becomes decimal?. Writing (decimal)row.nContextElementUID
        /// throws InvalidOperationException when the value is null, whereas GetValueOrDefault()
        /// returns 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextElementUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nContextElementUID
        {
            get
            {
                return this._nContextElementUID;
            }
            set
            {
                // The lifted != also compares nulls. Setting null over null skips the assignment,
                // while setting 7 over null stores it.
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

        /// <summary>
        /// nWidth is an int? with no unit stated here. Null means the column held NULL, not zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nWidth", DbType = "Int")]
        public System.Nullable<int> nWidth
        {
            get
            {
                return this._nWidth;
            }
            set
            {
                if ((this._nWidth != value))
                {
                    this._nWidth = value;
                }
            }
        }

        /// <summary>
        /// cForm and cControl are single names here, whereas
        /// spl_FindScreens_GetSearchCriteriaResult splits them into a context-element pair and a
        /// user-preference pair.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cForm", DbType = "NVarChar(50)")]
        public string cForm
        {
            get
            {
                return this._cForm;
            }
            set
            {
                if ((this._cForm != value))
                {
                    this._cForm = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cControl", DbType = "NVarChar(50)")]
        public string cControl
        {
            get
            {
                return this._cControl;
            }
            set
            {
                if ((this._cControl != value))
                {
                    this._cControl = value;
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

        /// <summary>
        /// nUCIDataUID is a separate nullable ID column, so a row may have a context element but no
        /// value here, or the reverse.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nUCIDataUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nUCIDataUID
        {
            get
            {
                return this._nUCIDataUID;
            }
            set
            {
                if ((this._nUCIDataUID != value))
                {
                    this._nUCIDataUID = value;
                }
            }
        }

        /// <summary>
        /// nContextUID and cContext are separate columns and both are nullable, so either can be
        /// present without the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nContextUID
        {
            get
            {
                return this._nContextUID;
            }
            set
            {
                if ((this._nContextUID != value))
                {
                    this._nContextUID = value;
                }
            }
        }

        /// <summary>
        /// cContext and cMode are strings of up to 50 characters and may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cContext", DbType = "NVarChar(50)")]
        public string cContext
        {
            get
            {
                return this._cContext;
            }
            set
            {
                if ((this._cContext != value))
                {
                    this._cContext = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cMode", DbType = "NVarChar(50)")]
        public string cMode
        {
            get
            {
                return this._cMode;
            }
            set
            {
                if ((this._cMode != value))
                {
                    this._cMode = value;
                }
            }
        }

        /// <summary>
        /// This column is nullable here, while spl_GetActiveContextElementsForContextResult
        /// declares the same-named column NOT NULL. Code shared between the two classes must handle
        /// the null case.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nContextElementLinkUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nContextElementLinkUID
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
        /// cOperator is free text of up to 50 characters, and this class does not check it against
        /// any set of operators.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cOperator", DbType = "NVarChar(50)")]
        public string cOperator
        {
            get
            {
                return this._cOperator;
            }
            set
            {
                if ((this._cOperator != value))
                {
                    this._cOperator = value;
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

        /// <summary>
        /// lHidden, nActivation and lDefault are Int columns, not Bit, so each holds any integer or
        /// null. lHidden &gt; 0 evaluates to false when lHidden is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lHidden", DbType = "Int")]
        public System.Nullable<int> lHidden
        {
            get
            {
                return this._lHidden;
            }
            set
            {
                if ((this._lHidden != value))
                {
                    this._lHidden = value;
                }
            }
        }

        /// <summary>
        /// nActivation is a nullable int, and null is distinct from 0, so a test like nActivation
        /// == 0 is false when the column was NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nActivation", DbType = "Int")]
        public System.Nullable<int> nActivation
        {
            get
            {
                return this._nActivation;
            }
            set
            {
                if ((this._nActivation != value))
                {
                    this._nActivation = value;
                }
            }
        }

        /// <summary>
        /// lDefault is int? here but a plain int in the facility and active-context-element
        /// results, so the same name cannot be read the same way across these classes.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lDefault", DbType = "Int")]
        public System.Nullable<int> lDefault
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
    }

    /// <summary>
    /// One security-group row for a field. The row index and group name are required; the group ID,
    /// the system-group value and the visible and enabled bits are nullable.
    /// </summary>
    public class spl_GetFieldSecurityConfigResult
    {
        private int _rowIndex;
        private System.Nullable<decimal> _nSecurityGroupUID;
        private string _cGroupName;
        private System.Nullable<int> _lSystemGroup;
        private System.Nullable<bool> _lVisible;
        private System.Nullable<bool> _lEnabled;

        /// <summary>
        /// rowIndex is the only NOT NULL numeric column in this class, so every row has an index
        /// after a read.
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
        /// The group ID may be null even though cGroupName is declared NOT NULL, so a row can name
        /// a group that has no ID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nSecurityGroupUID", DbType = "Decimal(18,0)")]
        public System.Nullable<decimal> nSecurityGroupUID
        {
            get
            {
                return this._nSecurityGroupUID;
            }
            set
            {
                if ((this._nSecurityGroupUID != value))
                {
                    this._nSecurityGroupUID = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL with CanBeNull false marks the group name as required in the database, but the
        /// C# string can still be set to null directly.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cGroupName", DbType = "NVarChar(128) NOT NULL", CanBeNull = false)]
        public string cGroupName
        {
            get
            {
                return this._cGroupName;
            }
            set
            {
                if ((this._cGroupName != value))
                {
                    this._cGroupName = value;
                }
            }
        }

        /// <summary>
        /// lSystemGroup is an Int column, so it holds any integer or null rather than a bool.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lSystemGroup", DbType = "Int")]
        public System.Nullable<int> lSystemGroup
        {
            get
            {
                return this._lSystemGroup;
            }
            set
            {
                if ((this._lSystemGroup != value))
                {
                    this._lSystemGroup = value;
                }
            }
        }

        /// <summary>
        /// lVisible and lEnabled are bool?. GetValueOrDefault() reads null as false, and == true is
        /// false for both false and null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lVisible", DbType = "Bit")]
        public System.Nullable<bool> lVisible
        {
            get
            {
                return this._lVisible;
            }
            set
            {
                if ((this._lVisible != value))
                {
                    this._lVisible = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_lEnabled", DbType = "Bit")]
        public System.Nullable<bool> lEnabled
        {
            get
            {
                return this._lEnabled;
            }
            set
            {
                if ((this._lEnabled != value))
                {
                    this._lEnabled = value;
                }
            }
        }
    }
}
