using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace bravator.Models
{
    /// <summary>
    /// The audit trail of one or more tables and row keys (comma separated), and the reason the
    /// user gives for the changes the database triggers logged in AuditLog.
    /// </summary>
    public class AuditModel
    {
        public string Table { get; set; }
        public string RowKey { get; set; }

        public string[] Tables { get { return Split(Table); } }
        public string[] RowKeys { get { return Split(RowKey); } }

        private static string[] Split(string value)
        {
            return (value ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        /// <summary>
        /// Stamps the reason on the user's log entries of the table that have none yet, so the
        /// changes just saved carry it. A null reason leaves them unstamped.
        /// </summary>
        public static void UpdateReason(string reason, decimal nUserUID, string tableName)
        {
            if (reason == null) return;
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString,
                "UPDATE AuditLog SET Reason = @reason WHERE Reason IS NULL AND nUpdateUserUID = @nUserUID AND TableID IN (SELECT TableID FROM AuditTables WHERE TableName = @tableName)",
                new SqlParameter("@reason", reason), new SqlParameter("@nUserUID", nUserUID), new SqlParameter("@tableName", tableName ?? ""));
        }
    }

    public static class AuditModelExtensions
    {
        /// <summary>
        /// Joins values already quote-escaped by the caller for a SQL IN ('…') list.
        /// </summary>
        public static string FormatValueIn(this IEnumerable<string> values)
        {
            return string.Join("','", values);
        }
    }
}
