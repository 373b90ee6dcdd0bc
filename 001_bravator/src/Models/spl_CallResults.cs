/*
 * Holds two result-row classes that LINQ to SQL fills by writing to the storage fields named in
 * their Column attributes. One class carries a control name and value pair; the other carries a
 * security group's name, UID and an int flag. Setters only assign when the value differs, and
 * neither class raises change notifications.
 */
namespace bravator.Models
{
    public class spl_GetFindScreenSettingsResult
    {

        private string _cControl;

        private string _cValue;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cControl", DbType = "varchar(50) NOT NULL", CanBeNull = false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cValue", DbType = "varchar(150) NOT NULL", CanBeNull = false)]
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
    }

    public class spl_GetSecurityGroupsForUserResult
    {
        private string _cGroupName;

        private decimal _nSecurityGroupUID;

        private int _checked;

        /// <summary>
        /// Group name is the only nullable column in this row; the UID and flag are declared NOT
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cGroupName", DbType = "varchar(50)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_nSecurityGroupUID", DbType = "decimal NOT NULL", CanBeNull = false)]
        public decimal nSecurityGroupUID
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
        /// The @ prefix lets the C# keyword checked serve as a property name. With no Name setting,
        /// the mapped column name is the identifier checked, without the @.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_checked", DbType = "int NOT NULL", CanBeNull = false)]
        public int @checked
        {
            get
            {
                return this._checked;
            }
            set
            {
                if ((this._checked != value))
                {
                    this._checked = value;
                }
            }
        }
    }

}
