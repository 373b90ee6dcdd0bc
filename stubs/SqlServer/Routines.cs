// Part of the SQL Server stand-in (see Tds.cs): the procedures and functions that schema.sql writes in T-SQL
// (CREATE PROCEDURE, CREATE FUNCTION), kept as text and run here, and those written in C# (Procedures.*.cs).
// A procedure's body is a list of statements separated by semicolons: DECLARE @x type [= expr], SET @x = expr,
// RETURN [expr], and any statement SQLite takes after Rewrite, with the parameters and variables bound.
// A function's call is replaced by its body, with the arguments put in for the parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    class Routine { public string Name; public List<(string Name, string Default)> Params = new List<(string, string)>(); public string Body; public bool Scalar; }

    partial class Engine
    {
        readonly Dictionary<string, Routine> procs = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Routine> functions = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);

        // Procedures written in C#, by lower-case name: a Procedures.<Area>.cs file registers its own with
        // `static readonly int x = Written("spl_…", (db, ps) => …);` in a part of this class.
        static Dictionary<string, Func<Engine, List<Param>, List<Result>>> written;
        static int Written(string name, Func<Engine, List<Param>, List<Result>> run)
        {
            (written = written ?? new Dictionary<string, Func<Engine, List<Param>, List<Result>>>())[name.ToLowerInvariant()] = run;
            return 0;
        }

        /// <summary>Keeps a CREATE PROCEDURE or CREATE FUNCTION batch (comment lines may come first); false for any other batch.</summary>
        bool Define(string batch)
        {
            var m = Regex.Match(batch, @"^\s*(?:--[^\n]*\s*)*CREATE\s+(PROC|PROCEDURE|FUNCTION)\s+(\[?dbo\]?\.)?\[?(\w+)\]?\s*(.*?)\s+AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success) return false;
            var r = new Routine { Name = m.Groups[3].Value };
            string head = m.Groups[4].Value.Trim(), body = Unwrap(m.Groups[5].Value);
            bool fn = m.Groups[1].Value.Equals("FUNCTION", StringComparison.OrdinalIgnoreCase);
            if (fn)
            {
                var f = Regex.Match(head, @"^\((.*)\)\s*RETURNS\s+(\w+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                head = f.Groups[1].Value;
                r.Scalar = !f.Groups[2].Value.Equals("TABLE", StringComparison.OrdinalIgnoreCase);
                body = Unwrap(Regex.Replace(body, @"^RETURN\b", "", RegexOptions.IgnoreCase).Trim().TrimEnd(';'));
            }
            foreach (var p in Split(head.Trim('(', ')', ' ', '\r', '\n'), ','))
            {
                var pm = Regex.Match(p, @"^(@\w+)[^=]*?(=\s*(.*?))?(\s+OUT(PUT)?)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (pm.Success) r.Params.Add((pm.Groups[1].Value, pm.Groups[3].Success ? pm.Groups[3].Value : null));
            }
            r.Body = body;
            (fn ? functions : procs)[r.Name] = r;
            return true;
        }

        /// <summary>A body without its outer BEGIN … END or parentheses.</summary>
        static string Unwrap(string body)
        {
            body = body.Trim().TrimEnd(';').Trim();
            var m = Regex.Match(body, @"^BEGIN\b(.*)\bEND$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success) return Unwrap(m.Groups[1].Value);
            if (body.StartsWith("(") && Close(body, 0) == body.Length - 1) return body.Substring(1, body.Length - 2).Trim();
            return body;
        }

        /// <summary>Where the parenthesis opened at i closes.</summary>
        static int Close(string s, int i)
        {
            for (int depth = 0; i < s.Length; i++)
            {
                if (s[i] == '\'') { int q = s.IndexOf('\'', i + 1); i = q < 0 ? s.Length : q; }
                else if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>Splits text at a separator outside parentheses and string literals.</summary>
        static List<string> Split(string s, char sep)
        {
            var parts = new List<string>(); int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') { int q = s.IndexOf('\'', i + 1); i = q < 0 ? s.Length - 1 : q; }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { int e = s.IndexOf('\n', i); i = e < 0 ? s.Length - 1 : e; }
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == sep && depth == 0) { parts.Add(s.Substring(start, i - start).Trim()); start = i + 1; }
            }
            parts.Add(s.Substring(start).Trim());
            return parts.Where(p => p.Length > 0).ToList();
        }

        /// <summary>Replaces each call of a kept function by its body, the arguments put in for its parameters.</summary>
        static string Expand(string sql)
        {
            for (int round = 0; round < 10 && functions.Count > 0; round++)
            {
                var m = Regex.Match(sql, @"(\[?dbo\]?\.)?\[?\b(" + string.Join("|", functions.Keys) + @")\b\]?\s*\(", RegexOptions.IgnoreCase);
                if (!m.Success) break;
                var f = functions[m.Groups[2].Value];
                int open = m.Index + m.Length - 1, close = Close(sql, open);
                var args = Split(sql.Substring(open + 1, close - open - 1), ',');
                string body = f.Body;
                for (int i = 0; i < f.Params.Count; i++)
                    body = Regex.Replace(body, Regex.Escape(f.Params[i].Name) + @"\b", "(" + (i < args.Count ? args[i] : f.Params[i].Default ?? "NULL") + ")", RegexOptions.IgnoreCase);
                sql = sql.Substring(0, m.Index) + "(" + (f.Scalar ? "SELECT " : "") + body + ")" + sql.Substring(close + 1);
            }
            return sql;
        }

        /// <summary>Runs a kept procedure: its parameters and variables are bound by name, its output parameters handed back.</summary>
        List<Result> Run(Routine proc, List<Param> ps, out int status)
        {
            status = 0;
            var vars = new List<Param>();
            for (int i = 0; i < proc.Params.Count; i++)
            {
                var (n, def) = proc.Params[i];
                // By name, else by position for unnamed arguments.
                var given = ps.FirstOrDefault(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? (i < ps.Count && ps[i].Name == "" ? ps[i] : null);
                vars.Add(new Param { Name = n, Value = given != null ? given.Value : def == null ? null : Scalar(def, vars) });
            }
            var results = new List<Result>();
            foreach (var st in Split(proc.Body, ';'))
            {
                var decl = Regex.Match(st, @"^DECLARE\s+(@\w+)\s+[^=]*?(=\s*(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var set = Regex.Match(st, @"^SET\s+(@\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                var ret = Regex.Match(st, @"^RETURN\b\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (decl.Success) vars.Add(new Param { Name = decl.Groups[1].Value, Value = decl.Groups[2].Success ? Scalar(decl.Groups[3].Value, vars) : null });
                else if (set.Success) vars.First(v => v.Name.Equals(set.Groups[1].Value, StringComparison.OrdinalIgnoreCase)).Value = Scalar(set.Groups[2].Value, vars);
                else if (ret.Success) { if (ret.Groups[1].Value.Trim().Length > 0) status = Convert.ToInt32(Scalar(ret.Groups[1].Value, vars)); break; }
                else results.AddRange(Execute(st, vars, out _).Where(r => r.Columns != null));
            }
            foreach (var p in ps.Where(p => p.Output))
            {
                var v = vars.FirstOrDefault(x => x.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
                if (v != null) p.Value = v.Value;
            }
            return results;
        }

        object Scalar(string expr, List<Param> vars)
        {
            var rows = Execute("SELECT " + expr, vars, out _).FirstOrDefault(r => r.Columns != null)?.Rows;
            return rows != null && rows.Count > 0 ? rows[0][0] : null;
        }
    }
}
