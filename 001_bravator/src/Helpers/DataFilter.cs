using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace bravator.Helpers
{
    /// <summary>
    /// One condition of a grid filter as the client sends it (JSON or form fields), or a Group of
    /// conditions. ToString gives the condition as SQL without its Conjunction, which joins it to
    /// the condition before it.
    /// </summary>
    public class DataFilter
    {
        private static readonly string[] allowedOperations = { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE", "IN" };
        private static readonly Regex columnName = new Regex(@"^(\[[^\]]+\]|\w+)(\.(\[[^\]]+\]|\w+))*$");

        public string Column { get; set; }
        public string Operation { get; set; }
        public string Value { get; set; }
        public string Conjunction { get; set; }
        /// <summary>
        /// Values are written as quoted text unless this is set false (numbers, UID lists).
        /// </summary>
        public bool Quoted { get; set; }
        public List<DataFilter> Group { get; set; }

        public DataFilter()
        {
            Quoted = true;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside its string literal, and adds the quotes
        /// when asked.
        /// </summary>
        public static string FormatValue(string value, bool quoted)
        {
            string escaped = (value ?? "").Replace("'", "''");
            return quoted ? "'" + escaped + "'" : escaped;
        }

        /// <summary>
        /// A comma-separated list as quoted items for an IN list: "a, b" gives 'a','b'.
        /// </summary>
        public static string FormatValueIn(string value)
        {
            return string.Join(",", (value ?? "").Split(',').Select(v => FormatValue(v.Trim(), true)));
        }

        /// <summary>
        /// The client's JSON array of filters as one group.
        /// </summary>
        public static DataFilter DeserializeList(string json)
        {
            return new DataFilter { Group = JsonConvert.DeserializeObject<List<DataFilter>>(json) ?? new List<DataFilter>() };
        }

        public static string FilterSQL(string sql, string json)
        {
            return FilterSQL(sql, DeserializeList(json));
        }

        /// <summary>
        /// Adds the filter to the query: first in its WHERE clause, or as a WHERE clause before
        /// ORDER BY (or at the end) when it has none.
        /// </summary>
        public static string FilterSQL(string sql, DataFilter filter)
        {
            string condition = filter.ToString();
            Match where = Regex.Match(sql, @"\bWHERE\b", RegexOptions.IgnoreCase);
            if (where.Success)
                return sql.Insert(where.Index + where.Length, " " + condition + " AND");
            Match orderBy = Regex.Match(sql, @"\bORDER\s+BY\b", RegexOptions.IgnoreCase | RegexOptions.RightToLeft);
            if (orderBy.Success)
                return sql.Insert(orderBy.Index, "WHERE " + condition + " ");
            return sql + " WHERE " + condition;
        }

        public override string ToString()
        {
            if (Group != null)
            {
                if (Group.Count == 0)
                    return "1=1";
                return "(" + string.Join(" ", Group.Select((f, i) => (i == 0 ? "" : (f.Conjunction ?? "AND") + " ") + f)) + ")";
            }

            if (Column == null || !columnName.IsMatch(Column))
                throw new System.ArgumentException(Column);

            string op = (Operation ?? "").Trim().ToUpper();
            switch (op)
            {
                case "CONTAINS":
                    return Column + " LIKE " + FormatValue("%" + Value + "%", true);
                case "STARTSWITH":
                    return Column + " LIKE " + FormatValue(Value + "%", true);
                case "ISRELATED":
                    // Value holds the function's arguments, e.g. "12,nFacilityUID,0" for
                    // dbo.IsRelated(12, nFacilityUID, 0): numbers and column names only.
                    var args = (Value ?? "").Split(',').Select(a => a.Trim()).ToList();
                    if (args.Any(a => !columnName.IsMatch(a)))
                        throw new System.ArgumentException(Value);
                    return Column + "(" + string.Join(",", args) + ") <> 0";
                case "IN":
                    return Column + " IN (" + (Quoted ? FormatValueIn(Value) : FormatValue(Value, false)) + ")";
            }
            if (!allowedOperations.Contains(op))
                op = "=";
            return Column + " " + op + " " + FormatValue(Value, Quoted || op.Contains("LIKE"));
        }
    }
}
