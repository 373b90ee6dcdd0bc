/*
 * Describes one result row with Column, Label and Table strings. LINQ to SQL fills it by writing
 * directly to the backing fields named in each Storage setting. Unlike the entity models, its
 * setters only assign and raise no change notifications.
 */
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    public class GetGridHeadersResult
    {
        private string _Column;

        private string _Label;

        private string _Table;

        /// <summary>
        /// This column may be null, because DbType has no NOT NULL.
        /// </summary>
        [Column(Storage = "_Column", DbType = "nvarchar(128)")]
        public string Column
        {
            get { return _Column; }
            set
            {
                if (_Column != value)
                {
                    _Column = value;
                }
            }
        }

        [Column(Storage = "_Label", DbType = "nvarchar(128)")]
        public string Label
        {
            get { return _Label; }
            set
            {
                if (_Label != value)
                {
                    _Label = value;
                }
            }
        }

        [Column(Storage = "_Table", DbType = "nvarchar(128)")]
        public string Table
        {
            get { return _Table; }
            set
            {
                if (_Table != value)
                {
                    _Table = value;
                }
            }
        }
    }
}
