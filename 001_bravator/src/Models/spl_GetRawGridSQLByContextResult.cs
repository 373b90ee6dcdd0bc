/*
 * Holds one string column, SQL, read through LINQ to SQL as NVarChar(MAX) and possibly null. The
 * class only carries the text and runs nothing itself.
 */
namespace bravator.Models
{
    public class spl_GetRawGridSQLByContextResult
    {
        private string _SQL;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SQL", DbType = "NVarChar(MAX)")]
        public string SQL
        {
            get
            {
                return this._SQL;
            }
            set
            {
                if ((this._SQL != value))
                {
                    this._SQL = value;
                }
            }
        }
    }
}
