// Part of the SQL Server stand-in (see Tds.cs): the data tool's searches (DataToolHelper.Refresh), which go over
// tables named by data (the configured tables, every table that marks deletions), where SQL Server builds its
// statements dynamically. They fill the work tables that schema.sql's block "Area 7" declares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    partial class Engine
    {
        static object Arg(List<Param> ps, string name) => ps.FirstOrDefault(p => p.Name.TrimStart('@').Equals(name, StringComparison.OrdinalIgnoreCase))?.Value;

        /// <summary>
        /// spl_Find_Duplicates: for each configured table (ConfigTables), the groups of its live records whose configured
        /// columns (vw_ConfigTableColumns, in order) hold the same values, ignoring case and surrounding blanks; records
        /// whose columns are all empty are left out. Each group is one DataToolDupsWIP row, keyed by the MD5 of its
        /// values, and its records field by field in DataToolDupsRecords (field 0: the keys).
        /// </summary>
        static readonly int findDuplicates = Written("spl_Find_Duplicates", (db, ps) =>
        {
            db.Query("DELETE FROM [DataToolDupsWIP]; DELETE FROM [DataToolDupsRecords]");
            var tables = db.Query("SELECT [nConfigTableUID], [cTableName], [cUIDColumn], [cFromClause], [cWhereClause] FROM [ConfigTables] WHERE [lDeleted] = 0 AND [lActive] <> 0 ORDER BY [cTableName]")[0].Rows;
            foreach (var t in tables)
            {
                string table = (string)t[1], key = (string)t[2];
                var cols = db.Query("SELECT [cTableColumnName], [cValue] FROM [vw_ConfigTableColumns] WHERE [nConfigTableUID] = $t AND [lDeleted] = 0 AND [lActive] <> 0 ORDER BY [nOrder]", ("$t", t[0]))[0].Rows;
                if (cols.Count == 0 || db.TableInfo(table).Count == 0) continue;
                string select = $"SELECT [{table}].[{key}], " + string.Join(", ", cols.Select(c => $"CAST([{table}].[{c[0]}] AS TEXT)")) + $" FROM [{table}] {t[3]} WHERE [{table}].[lDeleted] = 0"
                    + (string.IsNullOrWhiteSpace((string)t[4]) ? "" : $" AND ({t[4]})") + $" ORDER BY [{table}].[{key}]";
                var groups = db.Query(select)[0].Rows
                    .Where(r => r.Skip(1).Any(v => !string.IsNullOrWhiteSpace(v as string)))
                    .GroupBy(r => string.Join("\u0001", r.Skip(1).Select(v => ((v as string) ?? "").Trim().ToLowerInvariant())))
                    .Where(g => g.Count() > 1);
                foreach (var g in groups)
                {
                    var records = g.ToList();
                    string md5 = Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.Unicode.GetBytes(table + "\u0001" + g.Key))).ToLowerInvariant();
                    string Col(int i) => i < cols.Count ? (records[0][i + 1] as string) : null;
                    db.Query("INSERT INTO [DataToolDupsWIP] ([TableName], [MD5], [nCount], [Labels], [UIDs], [Col1], [Col2], [Col3], [Col4], [Col5]) VALUES ($t, $m, $n, $l, $u, $c1, $c2, $c3, $c4, $c5)",
                        ("$t", table), ("$m", md5), ("$n", records.Count), ("$l", string.Join(", ", cols.Select(c => c[1]))),
                        ("$u", string.Join(",", records.Select(r => ToText(r[0])))), ("$c1", Col(0)), ("$c2", Col(1)), ("$c3", Col(2)), ("$c4", Col(3)), ("$c5", Col(4)));
                    for (int k = 0; k < records.Count; k++)
                        for (int f = 0; f <= cols.Count; f++)
                            db.Query("INSERT INTO [DataToolDupsRecords] ([TableName], [MD5], [nField], [cLabel], [nRecord], [cValue]) VALUES ($t, $m, $f, $l, $r, $v)",
                                ("$t", table), ("$m", md5), ("$f", f), ("$l", f == 0 ? "UID" : cols[f - 1][1]), ("$r", k + 1), ("$v", f == 0 ? ToText(records[k][0]) : records[k][f]));
                }
            }
            return new List<Result>();
        });

        /// <summary>
        /// spl_Find_Deleted @EndDate: each table whose records are marked deleted (lDeleted), with the keys of those last
        /// changed up to @EndDate (all when NULL), one DataToolDelWIP row per table.
        /// </summary>
        static readonly int findDeleted = Written("spl_Find_Deleted", (db, ps) =>
        {
            db.Query("DELETE FROM [DataToolDelWIP]");
            object end = Arg(ps, "EndDate");
            int order = 0;
            foreach (var name in db.Query("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name")[0].Rows.Select(r => (string)r[0]))
            {
                var cols = db.TableInfo(name);
                var pk = cols.FirstOrDefault(c => c[1] == "1");
                if (pk == null || !cols.Any(c => c[0] == "lDeleted") || !cols.Any(c => c[0] == "tUpdateTime")) continue;
                var keys = db.Query($"SELECT [{pk[0]}] FROM [{name}] WHERE [lDeleted] <> 0 AND ($e IS NULL OR [tUpdateTime] <= $e) ORDER BY [{pk[0]}]", ("$e", end))[0].Rows;
                if (keys.Count == 0) continue;
                db.Query("INSERT INTO [DataToolDelWIP] ([TableName], [UIDColumn], [nCount], [UIDs], [nOrder]) VALUES ($t, $k, $n, $u, $o)",
                    ("$t", name), ("$k", pk[0]), ("$n", keys.Count), ("$u", string.Join(",", keys.Select(k => ToText(k[0])))), ("$o", order++));
            }
            return new List<Result>();
        });
    }
}
