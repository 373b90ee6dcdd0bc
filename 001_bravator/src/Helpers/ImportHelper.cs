using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Imports a data file: each line is split on the setup's separator and each column goes,
    /// through the definition's fields (column nOrder to cTable.cField), into a record of its
    /// table. The records of one line are written parents first, so a child takes the key of the
    /// parent made from the same line, else the setup's import default. Every record carries the
    /// import's id, which RollBack uses to remove them. Progress is kept in application state
    /// under "nImportUID_" + id as an ImportState.
    /// </summary>
    public class ImportHelper
    {
        /// <summary>
        /// The tables an import fills, parents first.
        /// </summary>
        public static string mappingTables = "Facilities,Contacts,Users,Category,SubCategory,Types,Procedures,Parts,Assets,CallSheets";

        /// <summary>
        /// Columns the import sets itself and never maps.
        /// </summary>
        public static List<string> blacklistFields = new List<string> { "lActive", "lDeleted", "lApproved", "lAdded", "nAddFacilityUID", "nAddUserUID", "tAddTime",
            "nUpdateFacilityUID", "nUpdateUserUID", "tUpdateTime", "tMobileTime", "tSystemUpdateTime", "nImportUID" };

        /// <summary>
        /// Each mapping table's own key, and the users' password.
        /// </summary>
        public static List<string> blacklistTableSpecificFields = mappingTables.Split(',').Select(t => t + "." + KeyName(t)).Concat(new[] { "Users.cPassword" }).ToList();

        private const string DefinitionFileMark = "#IMPORT DEFINITION";

        private readonly float utcOffsetInHours;
        private volatile bool cancelled;

        /// <summary>
        /// Dates in the file are the user's local time, utcOffsetInHours ahead of UTC.
        /// </summary>
        public ImportHelper(float utcOffsetInHours)
        {
            this.utcOffsetInHours = utcOffsetInHours;
        }

        public void CancelImport()
        {
            cancelled = true;
        }

        /// <summary>
        /// "Facilities" gives "Facility", "Assets" "Asset", as RollBack names the models.
        /// </summary>
        internal static string Singular(string table)
        {
            if (table.EndsWith("ies")) return table.Substring(0, table.Length - 3) + "y";
            return table.EndsWith("s") ? table.Substring(0, table.Length - 1) : table;
        }

        private static string KeyName(string table)
        {
            return "n" + Singular(table) + "UID";
        }

        private static string SystemDefaultValue(NorbetraWebDataContext dc, string property)
        {
            var value = dc.SystemDefaults.Where(s => s.cProperty == property && s.lActive != 0 && s.lDeleted == 0).Select(s => s.cValue).FirstOrDefault();
            return value == null ? null : value.Trim();
        }

        public static string FindDataDirectory(NorbetraWebDataContext dc)
        {
            return SystemDefaultValue(dc, "Import - Data Directory");
        }

        public static string FindFilesDirectory(NorbetraWebDataContext dc)
        {
            return SystemDefaultValue(dc, "Import - Files Directory");
        }

        #region Definition files

        public static List<ImportDefinitionField> GetAssignedFields(decimal nImportDefinitionUID)
        {
            return ImportDefinitionField.GetList(w => w.nImportDefinitionUID == nImportDefinitionUID).OrderBy(w => w.nOrder).ToList();
        }

        /// <summary>
        /// The columns of each table as the database has them.
        /// </summary>
        public static Dictionary<string, List<string>> GetTableFields(decimal nImportDefinitionUID, List<string> tables)
        {
            var result = new Dictionary<string, List<string>>();
            using (var conn = new SqlConnection(SqlHelper.ConnectionString))
            {
                conn.Open();
                foreach (string table in tables)
                {
                    var columns = new List<string>();
                    using (var cmd = new SqlCommand("SELECT name FROM sys.columns WHERE object_id = OBJECT_ID(@table) ORDER BY column_id", conn))
                    {
                        cmd.Parameters.AddWithValue("@table", table);
                        using (var reader = cmd.ExecuteReader())
                            while (reader.Read()) columns.Add(reader.GetString(0));
                    }
                    result[table] = columns;
                }
            }
            return result;
        }

        /// <summary>
        /// A definition file is the mark line, then one "Table.Field" per column in order ("."
        /// for a column left unassigned). file is the name it is downloaded under.
        /// </summary>
        public static string MakeDefFileContents(decimal nImportDefinitionUID, out string file)
        {
            var definition = ImportDefinition.Retrieve(nImportDefinitionUID);
            file = (definition != null && !string.IsNullOrEmpty(definition.cDescription) ? definition.cDescription : "Import") + ".def.txt";
            var sb = new StringBuilder(DefinitionFileMark + Environment.NewLine);
            foreach (var field in GetAssignedFields(nImportDefinitionUID))
                sb.Append(field.cTable + "." + field.cField + Environment.NewLine);
            return sb.ToString();
        }

        /// <summary>
        /// Whether the uploaded text is a definition file; if so its "Table.Field" headers.
        /// </summary>
        public static string[] HandleDefFile(string contents, out bool definitionFile)
        {
            var lines = (contents ?? "").Split(new[] { "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            definitionFile = lines.Length > 0 && lines[0].Trim() == DefinitionFileMark;
            return definitionFile ? lines.Skip(1).Select(l => l.Trim()).ToArray() : new string[0];
        }

        public static string GetTableFromDef(string header)
        {
            int dot = header.IndexOf('.');
            return dot < 0 ? string.Empty : header.Substring(0, dot);
        }

        public static string GetFieldFromDef(string header)
        {
            int dot = header.IndexOf('.');
            return dot < 0 ? string.Empty : header.Substring(dot + 1);
        }

        #endregion

        #region Setup guesses and checks

        /// <summary>
        /// The separator a line uses most: tab, semicolon, comma or pipe (tab on a tie).
        /// </summary>
        public static char GetSeparator(string line)
        {
            char best = '\t';
            int bestCount = 0;
            foreach (char c in new[] { '\t', ';', ',', '|' })
            {
                int count = line.Count(ch => ch == c);
                if (count > bestCount) { best = c; bestCount = count; }
            }
            return best;
        }

        /// <summary>
        /// The format of the first date in the line ("12/31/2020" gives "MM/dd/yyyy", "31.12.20"
        /// gives "dd.MM.yy", "2020-12-31" gives "yyyy-MM-dd"); month first unless the first part
        /// is over 12. Empty when the line has no date.
        /// </summary>
        public static string GetDateFormat(string line, char separator)
        {
            foreach (string value in line.Split(separator))
            {
                string v = value.Trim().Split(' ')[0];
                char sep = v.FirstOrDefault(c => c == '/' || c == '-' || c == '.');
                if (sep == default(char)) continue;
                string[] parts = v.Split(sep);
                int a, b, c2;
                if (parts.Length != 3 || !int.TryParse(parts[0], out a) || !int.TryParse(parts[1], out b) || !int.TryParse(parts[2], out c2)) continue;
                string s = sep.ToString();
                if (parts[0].Length == 4) return "yyyy" + s + Pad("M", parts[1]) + s + Pad("d", parts[2]);
                string year = parts[2].Length == 4 ? "yyyy" : "yy";
                return a > 12 ? Pad("d", parts[0]) + s + Pad("M", parts[1]) + s + year
                              : Pad("M", parts[0]) + s + Pad("d", parts[1]) + s + year;
            }
            return string.Empty;
        }

        private static string Pad(string letter, string part)
        {
            return part.Length == 2 ? letter + letter : letter;
        }

        /// <summary>
        /// An empty format (an unused slot) is valid; any other must hold day, month and year and
        /// read back the date it writes.
        /// </summary>
        public static bool ValidateFormat(string format)
        {
            if (string.IsNullOrEmpty(format)) return true;
            if (format.IndexOf('d') < 0 || format.IndexOf('M') < 0 || format.IndexOf('y') < 0) return false;
            try
            {
                DateTime d;
                string text = new DateTime(2001, 2, 3).ToString(format, CultureInfo.InvariantCulture);
                return DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) && d.Date == new DateTime(2001, 2, 3);
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks a definition ("Table.Field|…") and, when a data line and its setup are given,
        /// that line against it. header gets the outcome to show, sample the line's values by
        /// field. lineNumber and columnCount label the messages and check the line's width;
        /// tableFields, when given, saves reading the tables' columns again.
        /// </summary>
        public static bool ValidateImportDefinition(decimal nImportDefinitionUID, string fieldList, int lineNumber, int columnCount, string line,
            ref StringBuilder errors, ImportSetup setup, Dictionary<string, List<string>> tableFields, out string header, out string sample, HttpContext context)
        {
            int before = errors.Length;
            var fields = (fieldList ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            var tables = fields.Select(GetTableFromDef).Where(t => t.Length > 0).Distinct().ToList();
            var known = tableFields ?? GetTableFields(nImportDefinitionUID, tables);
            foreach (var f in fields.Where(f => GetTableFromDef(f).Length > 0))
            {
                string table = GetTableFromDef(f), field = GetFieldFromDef(f);
                if (!mappingTables.Split(',').Contains(table) || !known[table].Contains(field) || blacklistFields.Contains(field) || blacklistTableSpecificFields.Contains(f))
                    errors.AppendLine(string.Format("Field {0} cannot be imported.", f));
                else if (fields.Count(x => x == f) > 1)
                    errors.AppendLine(string.Format("Field {0} is assigned to more than one column.", f));
            }
            if (tables.Count == 0) errors.AppendLine("No column is assigned to a field.");

            sample = string.Empty;
            if (!string.IsNullOrEmpty(line) && setup != null)
            {
                var values = line.Split(Separator(setup));
                if (columnCount > 0 && values.Length < columnCount)
                    errors.AppendLine(string.Format("Line {0} has {1} columns, {2} expected.", lineNumber, values.Length, columnCount));
                sample = string.Join(", ", fields.Select((f, i) => f + "=" + (i < values.Length ? values[i] : "")));
            }

            bool valid = errors.Length == before;
            header = valid ? L.__("OK", context) : errors.ToString(before, errors.Length - before);
            return valid;
        }

        private static char Separator(ImportSetup setup)
        {
            return setup.lUseTab != 0 || string.IsNullOrEmpty(setup.cSeparator) ? '\t' : setup.cSeparator[0];
        }

        #endregion

        #region Running and rolling back

        /// <summary>
        /// Imports the file of the import. With lDoUpdate, a line whose first column for a table
        /// matches a live record of that table updates that record instead of adding one. When
        /// writeLog is set the run's log is stored as the import's ImportLog.
        /// </summary>
        public void RunImport(decimal nImportUID, bool writeLog, HttpContext context, bool lDoUpdate)
        {
            string stateKey = "nImportUID_" + nImportUID;
            var log = new StringBuilder();
            int added = 0, changed = 0, failed = 0;
            bool aborted = false;
            try
            {
                Import import = Import.Retrieve(nImportUID);
                ImportSetup setup = ImportSetup.Retrieve(import.nImportSetupUID);
                var fields = GetAssignedFields(setup.nImportDefinitionUID).Where(f => !string.IsNullOrEmpty(f.cTable) && !string.IsNullOrEmpty(f.cField)).ToList();
                var defaults = ImportDefault.GetList(w => w.nImportSetupUID == setup.nImportSetupUID).ToList();
                string[] formats = new[] { setup.cDateFormat1, setup.cDateFormat2, setup.cDateFormat3, setup.cDateFormat4 }
                    .Where(f => !string.IsNullOrEmpty(f) && f.Trim().Length > 0).Select(f => f.Trim()).ToArray();
                string directory;
                using (var dc = new NorbetraWebDataContext()) directory = FindDataDirectory(dc) ?? "";
                string[] lines = System.IO.File.ReadAllLines(Path.Combine(directory, import.cFileName)).Where(l => l.Trim().Length > 0).Skip(import.nSkipHeaderRows).ToArray();
                log.AppendLine(string.Format("Importing {0}: {1} lines.", import.cFileName, lines.Length));

                for (int i = 0; i < lines.Length; i++)
                {
                    if (cancelled)
                    {
                        log.AppendLine("Import cancelled.");
                        break;
                    }
                    context.Application[stateKey] = new ImportState(string.Format("Importing line {0} of {1}", i + 1, lines.Length), (short)(i * 100 / lines.Length), false);
                    try
                    {
                        ImportLine(lines[i].Split(Separator(setup)), fields, defaults, setup.lConvertToCaps != 0, formats, nImportUID, lDoUpdate, ref added, ref changed);
                    }
                    catch (Exception ex)
                    {
                        failed++;
                        log.AppendLine(string.Format("Line {0} failed: {1}", i + 1 + import.nSkipHeaderRows, ex.InnerException != null ? ex.InnerException.Message : ex.Message));
                    }
                }
            }
            catch (Exception ex)
            {
                aborted = true;
                log.AppendLine(ex.Message);
                SimpleLogger.Log(ex);
            }
            log.AppendLine(string.Format("Import finished: {0} added, {1} updated, {2} failed.", added, changed, failed));
            if (writeLog)
                new ImportLog { nImportUID = nImportUID, cLog = log.ToString() }.Insert();
            context.Application[stateKey] = new ImportState(log.ToString(), 100, aborted || failed > 0) { finished = true };
        }

        private void ImportLine(string[] values, List<ImportDefinitionField> fields, List<ImportDefault> defaults, bool toCaps, string[] formats,
            decimal nImportUID, bool lDoUpdate, ref int added, ref int changed)
        {
            var keys = new Dictionary<string, decimal>();
            foreach (string table in mappingTables.Split(','))
            {
                var tableFields = fields.Where(f => f.cTable == table && f.nOrder < values.Length).ToList();
                if (tableFields.Count == 0) continue;

                System.Type type = System.Type.GetType("bravator.Models." + Singular(table), true);
                MetTrackModel record = lDoUpdate ? FindRecord(table, tableFields[0].cField, values[tableFields[0].nOrder].Trim()) : null;
                bool isNew = record == null;
                if (isNew) record = (MetTrackModel)Activator.CreateInstance(type);

                foreach (var field in tableFields)
                {
                    var property = type.GetProperty(field.cField);
                    if (property != null)
                        property.SetValue(record, Convert(values[field.nOrder].Trim(), property.PropertyType, toCaps, formats), null);
                }

                // Unmapped references point at the parent made from this line, else at the default.
                foreach (var property in type.GetProperties().Where(p => p.Name.StartsWith("n") && p.Name.EndsWith("UID") && p.Name != KeyName(table)))
                {
                    if (tableFields.Any(f => f.cField == property.Name) || !isNew) continue;
                    string parent = keys.Keys.FirstOrDefault(t => KeyName(t) == property.Name);
                    var def = defaults.FirstOrDefault(d => d.cTableName == table && d.cColumnName == property.Name)
                           ?? defaults.FirstOrDefault(d => KeyName(d.cTableName) == property.Name && d.cColumnName == property.Name);
                    if (parent != null) property.SetValue(record, keys[parent], null);
                    else if (def != null) property.SetValue(record, def.nDefaultRecordUID, null);
                }

                record.SetPropertyByName("nImportUID", nImportUID);
                if (isNew)
                {
                    keys[table] = record.Insert();
                    added++;
                }
                else
                {
                    record.Update();
                    keys[table] = record.PrimaryKey;
                    changed++;
                }
            }
        }

        private static MetTrackModel FindRecord(string table, string column, string value)
        {
            object key = SqlHelper.ExecuteScalar(SqlHelper.ConnectionString,
                "SELECT TOP 1 [" + KeyName(table) + "] FROM [" + table + "] WHERE [" + column + "] = @value AND lDeleted = 0", new SqlParameter("@value", value));
            return key == null || key is DBNull ? null : NorbetraWebDataContext.Retrieve(Singular(table), System.Convert.ToDecimal(key)) as MetTrackModel;
        }

        /// <summary>
        /// Converts a column's text to the property's type: dates by the setup's formats and then
        /// to UTC, flags from yes/no/true/false/numbers, empty text to null.
        /// </summary>
        private object Convert(string text, System.Type type, bool toCaps, string[] formats)
        {
            System.Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (t == typeof(string)) return toCaps ? text.ToUpper() : text;
            if (text.Length == 0) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (t == typeof(DateTime))
            {
                DateTime d;
                if (!(formats.Length > 0 && DateTime.TryParseExact(text, formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) && !DateTime.TryParse(text, out d))
                    throw new FormatException(string.Format(L.__("INVALID_DATE_FORMAT_MSG") + " {0}", text));
                return d.AddHours(-utcOffsetInHours);
            }
            if (t == typeof(int))
            {
                switch (text.ToLower())
                {
                    case "yes": case "true": case "y": return -1;
                    case "no": case "false": case "n": return 0;
                }
            }
            return System.Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Frees the barcodes of the import's deleted assets so that they can be given again.
        /// </summary>
        public static void VoidBarcodes(decimal nImportUID)
        {
            SqlHelper.ExecuteNonQuery(SqlHelper.ConnectionString, "UPDATE Assets SET cBarcode = NULL WHERE nImportUID = @nImportUID AND lDeleted <> 0",
                new SqlParameter("@nImportUID", nImportUID));
        }

        /// <summary>
        /// Deletes the units the import added.
        /// </summary>
        public static void VoidUnits(decimal nImportUID)
        {
            foreach (var unit in Unit.GetList(w => w.nImportUID == nImportUID))
                unit.Delete();
        }

        #endregion
    }
}
