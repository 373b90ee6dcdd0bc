/*
 * Describes one result row for a column lookup: a name, a one-byte type code and a type name. Name
 * and Type map to the lowercase result columns "name" and "type" through the Name setting.
 * TypeName maps by its own property name.
 */
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    public class GetSearchColumnsForTableResult
    {
        private string _Name;

        private byte _Type;

        private string _TypeName;

        [Column(Storage = "_Name", Name = "name", DbType = "nvarchar(128)")]
        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                }
            }
        }

        /// <summary>
        /// A tinyint NOT NULL column maps to a non-nullable byte, so a row missing this value
        /// cannot be materialized.
        /// </summary>
        [Column(Storage = "_Type", Name = "type", DbType = "tinyint NOT NULL", CanBeNull = false)]
        public byte Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    _Type = value;
                }
            }
        }

        [Column(Storage = "_TypeName", DbType = "nvarchar(128) NOT NULL", CanBeNull = false)]
        public string TypeName
        {
            get { return _TypeName; }
            set
            {
                if (_TypeName != value)
                {
                    _TypeName = value;
                }
            }
        }
    }
}
