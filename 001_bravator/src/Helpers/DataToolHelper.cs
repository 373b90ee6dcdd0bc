using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// The data clean-up tool. The database finds the work (spl_Find_Duplicates, spl_Find_Deleted,
    /// spl_Find_DataToolLogs fill the vw_DataTool…WIP views); this side shows it and carries it
    /// out: deleted records are purged, and each duplicate group is merged into its selected
    /// winner. A run reports progress in application state under "DataToolProcessState" and
    /// leaves a DataToolLog.
    /// </summary>
    public static class DataToolHelper
    {
        private const string StateKey = "DataToolProcessState";

        public static void DeleteTempData()
        {
            using (var db = new NorbetraWebDataContext())
                db.spl_DataToolDeleteTempData();
        }

        /// <summary>
        /// Finds the work of one tab again: duplicates, records deleted before tDelEndDate, or the
        /// logs written since tLogStartDate.
        /// </summary>
        public static void Refresh(string tab, DateTime tDelEndDate, DateTime tLogStartDate)
        {
            using (var db = new NorbetraWebDataContext())
            {
                string t = (tab ?? "").ToLower();
                if (t.Contains("dup")) db.spl_Find_Duplicates();
                else if (t.Contains("del")) db.spl_Find_Deleted(tDelEndDate);
                else if (t.Contains("log")) db.spl_Find_DataToolLogs(tLogStartDate);
            }
        }

        /// <summary>
        /// Sets the record list of the duplicate groups grid to the table's configured columns.
        /// </summary>
        public static bool UpdateContext(string tableName)
        {
            using (var db = new NorbetraWebDataContext())
            {
                int count = (from c in db.vw_ConfigTableColumns
                             join t in db.ConfigTables on c.nConfigTableUID equals t.nConfigTableUID
                             where t.cTableName == tableName && c.lActive != 0 && c.lDeleted == 0
                             select c).Count();
                return SetFieldList(db, "DupsWIP-Band1", count);
            }
        }

        /// <summary>
        /// Sets the selection grid to one column per record of the duplicate group.
        /// </summary>
        public static bool UpdateSelectContext(string tableName, string md5)
        {
            using (var db = new NorbetraWebDataContext())
            {
                var group = db.vw_DataToolDupsWIP.FirstOrDefault(d => d.TableName == tableName && d.MD5 == md5);
                return group != null && SetFieldList(db, "DupsSelection-Band1", group.nCount ?? 0);
            }
        }

        /// <summary>
        /// GridHelper.GetColumns shows as many record columns as the context's "FieldList" says.
        /// </summary>
        private static bool SetFieldList(NorbetraWebDataContext db, string context, int count)
        {
            var element = (from c in db.Context
                           join l in db.ContextElementLink on c.nContextUID equals l.nContextUID
                           join e in db.ContextElements on l.nContextElementUID equals e.nContextElementUID
                           where c.cContext == context && e.cProperty == "FieldList" && c.lDeleted == 0 && l.lDeleted == 0 && e.lDeleted == 0
                           select e).FirstOrDefault();
            if (element == null) return false;
            element.cValue = count.ToString();
            element.Update();
            return true;
        }

        public static bool SelectWinner(string tableName, string md5, decimal uid)
        {
            using (var db = new NorbetraWebDataContext())
                return (db.spl_DataTool_SetSelected(tableName, md5, uid) ?? 0) == 0;
        }

        private static List<decimal> ParseUIDs(string uids)
        {
            var list = new List<decimal>();
            decimal uid;
            foreach (var s in (uids ?? "").Split(new[] { ',', ';', '|', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                if (decimal.TryParse(s, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out uid)) list.Add(uid);
            return list;
        }

        private static void Report(HttpContext context, string message, int done, int total, bool failed = false, bool finished = false)
        {
            context.Application[StateKey] = new DataToolState(message, (short)(total == 0 ? 100 : done * 100 / total), failed) { finished = finished };
        }

        private static void Finish(HttpContext context, string type, StringBuilder log, bool failed, out string msg)
        {
            msg = log.ToString();
            new DataToolLog { cType = type, cLog = msg }.Insert();
            Report(context, msg, 1, 1, failed, true);
        }

        /// <summary>
        /// Removes for good the deleted records listed in vw_DataToolDelWIP.
        /// </summary>
        public static void ProcessDeleted(out string msg, HttpContext context)
        {
            var log = new StringBuilder();
            bool failed = false;
            List<vw_DataToolDelWIP> work;
            using (var db = new NorbetraWebDataContext())
                work = db.vw_DataToolDelWIP.OrderBy(w => w.nOrder).ToList();

            for (int i = 0; i < work.Count; i++)
            {
                var w = work[i];
                Report(context, L.__(w.TableName), i, work.Count);
                foreach (decimal uid in ParseUIDs(w.UIDs))
                {
                    try
                    {
                        SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, "DELETE FROM [" + w.TableName + "] WHERE [" + w.UIDColumn + "] = @uid AND lDeleted <> 0", new SqlParameter("@uid", uid));
                        log.AppendLine(w.TableName + " " + uid + ": " + L.__("RECORD_SUCCESSFULLY_DELETED_MSG"));
                    }
                    catch (Exception ex)
                    {
                        failed = true;
                        log.AppendLine(w.TableName + " " + uid + ": " + ex.Message);
                    }
                }
            }
            Finish(context, "Deleted", log, failed, out msg);
        }

        /// <summary>
        /// Merges each duplicate group that has a winner: every column of any table named like the
        /// table's key (n…UID) that points at a loser is pointed at the winner, then the losers are
        /// deleted.
        /// </summary>
        public static void ProcessDuplicates(out string msg, HttpContext context)
        {
            var log = new StringBuilder();
            bool failed = false;
            List<vw_DataToolDupsWIP> work;
            using (var db = new NorbetraWebDataContext())
                work = db.vw_DataToolDupsWIP.Where(w => w.Winner != null).ToList();

            for (int i = 0; i < work.Count; i++)
            {
                var w = work[i];
                Report(context, L.__(w.TableName), i, work.Count);
                var model = ImportHelper.Singular(w.TableName);
                string key = "n" + model + "UID";
                foreach (decimal loser in ParseUIDs(w.UIDs).Where(u => u != w.Winner.Value))
                {
                    try
                    {
                        var references = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString,
                            "SELECT t.name FROM sys.columns c INNER JOIN sys.tables t ON t.object_id = c.object_id WHERE c.name = @key AND t.name <> @table",
                            new SqlParameter("@key", key), new SqlParameter("@table", w.TableName)).Tables[0].Rows;
                        foreach (System.Data.DataRow row in references)
                            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, "UPDATE [" + row[0] + "] SET [" + key + "] = @winner WHERE [" + key + "] = @loser",
                                new SqlParameter("@winner", w.Winner.Value), new SqlParameter("@loser", loser));

                        var record = NorbetraWebDataContext.Retrieve(model, loser) as MetTrackModel;
                        if (record != null && record.Delete() != 0) throw new Exception(L.__("RECORD_CANNOT_BE_DELETED_MSG"));
                        log.AppendLine(w.TableName + " " + loser + " -> " + w.Winner.Value);
                    }
                    catch (Exception ex)
                    {
                        failed = true;
                        log.AppendLine(w.TableName + " " + loser + ": " + ex.Message);
                    }
                }
            }
            Finish(context, "Duplicates", log, failed, out msg);
        }
    }
}
