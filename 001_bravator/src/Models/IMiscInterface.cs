/*
 * Contracts for inserting records through a caller-supplied SqlCommand and for mapping column
 * names to sources.
 */
using System.Data.SqlClient;

namespace bravator.Models {
    public interface IInsertable {
        decimal nTableUID { get; set; }
        void Insert(SqlCommand cmd);
    }

    public interface IHasColumnMappings {
		ViewColumnSource MapToSource(string ColumnName);
    }
}
