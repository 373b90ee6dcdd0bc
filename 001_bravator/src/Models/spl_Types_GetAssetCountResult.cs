/*
 * Describes a one-column result row holding a count. Because the column is declared int without
 * NOT NULL, a database null stays null here rather than becoming 0.
 */
using System;

namespace bravator.Models
{
    public class spl_Types_GetAssetCountResult
    {
        private Nullable<int> _Count;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Count", DbType = "int")]
        public Nullable<int> Count
        {
            get
            {
                return this._Count;
            }
            set
            {
                if ((this._Count != value))
                {
                    this._Count = value;
                }
            }
        }
    }
}
