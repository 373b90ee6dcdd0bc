/*
 * Supplies static helpers for two areas. SystemDefaultHelper keeps an in-memory map of system
 * default properties, which RefreshValues fills and GetValue and GetActive read. It also builds
 * SQL searches that return matching SystemDefault UIDs as a comma-separated string. TypeHelper
 * supports copying a type: GetCloneInfo reads a type, its extension record, procedure defaults and
 * files and hands them out as JSON strings, with list parts joined by '|'.
 * AddTypeProcedureDefaults and AddTypeFiles split strings in that form and insert the rows under a
 * new type ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using bravator.Models;
using System.Text;
using Newtonsoft.Json;

namespace bravator.Helpers
{
    public static class SystemDefaultHelper
    {
        /// <summary>
        /// Holds one cached default: its trimmed value and whether the row counts as active.
        /// </summary>
        private class defaultRecord
        {
            public string value { get; set; }
            public bool active { get; set; }
        }
        /// <summary>
        /// Only a whole new dictionary is ever assigned here, and readers copy the reference first,
        /// so each lookup works against a single dictionary.
        /// </summary>
        static volatile Dictionary<string, defaultRecord> values = new Dictionary<string, defaultRecord>();

        /// <summary>
        /// Both spellings of not-equal are accepted, and the check is on the trimmed, upper-cased
        /// input, so "like" becomes LIKE.
        /// </summary>
        private static readonly string[] allowedOperations = new string[] { "=", "<>", "!=", "<", ">", "<=", ">=", "LIKE", "NOT LIKE" };

        /// <summary>
        /// This reloads the whole cache into a new dictionary, which replaces the old one only
        /// after the loop finishes.
        /// </summary>
        public static void RefreshValues()
        {
            if (values == null)
                values = new Dictionary<string, defaultRecord>();
            var newValues = new Dictionary<string, defaultRecord>();
            var tmp = SystemDefault.GetList(true);
            foreach (var s in tmp)
            {
                //The standard SystemDefLoaded call on login will cause the list of SystemDefaults to be read and put into a dictionary, but the 
                //Values have RTRIM(RTRIM) save on them, which will mess up the dictionary. You can't RTRIM them safely without risking nulling them out.
                if (!newValues.ContainsKey(s.cProperty))
                    newValues.Add(s.cProperty, new defaultRecord() { value = s.cValue.Trim(), active = s.lActive == 0 ? false : true });
            }
            // The new map goes in with one reference assignment, so a concurrent GetValue sees
            // either the whole old set or the whole new one.
            values = newValues;
        }


        /// <summary>
        /// Returns the cached value only when the property exists and is active; otherwise it
        /// returns defaultValue, so GetValue("X", "5") gives "5" when X has lActive 0. Before any
        /// RefreshValues the map is empty and every call returns the default.
        /// </summary>
        public static string GetValue(string property, string defaultValue = null)
        {
            // Copies the reference so ContainsKey and the indexer use the same dictionary even if
            // RefreshValues swaps it in between.
            var current = values;
            if (current.ContainsKey(property) && current[property].active)
                return current[property].value;
            else
                return defaultValue;
        }

        /// <summary>
        /// True only for a cached, active property; a stored empty value still counts as active.
        /// </summary>
        public static bool GetActive(string property)
        {
            var current = values;
            return (current.ContainsKey(property) && current[property].active);
        }

        //Only plain comparison operators may be placed into the query; anything else falls back to an equality test
        private static string SafeOperation(string operation)
        {
            // Null becomes an empty string, which is not in the list, so it maps to "=".
            var op = (operation ?? string.Empty).Trim().ToUpper();
            return allowedOperations.Contains(op) ? op : "=";
        }

        //Quotes are doubled so the value stays inside its string literal
        private static string SafeValue(string value)
        {
            // For example O'Neil becomes O''Neil.
            return (value ?? string.Empty).Replace("'", "''");
        }

        //Gets a comma-delimited list of SystemDefaultUIDs whose translated note matches the value
        public static string GetUidsFromNotes(string operation, string value)
        {
            // The operation test ignores case: "contains" with abc becomes LIKE '%abc%',
            // "startswith" becomes LIKE 'abc%', and any other operation keeps the value as given
            // and goes through SafeOperation.
            if (operation.ToLower() == "contains")
            {
                operation = "LIKE";
                value = "%" + value + "%";
            }
            else if (operation.ToLower() == "startswith")
            {
                operation = "LIKE";
                value += "%";
            }

            //Get the two-character locale of the user
            var locale = "EN";
            // With no user locale the fallback is EN; a locale name such as fr-FR is cut to FR, so
            // the name needs at least two characters for Substring.
            var caller = LocaleHelper.getUserLocale();
            if (caller != null)
                locale = LocaleHelper.getUserLocale().Name;
            locale = locale.Substring(0, 2).ToUpper();

            //We can only search the maximum of 4000 characters that will fit into an nvarchar
            var sql = string.Format("SELECT nSystemDefaultUID " +
                "FROM [dbo].[SystemDefaults] " +
                "WHERE N'SYSDEF_NOTE_' + cProperty " +
                "IN " +
                "(SELECT cKey FROM [dbo].[Translations] WHERE cLocale = N'{0}' " +
                                    "AND SUBSTRING(mValue, 1, 4000) {1} N'{2}' " +
                                    "AND cKey IN " +
                                        "(SELECT N'SYSDEF_NOTE_' + cProperty FROM [dbo].[SystemDefaults] WHERE lDeleted = 0))", SafeValue(locale), SafeOperation(operation), SafeValue(value));

            var sb = new StringBuilder();
            // Reads only the first column of the first result table.
            using (var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql))
            {
                foreach (DataRow s in ds.Tables[0].Rows)
                {
                    sb.Append(s[0]);
                    sb.Append(", ");
                }
            }
            // Each UID is followed by ", ", so rows 5 and 9 give "5, 9, "; trimming leaves "5, 9,"
            // and the last comma is cut to give "5, 9". No rows give an empty string.
            var retStr = sb.ToString().Trim();
            if (retStr.EndsWith(","))
                retStr = retStr.Substring(0, retStr.Length - 1);
            return retStr;
        }

        //Gets a comma-delimited list of SystemDefaultUIDs whose property or translated note matches the value
        public static string GetUidsFromProperty(string operation, string value)
        {
            // Same operation mapping as GetUidsFromNotes.
            if (operation.ToLower() == "contains")
            {
                operation = "LIKE";
                value = "%" + value + "%";
            }
            else if (operation.ToLower() == "startswith")
            {
                operation = "LIKE";
                value += "%";
            }

            //Get the two-character locale of the user
            var locale = "EN";
            var caller = LocaleHelper.getUserLocale();
            if (caller != null)
                locale = LocaleHelper.getUserLocale().Name;
            locale = locale.Substring(0, 2).ToUpper();

            //We can only search the maximum of 4000 characters that will fit into an nvarchar
            var sql = string.Format("SELECT nSystemDefaultUID " +
                "FROM [dbo].[SystemDefaults] " +
                "WHERE N'SYSDEF_NOTE_' + cProperty " +
                "IN " +
                "(SELECT cKey FROM [dbo].[Translations] WHERE cLocale = N'{0}' " +
                                    "AND (cProperty {1} N'{2}' OR SUBSTRING(mValue, 1, 4000) {1} N'{2}') " +
                                        ") AND lDeleted = 0 ", SafeValue(locale), SafeOperation(operation), SafeValue(value));

            var sb = new StringBuilder();
            using (var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql))
            {
                foreach (DataRow s in ds.Tables[0].Rows)
                {
                    sb.Append(s[0]);
                    sb.Append(", ");
                }
            }
            // The trailing separator is stripped the same way as in GetUidsFromNotes.
            var retStr = sb.ToString().Trim();
            if (retStr.EndsWith(","))
                retStr = retStr.Substring(0, retStr.Length - 1);
            return retStr;
        }

        
    }


    public class TypeHelper
    {
        /// <summary>
        /// Loads the type, extension record, procedure defaults and files for the id, each filtered
        /// to lDeleted 0 and non-zero lActive. Parts not found stay as freshly constructed objects
        /// or empty lists. Returns true whenever no exception is thrown.
        /// </summary>
        public static bool GetCloneInfo(decimal id, double utcOffset, out string type, out string typeEx, out string typeProcedureDefaults, out string typeFiles)
        {
            var dtype = new bravator.Models.Type();
            var tpds = new List<TypeProcedureDefault>();
            var dEx = new TypesEx();
            var files = new List<TypeFile>();

            using (var dc = new NorbetraWebDataContext())
            {

                var types = from t1 in dc.Types
                                where
                                t1.nTypeUID == id &&
                                t1.lDeleted == 0 &&
                                t1.lActive != 0
                                select t1;

                // Only the first matching type is used; the same holds for the extension record
                // below.
                if (types.Any())
                    dtype = types.First();

                var typeProcedureDefaults1 = from t2 in dc.TypeProcedureDefaults
                                               where
                                               t2.nTypeUID == id &&
                                               t2.lDeleted == 0 &&
                                               t2.lActive != 0
                                               select t2;

                if (typeProcedureDefaults1.Any())
                    tpds = typeProcedureDefaults1.ToList();

                var typeFiles1 = from t3 in dc.TypeFiles
                                where
                                t3.nTypeUID == id &&
                                t3.lDeleted == 0 &&
                                t3.lActive != 0
                                select t3;

                if (typeFiles1.Any())
                    files = typeFiles1.ToList();

                var dette = from e in dc.TypesEx
                                where
                                e.nTypeUID == id &&
                                e.lDeleted == 0 &&
                                e.lActive != 0
                                select e;

                if (dette.Any())
                    dEx = dette.First();
            }

            // The copy drops its import link. The extension and each procedure default get -1 as
            // both their own UID and type UID; file UIDs are reset later in AddTypeFiles.
            dtype.nImportUID = null;

            dEx.nTypeExUID = -1;
            dEx.nTypeUID = -1;

            foreach (TypeProcedureDefault tpd in tpds)
            {
                tpd.nTypeProcedureDefaultUID = -1;
                tpd.nTypeUID = -1;
            }


            type = dtype.ToFullJSON();
            typeEx = dEx.ToFullJSON();

            var sb = new StringBuilder();
            // Writes every item but the last followed by "|", then the last alone, so three
            // defaults give "a|b|c" and an empty list gives an empty string.
            for (int i = 0; i < tpds.Count - 1; i++)
            {
                sb.Append(tpds[i].ToPackedJSON());
                sb.Append("|");
            }
            if (tpds.Count > 0)
                sb.Append(tpds[tpds.Count - 1].ToPackedJSON());
            typeProcedureDefaults = sb.ToString();

            sb = new StringBuilder();
            for (int i = 0; i < files.Count - 1; i++)
            {
                sb.Append(files[i].ToPackedJSON());
                sb.Append("|");
            }
            if (files.Count > 0)
                sb.Append(files[files.Count - 1].ToPackedJSON());
            typeFiles = sb.ToString();

            return true;
        }


        #region add clone
        /// <summary>
        /// Splits the packed string on '|' and drops empty pieces, so an empty input inserts
        /// nothing. Each piece is deserialized, attached to newID with UID -1 and inserted, and an
        /// audit reason is recorded for the TypeProcedureDefaults table.
        /// </summary>
        public static bool AddTypeProcedureDefaults(decimal newID, string typeProcedureDefaultsToClone)
        {
            //await a '|'
            var tpds = typeProcedureDefaultsToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var jsonSerializer = new JsonSerializer();
            // The date converter and the ignoring of null values apply to every piece read below.
            jsonSerializer.Converters.Add(new bravator.Json.ExtJsonDateConverter());
            jsonSerializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (var tpd in tpds)
            {
                using (var sr = new System.IO.StringReader(tpd))
                using (var jsonReader = new JsonTextReader(sr))
                {
                    var tpd1 = new TypeProcedureDefault();
                    tpd1 = jsonSerializer.Deserialize<TypeProcedureDefault>(jsonReader);
                    tpd1.nTypeUID = newID;
                    tpd1.nTypeProcedureDefaultUID = -1;
                    tpd1.Insert();
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults");
                }
            }

            return true;
        }

        /// <summary>
        /// Same steps as AddTypeProcedureDefaults for TypeFile rows: each file gets newID and UID
        /// -1, is inserted, and gets an audit reason for the TypeFiles table.
        /// </summary>
        public static bool AddTypeFiles(decimal newID, string typeFilesToClone)
        {
            //await a '|'
            var files = typeFilesToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var jsonSerializer = new JsonSerializer();
            jsonSerializer.Converters.Add(new bravator.Json.ExtJsonDateConverter());
            jsonSerializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (var file in files)
            {
                using (var sr = new System.IO.StringReader(file))
                using (var jsonReader = new JsonTextReader(sr))
                {
                    var file1 = new TypeFile();
                    file1 = jsonSerializer.Deserialize<TypeFile>(jsonReader);
                    file1.nTypeUID = newID;
                    file1.nTypeFileUID = -1;
                    file1.Insert();
                    // Needs a current user, since its nUserUID is read once for each inserted row.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeFiles");
                }
            }

            return true;
        }
        #endregion
    }
}
