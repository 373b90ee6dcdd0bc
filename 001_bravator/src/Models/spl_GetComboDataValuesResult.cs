/*
 * Describes a single-column result row. It holds one non-null varchar(50) text value, which LINQ
 * to SQL writes through the _cText storage field.
 */
namespace bravator.Models
{
    public class spl_GetComboDataValuesResult
    {

        private string _cText;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_cText", DbType = "varchar(50) NOT NULL", CanBeNull = false)]
        public string cText
        {
            get
            {
                return this._cText;
            }
            set
            {
                if ((this._cText != value))
                {
                    this._cText = value;
                }
            }
        }
    }
}
