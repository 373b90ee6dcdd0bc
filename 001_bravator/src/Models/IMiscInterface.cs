using System.Data.SqlClient;
using bravator.Models;
using bravator.Helpers;

namespace bravator.Models {
    public interface IInsertable {
        decimal nTableUID { get; set; }
        void Insert(SqlCommand cmd);
    }

    public interface IHasColumnMappings {
		ViewColumnSource MapToSource(string ColumnName);
    }
}
