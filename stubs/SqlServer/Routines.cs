// Part of the SQL Server stand-in (see Tds.cs): the procedures and functions that schema.sql writes in T-SQL
// (CREATE PROCEDURE, CREATE FUNCTION), kept as text and run here, and those written in C# (Procedures.*.cs).
// A procedure's body, like a batch that declares variables or steers its flow, is a list of statements, separated
// by semicolons or where the next statement's keyword begins: DECLARE @x type [= expr], @y …, SET @x = expr,
// IF cond stmt [ELSE stmt], WHILE cond stmt, BEGIN … END, cursors (DECLARE c CURSOR … FOR select, OPEN c,
// FETCH NEXT FROM c INTO @x, …, @@FETCH_STATUS, CLOSE c, DEALLOCATE c), RETURN [expr], and any statement SQLite
// takes after Rewrite, with the parameters and variables bound.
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

        /// <summary>Keeps a CREATE PROCEDURE or CREATE FUNCTION batch; false for any other batch.</summary>
        bool Define(string batch)
        {
            var m = Regex.Match(batch, @"^(?:\s*--[^\n]*\n)*\s*CREATE\s+(PROC|PROCEDURE|FUNCTION)\s+(\[?dbo\]?\.)?\[?(\w+)\]?\s*(.*?)\s+AS\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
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
            // Its text as the catalog keeps it, with the line ends of the Windows tools that send it.
            Query("INSERT INTO syscomments VALUES ($n, 1, $t)", ("$n", r.Name), ("$t", Regex.Replace(batch.Trim(), "\r?\n", "\r\n")));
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
            var b = new Flow { ResultSetsOnly = true };
            for (int i = 0; i < proc.Params.Count; i++)
            {
                var (n, def) = proc.Params[i];
                // By name, else by position for unnamed arguments.
                var given = ps.FirstOrDefault(p => p.Name.Equals(n, StringComparison.OrdinalIgnoreCase)) ?? (i < ps.Count && ps[i].Name == "" ? ps[i] : null);
                b.Vars.Add(new Param { Name = n, Value = given != null ? given.Value : def == null ? null : Scalar(def, b.Vars) });
            }
            lock (gate) Steps(Statements(proc.Body), b);
            foreach (var p in ps.Where(p => p.Output))
            {
                var v = b.Vars.FirstOrDefault(x => x.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
                if (v != null) p.Value = v.Value;
            }
            status = b.Status ?? 0;
            return b.Results;
        }

        /// <summary>The state of a running procedure or batch.</summary>
        class Flow
        {
            public List<Param> Vars = new List<Param>();
            public Dictionary<string, string> CursorQueries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public Dictionary<string, Queue<object[]>> Cursors = new Dictionary<string, Queue<object[]>>(StringComparer.OrdinalIgnoreCase);
            public int FetchStatus = -1;
            public int? Status;
            public bool Returned, ResultSetsOnly;
            public List<Result> Results = new List<Result>();
        }

        static readonly string[] StatementWords = { "IF", "ELSE", "WHILE", "BEGIN", "END", "DECLARE", "SET", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "RETURN",
            "PRINT", "COMMIT", "ROLLBACK", "DROP", "CREATE", "ALTER", "TRUNCATE", "INSERT", "UPDATE", "DELETE", "SELECT", "EXEC", "EXECUTE" };
        static readonly string[] FlowWords = { "IF", "ELSE", "WHILE", "BEGIN", "END", "DECLARE", "SET", "OPEN", "FETCH", "CLOSE", "DEALLOCATE", "RETURN", "PRINT" };

        static string FirstWord(string st) => Regex.Match(st, @"^\w+").Value.ToUpperInvariant();

        /// <summary>Whether a batch needs running statement by statement: it declares, sets, branches or loops.</summary>
        static bool IsFlow(List<string> statements) => statements.Any(st => FlowWords.Contains(FirstWord(st)) && !Regex.IsMatch(st, @"^(BEGIN|COMMIT|ROLLBACK)\s+TRAN", RegexOptions.IgnoreCase));

        /// <summary>Splits T-SQL into statements: at semicolons, and where a statement's keyword begins outside parentheses,
        /// a CASE, an INSERT's SELECT, a WITH's SELECT, an UPDATE's SET and a cursor's query.</summary>
        static List<string> Statements(string sql)
        {
            var list = new List<string>();
            int start = 0, depth = 0, cases = 0;
            string first = null, prev = null;
            bool seen = false; // the INSERT's SELECT/VALUES or the UPDATE's SET has come
            void Cut(int at) { string st = sql.Substring(start, at - start).Trim(); if (st.Length > 0) list.Add(st); start = at; first = null; seen = false; }
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') { int q = i; do q = sql.IndexOf('\'', q + 1); while (q >= 0 && q + 1 < sql.Length && sql[q + 1] == '\'' && ++q > 0); i = q < 0 ? sql.Length : q; continue; }
                if (c == '[') { int q = sql.IndexOf(']', i); i = q < 0 ? sql.Length : q; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-') { int e = sql.IndexOf('\n', i); i = e < 0 ? sql.Length : e; continue; }
                if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? sql.Length : e + 1; continue; }
                if (c == '(') { depth++; continue; }
                if (c == ')') { depth--; continue; }
                if (c == ';' && depth == 0) { Cut(i); start = i + 1; continue; }
                if (!(char.IsLetter(c) || c == '_' || c == '@' || c == '#') || i > 0 && (char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_' || sql[i - 1] == '@' || sql[i - 1] == '#' || sql[i - 1] == '.')) continue;
                int j = i;
                while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_' || sql[j] == '@' || sql[j] == '#' || sql[j] == '$')) j++;
                string word = sql.Substring(i, j - i).ToUpperInvariant();
                i = j - 1;
                if (depth > 0) continue;
                bool starts = StatementWords.Contains(word);
                if (word == "CASE") cases++;
                else if (word == "END" && cases > 0) { cases--; starts = false; }
                else if (word == "ELSE" && cases > 0) starts = false;
                else if (word == "SELECT" && ((first == "INSERT" || first == "WITH") && !seen || prev == "UNION" || prev == "ALL" || prev == "EXCEPT" || prev == "INTERSECT" || prev == "FOR")) { starts = false; seen = true; }
                else if (word == "VALUES" && first == "INSERT") seen = true;
                else if (word == "SET" && first == "UPDATE" && !seen) { starts = false; seen = true; }
                else if (word == "FETCH" && (prev == "ROWS" || prev == "ROW")) starts = false;
                else if ((word == "DELETE" || word == "UPDATE" || word == "INSERT") && (prev == "ON" || prev == "OF" || prev == "FOR" || prev == "AFTER")) starts = false;
                else if (first == "ALTER" || first == "DROP" && word == "IF") starts = false;
                if (starts && first != null) Cut(i - word.Length + 1);
                if (first == null) first = word;
                // BEGIN, END and ELSE stand alone (BEGIN TRAN keeps its word), as does an IF's or WHILE's condition.
                if (starts && (word == "END" || word == "ELSE" || word == "BEGIN" && !Regex.IsMatch(sql.Substring(j), @"^\s*TRAN", RegexOptions.IgnoreCase))) Cut(j);
                prev = word;
            }
            Cut(sql.Length);
            return list;
        }

        /// <summary>Runs the statements in turn.</summary>
        void Steps(List<string> st, Flow b)
        {
            for (int i = 0; i < st.Count && !b.Returned;) i = Step(st, i, b);
        }

        /// <summary>Runs the statement at i (a block, an IF or a WHILE with what they govern); gives the index after it.</summary>
        int Step(List<string> st, int i, Flow b)
        {
            if (b.Returned) return Skip(st, i);
            string s = st[i], word = FirstWord(s);
            Match m;
            switch (word)
            {
                case "BEGIN" when s.Length == 5:
                    for (i++; i < st.Count && !st[i].Equals("END", StringComparison.OrdinalIgnoreCase);) i = Step(st, i, b);
                    return i + 1;
                case "IF":
                {
                    bool yes = Truth(s.Substring(2), b);
                    i = yes ? Step(st, i + 1, b) : Skip(st, i + 1);
                    if (i < st.Count && st[i].Equals("ELSE", StringComparison.OrdinalIgnoreCase)) i = yes ? Skip(st, i + 1) : Step(st, i + 1, b);
                    return i;
                }
                case "WHILE":
                    while (!b.Returned && Truth(s.Substring(5), b)) Step(st, i + 1, b);
                    return Skip(st, i + 1);
                case "DECLARE" when (m = Regex.Match(s, @"^DECLARE\s+(\w+)\s+(INSENSITIVE\s+|SCROLL\s+)?CURSOR\b.*?\bFOR\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success:
                    b.CursorQueries[m.Groups[1].Value] = m.Groups[3].Value;
                    break;
                case "DECLARE":
                    foreach (var d in Split(s.Substring(7), ','))
                    {
                        var dm = Regex.Match(d, @"^(@\w+)\s+[^=]*?(=\s*(.*))?$", RegexOptions.Singleline);
                        b.Vars.Add(new Param { Name = dm.Groups[1].Value, Value = dm.Groups[2].Success ? Scalar(Bind(dm.Groups[3].Value, b), b.Vars) : null });
                    }
                    break;
                case "SET" when (m = Regex.Match(s, @"^SET\s+(@\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success:
                    b.Vars.First(v => v.Name.Equals(m.Groups[1].Value, StringComparison.OrdinalIgnoreCase)).Value = Scalar(Bind(m.Groups[2].Value, b), b.Vars);
                    break;
                case "OPEN":
                {
                    string name = s.Substring(4).Trim();
                    var res = Plain(Bind(b.CursorQueries[name], b), b.Vars, out _).FirstOrDefault(r => r.Columns != null);
                    b.Cursors[name] = new Queue<object[]>(res?.Rows ?? new List<object[]>());
                    break;
                }
                case "FETCH":
                {
                    m = Regex.Match(s, @"^FETCH\s+(NEXT\s+)?(FROM\s+)?(\w+)\s+INTO\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    var rows = b.Cursors[m.Groups[3].Value];
                    b.FetchStatus = rows.Count > 0 ? 0 : -1;
                    var row = rows.Count > 0 ? rows.Dequeue() : null;
                    var into = Split(m.Groups[4].Value, ',');
                    for (int k = 0; row != null && k < into.Count; k++)
                        b.Vars.First(v => v.Name.Equals(into[k], StringComparison.OrdinalIgnoreCase)).Value = row[k];
                    break;
                }
                case "CLOSE": case "DEALLOCATE":
                    b.Cursors.Remove(Regex.Replace(s, @"^\w+\s+", "").Trim());
                    break;
                case "RETURN":
                    if (s.Length > 6) b.Status = Convert.ToInt32(Scalar(Bind(s.Substring(6), b), b.Vars));
                    b.Returned = true;
                    break;
                case "PRINT": case "COMMIT": case "ROLLBACK":
                    break;
                case "BEGIN": // BEGIN TRAN: the stand-in runs each statement on its own
                    break;
                default:
                    b.Results.AddRange(Plain(Bind(s, b), b.Vars, out _).Where(r => r.Columns != null || !b.ResultSetsOnly));
                    break;
            }
            return i + 1;
        }

        /// <summary>The index after the statement at i, without running it.</summary>
        static int Skip(List<string> st, int i)
        {
            if (i >= st.Count) return i;
            string s = st[i], word = FirstWord(s);
            if (word == "BEGIN" && s.Length == 5)
            {
                for (i++; i < st.Count && !st[i].Equals("END", StringComparison.OrdinalIgnoreCase);) i = Skip(st, i);
                return i + 1;
            }
            if (word == "WHILE") return Skip(st, i + 1);
            if (word == "IF")
            {
                i = Skip(st, i + 1);
                return i < st.Count && st[i].Equals("ELSE", StringComparison.OrdinalIgnoreCase) ? Skip(st, i + 1) : i;
            }
            return i + 1;
        }

        static string Bind(string st, Flow b) => Regex.Replace(st, @"@@FETCH_STATUS\b", b.FetchStatus.ToString(), RegexOptions.IgnoreCase);

        bool Truth(string condition, Flow b) => Convert.ToInt64(Scalar("CASE WHEN " + Bind(condition, b) + " THEN 1 ELSE 0 END", b.Vars) ?? 0L) != 0;

        object Scalar(string expr, List<Param> vars)
        {
            var rows = Plain("SELECT " + expr, vars, out _).FirstOrDefault(r => r.Columns != null)?.Rows;
            return rows != null && rows.Count > 0 ? rows[0][0] : null;
        }
    }
}
