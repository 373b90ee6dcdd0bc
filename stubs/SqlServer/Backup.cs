// Part of the SQL Server stand-in (see Tds.cs): the databases a client makes beside the one schema.sql builds
// (CREATE DATABASE, RESTORE DATABASE … FROM DISK, DROP DATABASE), each an engine of its own that a login to its name
// works on, and BACKUP DATABASE … TO DISK, which writes a copy of the database's SQLite file (RESTORE reads one back).
// ALTER DATABASE and DBCC (recovery model, single-user mode, shrinking) change nothing here; SELECT @@VERSION names
// this server. The catalog view
// sys.master_files places each database's data file in this process's temporary folder, Windows-style
// (<folder>\<name>.mdf), as the callers cut the folder off at the last backslash to place their backups beside it;
// a backslash in a file's path is a folder separator, as on Windows (and as in Mono's MONO_IOMAP=all, which the callers run with).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    partial class Engine
    {
        /// <summary>The databases CREATE DATABASE or RESTORE DATABASE made, by name, for all sessions.</summary>
        static readonly Dictionary<string, Engine> made = new Dictionary<string, Engine>(StringComparer.OrdinalIgnoreCase);
        bool catalog;

        /// <summary>The engine that a session logging in to the database of that name works on.</summary>
        public Engine Open(string name)
        {
            Engine e;
            lock (made) if (!made.TryGetValue(name, out e)) e = this;
            // master, the server's own database, is not the one the schema built (a session that names it works on that one).
            if (!(e == this && dbName != null && name.Equals("master", StringComparison.OrdinalIgnoreCase))) e.AddDatabase(name);
            lock (e.gate)
                if (!e.catalog)
                {
                    e.catalog = true;
                    e.con.CreateFunction("DB_ID", () => e.DbId(e.dbName));
                    e.con.CreateFunction<string, object>("DB_ID", n => e.DbId(n));
                    e.con.CreateFunction("db_pages", () => (long)e.Query("PRAGMA main.page_count")[0].Rows[0][0]);
                    e.con.CreateFunction<long, string>("TYPE_NAME", id => catalogTypes.Values.FirstOrDefault(t => t.Id == id).Name);
                    e.Query(("CREATE VIEW sys.master_files AS SELECT rowid AS database_id, 0 AS type, name, $dir || '\\' || name || '.mdf' AS physical_name, " +
                        "db_pages() * 4096 / 8192 AS size FROM sys.databases").Replace("$dir", "'" + Path.GetTempPath().TrimEnd('/').Replace("'", "''") + "'"));
                }
            return e;
        }

        /// <summary>The catalog views sys.tables and sys.columns of the tables the database holds (a table's object_id is what
        /// OBJECT_ID gives), the columns with their system type (TYPE_NAME gives its name).</summary>
        void Catalog()
        {
            Query("DROP TABLE IF EXISTS sys.tables; DROP TABLE IF EXISTS sys.columns; " +
                "CREATE TABLE sys.tables AS SELECT rowid AS object_id, name FROM main.sqlite_master WHERE type = 'table'; " +
                "CREATE TABLE sys.columns (object_id int, name nvarchar(128), column_id int, system_type_id tinyint)");
            foreach (var t in Query("SELECT object_id, name FROM sys.tables")[0].Rows)
            {
                int id = 0;
                foreach (var c in TableInfo((string)t[1]))
                    Query("INSERT INTO sys.columns VALUES ($o, $n, $c, $t)", ("$o", t[0]), ("$n", c[0]), ("$c", ++id),
                        ("$t", catalogTypes.TryGetValue(Regex.Match(c[2], @"^\s*(\w+)").Groups[1].Value, out var type) ? (object)(long)type.Id : null));
            }
        }

        object DbId(string name) => Query("SELECT rowid FROM sys.databases WHERE name = $n", ("$n", name))[0].Rows.FirstOrDefault()?[0];

        /// <summary>Runs a CREATE, DROP, BACKUP, RESTORE or ALTER DATABASE statement, DBCC or SELECT @@VERSION; null for any other batch.</summary>
        List<Result> Databases(string sql, List<Param> ps)
        {
            string Arg(string v) => v.StartsWith("@") ? Convert.ToString(ps.First(p => p.Name.Equals(v, StringComparison.OrdinalIgnoreCase)).Value)
                : Regex.Replace(v, @"^N?'|'$|^\[|\]$", "").Replace("''", "'");
            var m = Regex.Match(sql, @"^\s*(CREATE|DROP|BACKUP|RESTORE)\s+DATABASE\s+(@\w+|\[[^\]]+\]|\w+)(?:\s+(?:TO|FROM)\s+DISK\s*=\s*(@\w+|N?'(?:[^']|'')*'))?[^;]*;?\s*$", RegexOptions.IgnoreCase);
            // @@VERSION: this server's name and version, as the login acknowledges it (11.0).
            if (Regex.IsMatch(sql, @"^\s*SELECT\s+@@VERSION\s*;?\s*$", RegexOptions.IgnoreCase))
                return new List<Result> { new Result { Columns = new List<Column> { new Column { Name = "", Type = ColType.NVarCharMax } }, Count = 1,
                    Rows = { new object[] { "Microsoft SQL Server 2012 - 11.0.0.0 (X64) \n\tSQL Server stand-in over SQLite " + con.ServerVersion } } } };
            if (!m.Success)
                return Regex.IsMatch(sql, @"^(\s*(ALTER\s+DATABASE|DBCC)\b[^\n]*(\n|$))+\s*$", RegexOptions.IgnoreCase) ? new List<Result> { new Result() } : null;
            string name = Arg(m.Groups[2].Value), verb = m.Groups[1].Value.ToUpperInvariant();
            Engine target;
            lock (made)
            {
                made.TryGetValue(name, out target);
                if (verb == "DROP")
                {
                    if (target == null) throw new Exception($"Cannot drop the database '{name}', because it does not exist.");
                    made.Remove(name);
                    target.con.Dispose();
                    return new List<Result> { new Result() };
                }
                if (verb == "CREATE" || verb == "RESTORE" && target == null)
                {
                    if (verb == "CREATE" && (target != null || name.Equals(dbName, StringComparison.OrdinalIgnoreCase)))
                        throw new Exception($"Database '{name}' already exists. Choose a different database name.");
                    made[name] = target = new Engine("");
                    // The routines schema.sql writes are the server's own, as in every database restored from its copies.
                    foreach (var r in procs) target.procs[r.Key] = r.Value;
                }
            }
            if (verb == "CREATE") return new List<Result> { new Result() };
            string disk = Arg(m.Groups[3].Value).Replace('\\', '/');
            var file = new SqliteConnectionStringBuilder { DataSource = disk, Pooling = false, Mode = verb == "BACKUP" ? SqliteOpenMode.ReadWriteCreate : SqliteOpenMode.ReadOnly }.ToString();
            if (verb == "BACKUP")
            {
                var source = target ?? this;
                if (File.Exists(disk)) File.Delete(disk);
                using (var copy = new SqliteConnection(file))
                {
                    copy.Open();
                    lock (source.gate) source.con.BackupDatabase(copy);
                }
                return new List<Result> { new Result() };
            }
            if (!File.Exists(disk)) throw new Exception($"Cannot open backup device '{disk}'. Operating system error 2(The system cannot find the file specified.).");
            using (var copy = new SqliteConnection(file))
            {
                copy.Open();
                lock (target.gate)
                {
                    if (Convert.ToInt64(new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", copy).ExecuteScalar()) == 0)
                        throw new Exception($"The media family on device '{disk}' is incorrectly formed. SQL Server cannot process this media family.");
                    copy.BackupDatabase(target.con);
                    target.Catalog();
                }
            }
            return new List<Result> { new Result() };
        }
    }
}
