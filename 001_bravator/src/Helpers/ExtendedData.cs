using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using bravator.Models;
using Newtonsoft.Json.Linq;

namespace bravator.Helpers
{
    /// <summary>
    /// User-defined fields of a record, kept in the record's "…Ex" table (TypesEx for types) in
    /// the row whose n…UID is the record's key, and described by the ExDef rows of that table.
    /// </summary>
    public static class ExtendedData
    {
        /// <summary>
        /// "CallSheet", "CallSheets" and "CallSheetEx" all give "CallSheet"; any "Type…" gives "Type".
        /// </summary>
        private static string BaseName(string type)
        {
            if (type.EndsWith("Ex", StringComparison.OrdinalIgnoreCase)) type = type.Substring(0, type.Length - 2);
            if (type.StartsWith("Type", StringComparison.OrdinalIgnoreCase)) return "Type";
            return type.EndsWith("s") ? type.Substring(0, type.Length - 1) : type;
        }

        private static string ExName(string type)
        {
            string b = BaseName(type);
            return b == "Type" ? "TypesEx" : b + "Ex";
        }

        private static System.Type ExType(string type)
        {
            var t = System.Type.GetType("bravator.Models." + ExName(type), false, true);
            if (t == null) throw new Exception(L.__("COULD_NOT_FIND_TABLE_MSG") + ExName(type));
            return t;
        }

        /// <summary>
        /// The live field definitions of the type in their order, the hidden ones only on request.
        /// </summary>
        public static List<ExDef> GetDefinitionsForType(string type, bool includeHidden)
        {
            string exType = ExName(type);
            return ExDef.GetList(w => w.cExType == exType && (includeHidden || w.lVisible != 0)).OrderBy(w => w.nOrder).ToList();
        }

        /// <summary>
        /// The live extended row of the record, or null when it has none yet.
        /// </summary>
        public static MetTrackModel GetExtendedData(string type, decimal id)
        {
            var t = ExType(type);
            var x = Expression.Parameter(t, "x");
            var key = Expression.Property(x, "n" + BaseName(type) + "UID");
            var body = Expression.AndAlso(Expression.Equal(key, Expression.Constant(id, key.Type)),
                Expression.Equal(Expression.Property(x, "lDeleted"), Expression.Constant(0)));
            using (var db = new NorbetraWebDataContext())
            {
                var table = db.GetTable(t);
                var query = table.Provider.CreateQuery(Expression.Call(typeof(Queryable), "Where", new[] { t }, table.Expression, Expression.Lambda(body, x)));
                return query.Cast<MetTrackModel>().FirstOrDefault();
            }
        }

        public static MetTrackModel NewExtendedData(string type)
        {
            return (MetTrackModel)Activator.CreateInstance(ExType(type));
        }

        /// <summary>
        /// Saves the posted values (a JSON array of {Name, Value} or an object of name: value) into
        /// the record's extended row, creating the row when there is none. Empty values clear the
        /// field; "Yes"/"No" are stored as the flags -1/0.
        /// </summary>
        public static void SaveExtendedData(string type, decimal id, string json)
        {
            if (string.IsNullOrEmpty(json)) return;
            var token = JToken.Parse(json);
            var values = token is JArray
                ? token.Select(v => new KeyValuePair<string, string>((string)v["Name"], (string)v["Value"]))
                : ((JObject)token).Properties().Select(p => new KeyValuePair<string, string>(p.Name, (string)p.Value));

            var m = GetExtendedData(type, id) ?? NewExtendedData(type);
            foreach (var v in values)
            {
                var pi = m.GetType().GetProperty(v.Key ?? "");
                string value = string.IsNullOrEmpty(v.Value) ? null : v.Value;
                if (pi != null && (pi.PropertyType == typeof(int) || pi.PropertyType == typeof(int?)) && value != null)
                {
                    if (value.Equals("Yes", StringComparison.OrdinalIgnoreCase) || value.Equals("true", StringComparison.OrdinalIgnoreCase)) value = "-1";
                    else if (value.Equals("No", StringComparison.OrdinalIgnoreCase) || value.Equals("false", StringComparison.OrdinalIgnoreCase)) value = "0";
                }
                m.SetPropertyByName(v.Key, value);
            }

            if (m.PrimaryKey < 0)
            {
                m.SetPropertyByName("n" + BaseName(type) + "UID", id);
                m.Insert();
            }
            else
                m.Update();
        }

        /// <summary>
        /// Date (4) and Time (5) display only date fields, the ones named "t…", and date fields
        /// display only as Date or Time.
        /// </summary>
        public static bool IsValidDisplayType(string fieldName, int dataType)
        {
            bool dateField = fieldName != null && fieldName.StartsWith("t");
            return dateField == (dataType == 4 || dataType == 5);
        }
    }
}
