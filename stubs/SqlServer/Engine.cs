// Part of the SQL Server stand-in (see Tds.cs): runs what the client sends on an in-memory SQLite database,
// rewriting T-SQL only as far as the statements the web application sends need, and runs the spl_… procedures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Each Engine keeps one in-memory SQLite connection, and gate serialises work on it. Execute
    /// first offers a batch to Databases. It then either steps through batches that declare, set or
    /// branch, or hands the batch to Plain. Plain routes EXEC to Exec and CallProc; anything else
    /// goes through Rewrite, and Read then types each result set's columns via Casts, ColumnType
    /// and TypeOf. The SQLite functions registered in the constructor (tsql_add, DATEADD, DATEPART,
    /// DATEDIFF and others) carry out what Rewrite produces. CallProc serves the schema's routines
    /// first, then a few spl_ procedures written here, then spl_&lt;table&gt;_&lt;verb&gt;
    /// procedures built from the table's columns. NextUid keeps SystemCounters ahead of the keys
    /// each table already holds.
    /// </summary>
    class Column { public string Name; public ColType Type; }
    class Result { public List<Column> Columns; public List<object[]> Rows = new List<object[]>(); public long Count; }

    partial class Engine
    {
        readonly SqliteConnection con = new SqliteConnection("Data Source=:memory:");
        readonly object gate = new object();
        string dbName;
        const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public Engine(string schema)
        {
            con.Open();
            // The catalog views the licence code reads (sys.databases, sys.database_files), and HASHBYTES.
            con.CreateFunction("HashBytes", (string alg, string v) => v == null ? null : System.Security.Cryptography.MD5.HashData(Encoding.Unicode.GetBytes(v)));
            con.CreateFunction<object, object, object>("tsql_add", Add, true);
            // Two bytes are counted per character for any text, as SQL Server does for nvarchar
            // but not for varchar, which takes one byte per character. Numbers and dates give null
            // here, where SQL Server gives their storage size, such as 4 for an int.
            con.CreateFunction<object, object>("DATALENGTH", v => v is string t ? t.Length * 2 : v is byte[] b ? b.Length : (object)null, true);
            con.CreateFunction<string, object, object>("DATEPART", (part, d) => Null(d) ? null : (object)DatePart(part, ToDate(d)), true);
            con.CreateFunction<string, object, object, object>("DATEADD", (part, n, d) => Null(n) || Null(d) ? null : ToText(DateAdd(part, Convert.ToInt32(n), ToDate(d))), true);
            con.CreateFunction<string, object, object, object>("DATEDIFF", (part, a, b) => Null(a) || Null(b) ? null : (object)DateDiff(part, ToDate(a), ToDate(b)), true);
            con.CreateFunction<string, string>("tsql_object", n => n == null ? null : Regex.Replace(n, @"^.*\.", "").Trim('[', ']'), true);
            foreach (var part in new[] { "YEAR", "MONTH", "DAY" }) con.CreateFunction<object, object>(part, d => Null(d) ? null : (object)DatePart(part, ToDate(d)), true);
            Query("ATTACH DATABASE ':memory:' AS sys; CREATE TABLE sys.databases (name nvarchar(128) COLLATE NOCASE, service_broker_guid uniqueidentifier, collation_name nvarchar(128) DEFAULT 'SQL_Latin1_General_CP1_CI_AS'); CREATE TABLE sys.database_files (physical_name nvarchar(260), type tinyint)");
            // The old catalog views the point screens read (PointHelper): tables and their columns' types, and the text of
            // the routines schema.sql defines (see Define); DB_NAME() and the default collation with its case-sensitive twin.
            con.CreateFunction("DB_NAME", () => dbName);
            // Strings are compared ordinally, ignoring case, not in the collation's Latin1
            // dictionary order. Sorting of punctuation and accented letters can therefore differ
            // from SQL Server's.
            con.CreateCollation("SQL_Latin1_General_CP1_CI_AS", (a, b) => string.Compare(a, b, StringComparison.OrdinalIgnoreCase));
            con.CreateCollation("SQL_Latin1_General_CP1_CS_AS", string.CompareOrdinal);
            // Unlike SQL Server, sysobjects.id is the object's name rather than an integer id, and
            // every routine in syscomments is listed with xtype 'FN', procedures included, where
            // SQL Server uses 'P'. syscolumns.xtype is the lower-cased type name, not a numeric
            // type id.
            Query("CREATE TEMP VIEW sysobjects AS SELECT name COLLATE NOCASE AS name, name COLLATE NOCASE AS id, CASE type WHEN 'view' THEN 'V' ELSE 'U' END AS xtype FROM main.sqlite_master WHERE type IN ('table', 'view') UNION ALL SELECT DISTINCT id, id, 'FN' FROM syscomments;" +
                "CREATE TEMP VIEW syscolumns AS SELECT m.name COLLATE NOCASE AS id, c.name COLLATE NOCASE AS name, c.cid + 1 AS colid, lower(CASE WHEN instr(c.type, '(') > 0 THEN trim(substr(c.type, 1, instr(c.type, '(') - 1)) ELSE c.type END) AS xtype " +
                "FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type IN ('table', 'view');" +
                "CREATE TEMP VIEW systypes AS SELECT DISTINCT xtype AS name, xtype FROM syscolumns;" +
                "CREATE TEMP TABLE syscomments (id nvarchar(128) COLLATE NOCASE, colid int, text ntext)");
            // Batches are separated by GO lines, as SQL Server's tools take them.
            foreach (var batch in Regex.Split(schema, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                try { if (!Define(batch)) Execute(batch, new List<Param>(), out _); }
                catch (SqliteException e) { throw new Exception(e.Message + " in:\n" + batch); }
            // The catalog views sys.tables and sys.columns, of the tables schema.sql made (see Catalog).
            Catalog();
        }

        /// <summary>Registers a database the client names at login, with its own service broker id and data file.</summary>
        public void AddDatabase(string name)
        {
            dbName = name;
            lock (gate)
                if (Convert.ToInt64(Query("SELECT COUNT(*) FROM sys.databases WHERE name = $n", ("$n", name))[0].Rows[0][0]) == 0)
                    Query("INSERT INTO sys.databases (name, service_broker_guid) VALUES ($n, $g); INSERT INTO sys.database_files VALUES ($f, 0)", ("$n", name), ("$g", Guid.NewGuid()), ("$f", name + ".mdf"));
        }

        static bool Null(object v) => v == null || v is DBNull;

        /// <summary>T-SQL's +: joins two strings, else adds numbers.</summary>
        static object Add(object a, object b)
        {
            if (Null(a) || Null(b)) return null;
            if (a is string sa && b is string sb) return sa + sb;
            if (a is long la && b is long lb) return la + lb;
            // a date plus a number of days
            if (a is string sd && !(b is string) && Regex.IsMatch(sd, @"^\d{4}-\d\d-\d\d")) return ToText(ToDate(sd).AddDays(Convert.ToDouble(b, Inv)));
            // Here text plus a value that is not numeric is joined as text: 'abc' + 1 gives
            // 'abc1'. SQL Server instead converts the text to the number's type and fails with a
            // conversion error. When both parse as numbers, '5' + 3 gives 8 as a double here,
            // where SQL Server gives the int 8.
            if ((a is string || b is string) && !(double.TryParse(a.ToString(), NumberStyles.Float, Inv, out _) && double.TryParse(b.ToString(), NumberStyles.Float, Inv, out _)))
                return ToText(a) + ToText(b);
            return Convert.ToDouble(a, Inv) + Convert.ToDouble(b, Inv);
        }

        static string Part(string p)
        {
            switch (p.Trim('\'', ' ').ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                // Any part not listed is taken as day, including quarter, iso_week and
                // microsecond, which SQL Server supports. For example, DATEPART(quarter,
                // '2026-05-20') gives 20 here, where SQL Server gives 2, and DATEADD(quarter, 1,
                // d) adds one day.
                default: return "day";
            }
        }

        static int DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        static DateTime DateAdd(string part, int n, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.AddYears(n);
                case "month": return d.AddMonths(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        /// <summary>DATEDIFF counts the boundaries of the part crossed between a and b.</summary>
        static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return ((b.Date - a.Date).Days + (int)a.DayOfWeek - (int)b.DayOfWeek) / 7;
                case "hour": return (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour;
                case "minute": return (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute;
                case "second": return (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond;
                // The result is a long, so spans beyond the int range come out. A millisecond
                // difference of more than about 24.8 days is returned here, where SQL Server's
                // DATEDIFF returns int and raises an overflow error.
                case "millisecond": return (long)(Trunc(b, TimeSpan.TicksPerMillisecond) - Trunc(a, TimeSpan.TicksPerMillisecond)) / TimeSpan.TicksPerMillisecond;
                default: return (b.Date - a.Date).Days;
            }
        }

        static long Trunc(DateTime d, long unit) => d.Ticks - d.Ticks % unit;

        public static DateTime ToDate(object v) => v is DateTime d ? d : DateTime.Parse(v.ToString(), Inv);
        public static string ToText(object v) => v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv) : Convert.ToString(v, Inv);

        static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                case DateTime d: return ToText(d);
                case Guid g: return g.ToString().ToUpperInvariant();
                case decimal m: return m == decimal.Truncate(m) && Math.Abs(m) < long.MaxValue ? (object)(long)m : (double)m;
                case float f: return (double)f;
                case byte _: case short _: case int _: return Convert.ToInt64(v);
                default: return v;
            }
        }

        // ---- T-SQL to SQLite ----

        /// <summary>Rewrites a T-SQL batch for SQLite. String literals are set aside first so that only code is touched.</summary>
        public static string Rewrite(string sql)
        {
            sql = Expand(sql);
            var lits = new List<string>();
            sql = Regex.Replace(sql, @"--[^\n]*|(\bN)?'(?:[^']|'')*'", m =>
            {
                if (m.Value.StartsWith("--")) return "";
                lits.Add(m.Value.StartsWith("N") ? m.Value.Substring(1) : m.Value);
                return "\u0001" + (lits.Count - 1) + "\u0002";
            });
            sql = Regex.Replace(sql, @"(\[dbo\]|\bdbo)\.", "", RegexOptions.IgnoreCase);
            // These SET options are dropped without effect. Dates are always read by the invariant
            // culture, and weeks always start on Sunday for weekday and week, whatever DATEFORMAT,
            // LANGUAGE or DATEFIRST a batch sets. Isolation levels and XACT_ABORT change nothing
            // either.
            sql = Regex.Replace(sql, @"(^|;)\s*SET\s+(NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER|ARITHABORT|CONCAT_NULL_YIELDS_NULL|XACT_ABORT|DATEFORMAT|DATEFIRST|LANGUAGE|TRANSACTION\s+ISOLATION|TEXTSIZE|LOCK_TIMEOUT|IMPLICIT_TRANSACTIONS|NUMERIC_ROUNDABORT|DEADLOCK_PRIORITY)\b[^;\n]*", "$1", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*NOLOCK\s*\)", "", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETDATE\s*\(\s*\)", Now, RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bGETUTCDATE\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now')", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "CAST(last_insert_rowid() AS decimal(38,0))", RegexOptions.IgnoreCase);
            // The value is 32 upper-case hex digits without hyphens, where SQL Server's
            // uniqueidentifier reads as 36 characters with hyphens.
            sql = Regex.Replace(sql, @"\bNEWID\s*\(\s*\)", "upper(hex(randomblob(16)))", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", RegexOptions.IgnoreCase);
            // SQLite's length counts trailing spaces; SQL Server's LEN ignores them. LEN('ab  ')
            // gives 4 here and 2 in SQL Server.
            sql = Regex.Replace(sql, @"\bLEN\s*\(", "LENGTH(", RegexOptions.IgnoreCase);
            // Only the first two arguments are used: a start position given as a third argument is
            // ignored, so the search always begins at the first character.
            sql = Functions(sql, "CHARINDEX", a => $"INSTR({a[1]}, {a[0]})");
            // The style argument counts only when it is 2, which gives the hex digits of the
            // value. Other styles, such as 101 for mm/dd/yyyy dates, are ignored and the value is
            // simply cast. A length such as varchar(5) does not cut the text, as it would in SQL
            // Server.
            sql = Functions(sql, "CONVERT", a => a.Length > 2 && a[2] == "2" ? $"hex({a[1]})" : $"CAST({a[1]} AS {a[0]})");
            // Trimmed text compares without case, as under the default collation.
            foreach (var f in new[] { "RTRIM", "LTRIM" }) sql = Functions(sql, f, a => $"({f}_({a[0]}) COLLATE NOCASE)");
            sql = sql.Replace("RTRIM_(", "rtrim(").Replace("LTRIM_(", "ltrim(");
            foreach (var f in new[] { "DATEADD", "DATEDIFF", "DATEPART" }) sql = Functions(sql, f, a => $"{f}_('{a[0]}', {string.Join(", ", a.Skip(1))})");
            sql = sql.Replace("DATEADD_(", "DATEADD(").Replace("DATEDIFF_(", "DATEDIFF(").Replace("DATEPART_(", "DATEPART(");
            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE", RegexOptions.IgnoreCase))
            {
                // Text columns compare without case, as under the default collation (a column named [Text] is no type); SQLite takes no (max).
                sql = Regex.Replace(sql, @"(?<!\[)\b(n?varchar|n?char|n?text)\b(?!\])(\s*\(\s*(\d+|max)\s*\))?", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase);
                sql = Regex.Replace(sql, @"\b(NON)?CLUSTERED\b", "", RegexOptions.IgnoreCase);
                // An IDENTITY column takes the row's rowid, so last_insert_rowid() gives it.
                string table = Regex.Match(sql, @"CREATE\s+TABLE\s+\[?(\w+)", RegexOptions.IgnoreCase).Groups[1].Value, ident = null;
                sql = Regex.Replace(sql, @"\[?(\w+)\]?(\s+\w+(\s*\([^)]*\))?)\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?", m => { ident = m.Groups[1].Value; return $"[{ident}]{m.Groups[2].Value} NULL"; }, RegexOptions.IgnoreCase);
                if (ident != null) sql += $";\nCREATE TRIGGER [{table}_identity] AFTER INSERT ON [{table}] WHEN NEW.[{ident}] IS NULL BEGIN UPDATE [{table}] SET [{ident}] = NEW.rowid WHERE rowid = NEW.rowid; END";
            }
            sql = Regex.Replace(sql, @"\(\s*max\s*\)", "", RegexOptions.IgnoreCase);
            // #name is a temporary table; OBJECT_ID('tempdb..#name') or OBJECT_ID('name') tells whether the table is there (its catalog id).
            sql = Regex.Replace(sql, @"\bCREATE\s+TABLE\s+(?=#)", "CREATE TEMP TABLE ", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"(?<![\w\[\]@#])#(\w+)", "[#$1]");
            // The number given is the entry's rowid in SQLite's schema tables, not a SQL Server
            // object id, and the temporary and main tables can share numbers. An object-type
            // argument such as 'U' is ignored.
            sql = Functions(sql, "OBJECT_ID", a => $"(SELECT rowid FROM sqlite_temp_master WHERE name = tsql_object({a[0]}) COLLATE NOCASE UNION ALL SELECT rowid FROM sqlite_master WHERE name = tsql_object({a[0]}) COLLATE NOCASE)");
            // Statements on their own lines need no semicolon in T-SQL (LINQ to SQL's INSERT … SELECT SCOPE_IDENTITY()).
            sql = Regex.Replace(sql, @"\)(\s*\n\s*)(SELECT|INSERT|UPDATE|DELETE)\b", ");$1$2", RegexOptions.IgnoreCase);
            sql = Plus(sql);
            sql = Top(sql);
            // A date literal as us_english writes it ('12/14/2026 2:33:12 AM', or y/m/d) or in ISO 8601 ('2026-12-14T02:33:12.000') is the date, written as the stand-in keeps dates.
            return Regex.Replace(sql, "\u0001(\\d+)\u0002", m => Regex.Replace(lits[int.Parse(m.Groups[1].Value)], @"^'((\d{1,2}/\d{1,2}/\d{4}|\d{4}/\d{1,2}/\d{1,2})( \d{1,2}:\d\d(:\d\d(\.\d+)?)?( [AP]M)?)?|\d{4}-\d\d-\d\dT\d\d:\d\d:\d\d(\.\d+)?)'$",
                d => "'" + ToText(DateTime.Parse(d.Groups[1].Value, Inv)) + "'"));
        }

        /// <summary>Replaces each call NAME(a, b, …) by what make gives for its arguments.</summary>
        static string Functions(string sql, string name, Func<string[], string> make)
        {
            for (var m = Regex.Match(sql, @"\b" + name + @"\s*\(", RegexOptions.IgnoreCase); m.Success; m = Regex.Match(sql, @"\b" + name + @"\s*\(", RegexOptions.IgnoreCase))
            {
                int i = m.Index + m.Length, depth = 0, start = i; var args = new List<string>();
                for (; i < sql.Length; i++)
                {
                    char c = sql[i];
                    if (c == '(') depth++;
                    else if (c == ')' && depth-- == 0) break;
                    else if (c == ',' && depth == 0) { args.Add(sql.Substring(start, i - start).Trim()); start = i + 1; }
                }
                args.Add(sql.Substring(start, i - start).Trim());
                sql = sql.Substring(0, m.Index) + make(args.ToArray()) + sql.Substring(Math.Min(i + 1, sql.Length));
            }
            return sql;
        }

        /// <summary>a + b becomes tsql_add(a, b), which joins strings as T-SQL does and adds numbers.</summary>
        static string Plus(string sql)
        {
            for (int p = 0; (p = sql.IndexOf('+', p)) >= 0;)
            {
                int start = Operand(sql, p - 1, -1), end = Operand(sql, p + 1, 1);
                if (start < 0 || end < 0) { p++; continue; }
                string add = $"tsql_add({sql.Substring(start, p - start).Trim()}, {sql.Substring(p + 1, end - p - 1).Trim()})";
                sql = sql.Substring(0, start) + add + sql.Substring(end);
                p = start + add.Length;
            }
            return sql;
        }

        /// <summary>Where the operand next to a + begins (dir -1) or ends (dir 1), taking in *, / and % (and - on the left); -1 for a unary +.</summary>
        static int Operand(string sql, int i, int dir)
        {
            bool Word(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '.' || c == '$' || c == '\u0001' || c == '\u0002';
            while (true)
            {
                while (i >= 0 && i < sql.Length && char.IsWhiteSpace(sql[i])) i += dir;
                if (i < 0 || i >= sql.Length) return -1;
                int begin = i;
                if (dir > 0 && sql[i] == '-') i++;
                for (bool more = true; more && i >= 0 && i < sql.Length;)
                {
                    char c = sql[i];
                    char open = dir > 0 ? '(' : ')', close = dir > 0 ? ')' : '(';
                    char bopen = dir > 0 ? '[' : ']', bclose = dir > 0 ? ']' : '[';
                    if (c == open || c == bopen)
                    {
                        int depth = 0;
                        for (; i >= 0 && i < sql.Length; i += dir)
                        {
                            if (sql[i] == c) depth++;
                            else if (sql[i] == (c == open ? close : bclose) && --depth == 0) break;
                        }
                        i += dir;
                        // a function's name before its arguments, or its arguments after its name
                        if (dir > 0 || c != open) continue;
                    }
                    else if (Word(c)) { while (i >= 0 && i < sql.Length && Word(sql[i])) i += dir; }
                    else more = false;
                    if (i >= 0 && i < sql.Length && !(Word(sql[i]) || sql[i] == open || sql[i] == bopen || (dir < 0 && sql[i] == close))) more = false;
                }
                if (i == begin) return -1;
                int after = i;
                while (after >= 0 && after < sql.Length && char.IsWhiteSpace(sql[after])) after += dir;
                if (after >= 0 && after < sql.Length && "*/%".IndexOf(sql[after]) >= 0 || dir < 0 && after >= 0 && sql[after] == '-') { i = after + dir; continue; }
                return dir < 0 ? i + 1 : i;
            }
        }

        /// <summary>SELECT [DISTINCT] TOP (n) … becomes SELECT [DISTINCT] … LIMIT n at the end of that select.</summary>
        static string Top(string sql)
        {
            for (var m = Regex.Match(sql, @"\bTOP\s*(\(\s*([^)]+?)\s*\)|(\d+))", RegexOptions.IgnoreCase); m.Success; m = Regex.Match(sql, @"\bTOP\s*(\(\s*([^)]+?)\s*\)|(\d+))", RegexOptions.IgnoreCase))
            {
                string n = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                int i = m.Index + m.Length, depth = 0;
                for (; i < sql.Length; i++)
                {
                    if (sql[i] == '(') depth++;
                    else if (sql[i] == ')' && depth-- == 0) break;
                    else if (sql[i] == ';' && depth == 0) break;
                }
                sql = sql.Substring(0, m.Index) + sql.Substring(m.Index + m.Length, i - m.Index - m.Length) + " LIMIT " + n + sql.Substring(i);
            }
            return sql;
        }

        // ---- running statements ----

        /// <summary>Runs a batch (or sp_executesql's statement) with its parameters: one that declares, sets, branches or loops
        /// statement by statement (Routines.cs), else as one.</summary>
        public List<Result> Execute(string sql, List<Param> ps, out int status)
        {
            status = 0;
            if (Databases(sql, ps) is List<Result> done) return done;
            var statements = Statements(sql);
            if (!IsFlow(statements)) return Plain(sql, ps, out status);
            var b = new Flow { Vars = new List<Param>(ps) };
            lock (gate) Steps(statements, b);
            return b.Results;
        }

        /// <summary>Runs statements that need no flow with their parameters; an EXEC of a procedure is handed to CallProc.</summary>
        List<Result> Plain(string sql, List<Param> ps, out int status)
        {
            status = 0;
            var exec = Regex.Match(sql, @"^\s*EXEC(?:UTE)?\s+(?:(@\w+)\s*=\s*)?([\[\]\w.]+)\s*(.*?)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (exec.Success) return Exec(exec, ps, out status);
            lock (gate)
            {
                var results = new List<Result>();
                string text = Rewrite(sql);
                if (text.Trim().Trim(';').Trim().Length == 0) return results;
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = text;
                    foreach (var p in ps) if (text.IndexOf(p.Name, StringComparison.OrdinalIgnoreCase) >= 0) cmd.Parameters.AddWithValue(p.Name, ToSqlite(p.Value));
                    using (var rd = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (rd.FieldCount > 0) results.Add(Read(rd, Casts(text)));
                        } while (rd.NextResult());
                        long affected = rd.RecordsAffected;
                        if (results.Count == 0 || affected > 0) results.Add(new Result { Count = Math.Max(affected, 0) });
                    }
                }
                return results;
            }
        }

        List<Result> Exec(Match exec, List<Param> outer, out int status)
        {
            var lits = new List<string>();
            string argText = Regex.Replace(exec.Groups[3].Value, @"(\bN)?'(?:[^']|'')*'", m => { lits.Add(m.Value); return "\u0001" + (lits.Count - 1) + "\u0002"; });
            var args = new List<Param>(); var bound = new Dictionary<Param, Param>();
            foreach (var a in argText.Split(',').Select(x => x.Trim()).Where(x => x.Length > 0))
            {
                var m = Regex.Match(a, @"^(?:(@\w+)\s*=\s*)?(.+?)(\s+OUT(?:PUT)?)?$", RegexOptions.IgnoreCase);
                string v = Regex.Replace(m.Groups[2].Value, "\u0001(\\d+)\u0002", x => lits[int.Parse(x.Groups[1].Value)]);
                var p = new Param { Name = m.Groups[1].Value, Output = m.Groups[3].Success };
                var o = outer.FirstOrDefault(x => x.Name.Equals(v, StringComparison.OrdinalIgnoreCase));
                if (o != null) { p.Value = o.Value; p.Type = o.Type; if (p.Output) bound[p] = o; }
                else if (v.Equals("NULL", StringComparison.OrdinalIgnoreCase)) p.Value = null;
                else if (v.EndsWith("'")) p.Value = v.Substring(v.IndexOf('\'') + 1, v.Length - v.IndexOf('\'') - 2).Replace("''", "'");
                else p.Value = decimal.Parse(v, Inv);
                args.Add(p);
            }
            var results = CallProc(exec.Groups[2].Value.Replace("[", "").Replace("]", "").Replace("dbo.", ""), args, out status);
            foreach (var kv in bound) kv.Value.Value = kv.Key.Value;
            var ret = outer.FirstOrDefault(x => x.Name.Equals(exec.Groups[1].Value, StringComparison.OrdinalIgnoreCase));
            if (ret != null) ret.Value = status;
            return results;
        }

        /// <summary>Result columns that are a CAST(… AS type) AS [alias], by alias: SQLite gives such columns no declared type.</summary>
        Dictionary<string, string> Casts(string sql)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match m in Regex.Matches(sql, @"\bAS\s+(\w+(\s*\(\s*\d+\s*(,\s*\d+\s*)?\))?)\s*\)\s+AS\s+\[?(\w+)", RegexOptions.IgnoreCase)) d[m.Groups[4].Value] = m.Groups[1].Value;
            // SUM, MIN, MAX and AVG of a column keep the column's type.
            foreach (Match m in Regex.Matches(sql, @"\b(SUM|MIN|MAX|AVG)\s*\(\s*(\[?\w+\]?\.)?\[?(\w+)\]?\s*\)\s+AS\s+\[?(\w+)", RegexOptions.IgnoreCase))
                if (ColumnType(m.Groups[3].Value) is string t) d[m.Groups[4].Value] = t;
            return d;
        }

        /// <summary>The declared type of a column of that name in any table.</summary>
        string ColumnType(string column)
        {
            foreach (var table in Query("SELECT name FROM sqlite_master WHERE type = 'table'")[0].Rows)
                if (TableInfo((string)table[0]).FirstOrDefault(c => c[0].Equals(column, StringComparison.OrdinalIgnoreCase)) is string[] col) return col[2];
            return null;
        }

        Result Read(SqliteDataReader rd, Dictionary<string, string> casts = null)
        {
            var res = new Result { Columns = new List<Column>() };
            var decl = new string[rd.FieldCount];
            System.Data.DataTable schema = null;
            for (int i = 0; i < rd.FieldCount; i++)
            {
                decl[i] = rd.GetDataTypeName(i);
                if (casts != null && casts.TryGetValue(rd.GetName(i), out string castType) && Regex.IsMatch(decl[i], "^(INTEGER|REAL|TEXT|BLOB)$")) { decl[i] = castType; continue; }
                if (!Regex.IsMatch(decl[i], "^(decimal|numeric)$", RegexOptions.IgnoreCase)) continue;
                // The reader drops a type's (precision, scale): take it from the column's table.
                schema = schema ?? rd.GetSchemaTable();
                var row = schema.Rows[i];
                if (row["BaseTableName"] is string t && row["BaseColumnName"] is string c)
                    decl[i] = TableInfo(t).FirstOrDefault(x => x[0].Equals(c, StringComparison.OrdinalIgnoreCase))?[2] ?? decl[i];
            }
            while (rd.Read())
            {
                var row = new object[rd.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                res.Rows.Add(row);
            }
            for (int i = 0; i < rd.FieldCount; i++)
                res.Columns.Add(new Column { Name = rd.GetName(i), Type = TypeOf(decl[i], res.Rows.Select(r => r[i]).Where(v => v != null).ToList()) });
            res.Count = res.Rows.Count;
            return res;
        }

        /// <summary>The wire type for a column: from its declared type, else from the values it holds.</summary>
        static ColType TypeOf(string decl, List<object> values)
        {
            // INTEGER, REAL, TEXT and BLOB are what the reader names an expression's value by.
            string d = Regex.IsMatch(decl, "^(INTEGER|REAL|TEXT|BLOB)$") ? "" : decl.ToLowerInvariant();
            var dec = Regex.Match(d, @"^(decimal|numeric|money)\s*(\(\s*(\d+)\s*(,\s*(\d+))?\s*\))?");
            if (dec.Success) return d.StartsWith("money") ? ColType.Decimal(19, 4) : ColType.Decimal(dec.Groups[3].Success ? int.Parse(dec.Groups[3].Value) : 18, dec.Groups[5].Success ? int.Parse(dec.Groups[5].Value) : 0);
            if (d == "bigint") return ColType.BigInt;
            if (d == "int") return ColType.Int;
            if (d == "smallint") return new ColType { Tds = 0x26, Len = 2 };
            if (d == "tinyint") return new ColType { Tds = 0x26, Len = 1 };
            if (d == "bit") return ColType.Bit;
            if (d == "float" || d == "double") return ColType.Float;
            if (d == "real") return new ColType { Tds = 0x6D, Len = 4 };
            if (d.Contains("date")) return ColType.DateTime;
            if (d == "uniqueidentifier") return ColType.Guid;
            if (d.Contains("binary") || d == "image" || d == "timestamp" || d == "rowversion") return ColType.VarBinaryMax;
            // Every char, varchar, nchar, text and ntext column is reported as nvarchar(max), not
            // with its own type and length as SQL Server would report it. Likewise, binary columns
            // and rowversion (binary(8) in SQL Server) are reported as varbinary(max) on the line
            // above.
            if (d.Contains("char") || d.Contains("text")) return ColType.NVarCharMax;
            // An expression: judge by its values.
            if (values.Count == 0) return decl == "TEXT" ? ColType.NVarCharMax : ColType.Int;
            if (values.All(v => v is long)) return values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColType.Int : ColType.BigInt;
            if (values.All(v => v is long || v is double)) return ColType.Float;
            // The time GETDATE() and GETUTCDATE() give, as the stand-in writes it.
            if (values.All(v => v is string t && Regex.IsMatch(t, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$"))) return ColType.DateTime;
            if (values.All(v => v is byte[])) return ColType.VarBinaryMax;
            return ColType.NVarCharMax;
        }

        // ---- procedures ----

        List<string[]> TableInfo(string table)
        {
            var cols = new List<string[]>();
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = "SELECT name, pk, type FROM pragma_table_info($t)";
                cmd.Parameters.AddWithValue("$t", table);
                using (var rd = cmd.ExecuteReader()) while (rd.Read()) cols.Add(new[] { rd.GetString(0), rd.GetInt64(1).ToString(), rd.GetString(2) });
            }
            return cols;
        }

        List<Result> Query(string sql, params (string, object)[] ps)
        {
            using (var cmd = con.CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, ToSqlite(v));
                using (var rd = cmd.ExecuteReader())
                {
                    var res = rd.FieldCount > 0 ? Read(rd, Casts(sql)) : new Result { Count = rd.RecordsAffected };
                    return new List<Result> { res };
                }
            }
        }

        /// <summary>The next key of a table (at a location), as spl_NextUID gives it: its SystemCounters row counts on, past the keys the table holds.</summary>
        decimal NextUid(string table, string location)
        {
            var row = Query("SELECT nSystemCounterUID, cCurrentCount FROM SystemCounters WHERE cTableName = @t AND IFNULL(cLocationID, '') = @l AND lDeleted = 0", ("@t", table), ("@l", location))[0].Rows.FirstOrDefault();
            decimal last = 0;
            if (row != null) decimal.TryParse(Convert.ToString(row[1], Inv), NumberStyles.Float, Inv, out last);
            var pk = TableInfo(table).FirstOrDefault(c => c[1] == "1");
            if (pk != null) last = Math.Max(last, Convert.ToDecimal(Query($"SELECT IFNULL(MAX([{pk[0]}]), 0) FROM [{table}]")[0].Rows[0][0]));
            last++;
            if (row == null) Query("INSERT INTO SystemCounters (cLocationID, cTableName, cCurrentCount) VALUES (@l, @t, @c)", ("@l", location), ("@t", table), ("@c", last.ToString(Inv)));
            else Query("UPDATE SystemCounters SET cCurrentCount = @c WHERE nSystemCounterUID = @k", ("@c", last.ToString(Inv)), ("@k", row[0]));
            return last;
        }

        public List<Result> CallProc(string name, List<Param> ps, out int status)
        {
            status = 0;
            lock (gate)
            {
                var arg = ps.Where(p => !string.IsNullOrEmpty(p.Name)).ToDictionary(p => p.Name.TrimStart('@'), p => p, StringComparer.OrdinalIgnoreCase);
                object Val(string n) => arg.TryGetValue(n, out Param p) ? p.Value : null;
                void SetOut(string n, object v) { var p = ps.FirstOrDefault(x => x.Output && x.Name.TrimStart('@').Equals(n, StringComparison.OrdinalIgnoreCase)) ?? ps.LastOrDefault(x => x.Output); if (p != null) p.Value = v; }

                if (procs.TryGetValue(name, out Routine proc)) return Run(proc, ps, out status);
                if (written != null && written.TryGetValue(name.ToLowerInvariant(), out var run)) return run(this, ps);
                switch (name.ToLowerInvariant())
                {
                    case "spl_nextuid":
                        // The long number is the location followed by the count in nine digits (ShortNumber is never set).
                        SetOut("RetUID", (string)Val("LocationID") + NextUid((string)Val("TableName"), (string)Val("LocationID") ?? "").ToString("000000000", Inv));
                        return new List<Result>();
                    case "spl_facilities_getfacilitiesforuser":
                        // The facilities the user is linked to, with the link's default flag.
                        return Query("SELECT f.*, l.[lDefault] FROM [Facilities] f JOIN [FacilityUserLink] l ON l.[nFacilityUID] = f.[nFacilityUID] " +
                            "WHERE l.[nUserUID] = @u AND l.[lDeleted] = 0 AND l.[lActive] <> 0 AND f.[lDeleted] = 0 ORDER BY l.[lDefault] DESC", ("@u", Val("nUserUID")));
                    case "spl_getscreenconfig":
                    {
                        // One row per field of the model, from the field's UCIData properties (customer, lab and mode are not told apart).
                        string Prop(string p) => $"MAX(CASE WHEN [cProperty] = '{p}' THEN [cValue] END)";
                        string Flag(string p) => $"CAST(CASE WHEN lower({Prop(p)}) IN ('1', '-1', 'true') THEN 1 WHEN {Prop(p)} IS NOT NULL THEN 0 END AS bit)";
                        return Query($"SELECT CAST(ROW_NUMBER() OVER (ORDER BY [cField]) AS int) AS rowIndex, [cField] AS fieldName, {Prop("Label")} AS fieldLabel, {Prop("Tooltip")} AS fieldTooltip, " +
                            $"{Flag("Visible")} AS isVisible, {Flag("Enabled")} AS isEnabled, {Prop("ControlType")} AS renderType FROM [UCIData] " +
                            "WHERE [cModel] = @m AND [lDeleted] = 0 AND [lActive] <> 0 GROUP BY [cField]", ("@m", Val("Model")));
                    }
                    case "spl_getfieldsecurityconfig":
                        // Per security group: whether it is linked to the field's Visible and Enabled properties.
                        string linked = "EXISTS (SELECT 1 FROM [SecurityGroupFieldLinks] l JOIN [UCIData] u ON u.[nUCIDataUID] = l.[nUCIDataUID] WHERE l.[nSecurityGroupUID] = g.[nSecurityGroupUID] " +
                            "AND l.[lDeleted] = 0 AND u.[lDeleted] = 0 AND u.[cModel] = @m AND u.[cField] = @f AND u.[cProperty] = ";
                        return Query($"SELECT CAST(ROW_NUMBER() OVER (ORDER BY g.[cGroupName]) AS int) AS rowIndex, g.[nSecurityGroupUID], g.[cGroupName], g.[lSystemGroup], " +
                            $"CAST({linked}'Visible') AS bit) AS lVisible, CAST({linked}'Enabled') AS bit) AS lEnabled FROM [SecurityGroups] g WHERE g.[lDeleted] = 0",
                            ("@m", Val("Model")), ("@f", Val("Field")));
                }
                var m = Regex.Match(name, @"^spl_(\w+)_(INSERT|UPDATE|DELETE|LIST|RETRIEVE)$", RegexOptions.IgnoreCase);
                if (!m.Success) throw new Exception($"Could not find stored procedure '{name}'.");
                string table = m.Groups[1].Value;
                var cols = TableInfo(table);
                if (cols.Count == 0) throw new Exception($"Invalid object name '{table}'.");
                string pk = (cols.FirstOrDefault(c => c[1] == "1") ?? cols[0])[0];
                bool Has(string c) => cols.Any(x => x[0].Equals(c, StringComparison.OrdinalIgnoreCase));
                var given = cols.Select(c => c[0]).Where(c => !c.Equals(pk, StringComparison.OrdinalIgnoreCase) && arg.ContainsKey(c)).ToList();
                var values = given.Select(c => ("@" + c, Val(c))).ToList();
                switch (m.Groups[2].Value.ToUpperInvariant())
                {
                    case "INSERT":
                    {
                        decimal key = NextUid(table, "");
                        var names = new List<string>(given) { pk };
                        values.Add(("@" + pk, key));
                        // The update stamps start as the add stamps.
                        foreach (var (u, a) in new[] { ("nUpdateUserUID", "nAddUserUID"), ("nUpdateFacilityUID", "nAddFacilityUID") })
                            if (Has(u) && !arg.ContainsKey(u) && arg.ContainsKey(a)) { names.Add(u); values.Add(("@" + u, Val(a))); }
                        Query($"INSERT INTO [{table}] ({string.Join(", ", names.Select(c => "[" + c + "]"))}) VALUES ({string.Join(", ", values.Select(v => v.Item1))})", values.ToArray());
                        SetOut(pk, key);
                        return new List<Result>();
                    }
                    case "UPDATE":
                    {
                        var sets = given.Select(c => $"[{c}] = @{c}").ToList();
                        if (Has("tUpdateTime") && !arg.ContainsKey("tUpdateTime")) sets.Add("[tUpdateTime] = " + Now);
                        values.Add(("@key", Val(pk)));
                        return Query($"UPDATE [{table}] SET {string.Join(", ", sets)} WHERE [{pk}] = @key", values.ToArray());
                    }
                    case "DELETE":
                    {
                        // Rows of other tables that still point at this one (by a column of the key's name) keep it.
                        foreach (var other in Query("SELECT name FROM sqlite_master WHERE type = 'table' AND name <> $t COLLATE NOCASE", ("$t", table))[0].Rows.Select(r => (string)r[0]))
                        {
                            var oc = TableInfo(other);
                            if (!oc.Any(c => c[0].Equals(pk, StringComparison.OrdinalIgnoreCase))) continue;
                            string live = oc.Any(c => c[0].Equals("lDeleted", StringComparison.OrdinalIgnoreCase)) ? " AND [lDeleted] = 0" : "";
                            if (Convert.ToInt64(Query($"SELECT COUNT(*) FROM [{other}] WHERE [{pk}] = @key{live}", ("@key", Val(pk)))[0].Rows[0][0]) > 0)
                            {
                                SetOut("retMsg", (byte)1);
                                return new List<Result>();
                            }
                        }
                        var sets = new List<string> { "[lDeleted] = 1" };
                        if (Has("tUpdateTime")) sets.Add("[tUpdateTime] = " + Now);
                        Query($"UPDATE [{table}] SET {string.Join(", ", sets.Concat(given.Select(c => $"[{c}] = @{c}")))} WHERE [{pk}] = @key", values.Append(("@key", Val(pk))).ToArray());
                        SetOut("retMsg", (byte)0);
                        return new List<Result>();
                    }
                    case "LIST":
                    {
                        var where = new List<string>();
                        if (Has("lDeleted")) where.Add("[lDeleted] = 0");
                        bool all = ps.Any(p => decimal.TryParse(Convert.ToString(ToSqlite(p.Value), Inv), NumberStyles.Float, Inv, out decimal n) && n != 0);
                        if (Has("lActive") && !all) where.Add("[lActive] <> 0");
                        return Query($"SELECT * FROM [{table}]" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : ""));
                    }
                    default:
                        return Query($"SELECT * FROM [{table}] WHERE [{pk}] = @key", ("@key", Val(pk)));
                }
            }
        }
    }
}
