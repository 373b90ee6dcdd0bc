// Stands in for the traceability library (namespace Trace) that CallSheetController.doPrint runs
// before previewing a trace report. A trace follows the standards links of work orders
// (CallSheetStandardLink: the standard's asset and the work order that last calibrated it):
// reverse from an asset to the standards its calibrations used, forward from a standard to the
// assets calibrated with it. Each step is one row of TraceResults under the user's name, which
// the report reads with @cUserName.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace Trace
{
    public static class SqlDb
    {
        /// <summary>Creates TraceResults when missing and clears the user's previous trace.</summary>
        public static void EnsureTraceTable(string userName, string connectionString)
        {
            Execute(connectionString, "IF OBJECT_ID('TraceResults') IS NULL CREATE TABLE TraceResults (cUserName NVARCHAR(256), nLevel INT, nParentAssetUID DECIMAL(18,0), nAssetUID DECIMAL(18,0), nCallSheetUID DECIMAL(18,0), tMaintDate DATETIME)", null);
            Execute(connectionString, "DELETE FROM TraceResults WHERE cUserName = @p0", new object[] { userName });
        }

        internal static List<object[]> Execute(string connectionString, string sql, object[] values)
        {
            var rows = new List<object[]>();
            using (var con = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(sql, con))
            {
                for (int i = 0; values != null && i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                con.Open();
                using (var reader = cmd.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        internal static void Add(string connectionString, string userName, int level, object parentAssetUID, object assetUID, object callSheetUID, object maintDate)
        {
            Execute(connectionString, "INSERT INTO TraceResults (cUserName, nLevel, nParentAssetUID, nAssetUID, nCallSheetUID, tMaintDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                new[] { userName, level, parentAssetUID, assetUID, callSheetUID, maintDate });
        }
    }

    public class TraceReverse
    {
        /// <summary>
        /// The standards used by the asset's work orders maintained from startDate to endDate, then
        /// those used by each standard's last calibration, down to depth levels.
        /// </summary>
        public void startReverse(int depth, string assetID, DateTime endDate, DateTime startDate, string userName, string connectionString)
        {
            foreach (var cs in SqlDb.Execute(connectionString, "SELECT cs.nCallSheetUID, cs.nAssetUID FROM CallSheets cs JOIN Assets a ON a.nAssetUID = cs.nAssetUID WHERE a.cID = @p0 AND cs.tMaintDate BETWEEN @p1 AND @p2 AND cs.lDeleted = 0",
                new object[] { assetID, startDate, endDate }))
                Standards(cs[0], cs[1], 1, depth, userName, connectionString);
        }

        private void Standards(object callSheetUID, object assetUID, int level, int depth, string userName, string connectionString)
        {
            if (level > depth)
                return;
            foreach (var link in SqlDb.Execute(connectionString, "SELECT nAssetUID, nLastStandardCallSheetUID, tMaintDate FROM CallSheetStandardLink WHERE nCallSheetUID = @p0 AND lDeleted = 0", new[] { callSheetUID }))
            {
                SqlDb.Add(connectionString, userName, level, assetUID, link[0], link[1], link[2]);
                if (link[1] != DBNull.Value)
                    Standards(link[1], link[0], level + 1, depth, userName, connectionString);
            }
        }
    }

    public class TraceForward
    {
        /// <summary>
        /// The assets calibrated with the asset as a standard since startDate, then those
        /// calibrated with each of them since that calibration, down to depth levels. With
        /// checkDupes an asset already in the trace is not followed again.
        /// </summary>
        public void startForward(int depth, string assetID, DateTime startDate, string userName, bool checkDupes, string connectionString)
        {
            var traced = new HashSet<decimal>();
            foreach (var a in SqlDb.Execute(connectionString, "SELECT nAssetUID FROM Assets WHERE cID = @p0 AND lDeleted = 0", new object[] { assetID }))
                Calibrated((decimal)a[0], startDate, 1, depth, userName, checkDupes, traced, connectionString);
        }

        private void Calibrated(decimal assetUID, DateTime since, int level, int depth, string userName, bool checkDupes, HashSet<decimal> traced, string connectionString)
        {
            if (level > depth)
                return;
            foreach (var cs in SqlDb.Execute(connectionString, "SELECT cs.nCallSheetUID, cs.nAssetUID, cs.tMaintDate FROM CallSheetStandardLink l JOIN CallSheets cs ON cs.nCallSheetUID = l.nCallSheetUID WHERE l.nAssetUID = @p0 AND cs.tMaintDate >= @p1 AND l.lDeleted = 0 AND cs.lDeleted = 0",
                new object[] { assetUID, since }))
            {
                var item = (decimal)cs[1];
                if (checkDupes && !traced.Add(item))
                    continue;
                SqlDb.Add(connectionString, userName, level, assetUID, item, cs[0], cs[2]);
                Calibrated(item, (DateTime)cs[2], level + 1, depth, userName, checkDupes, traced, connectionString);
            }
        }
    }
}
