/*
 * Builds grid column definitions and pages of row data from context records stored in the
 * database. It can also emit them as rotated key/value pairs or as CSV text. A context name is
 * resolved through udf_GetUCIGridByContext, scoped by the current user's active facility, that
 * facility's type and the current application mode; the cValue of the returned rows holds either
 * query text or a column expression. GetContextQuery expands placeholder tokens in the query,
 * GetColumns turns the Field rows into ExtGridColumn objects, and GetJSONResults runs a query and
 * lines up the result-set columns with those definitions to build one dictionary per row. GetCSV
 * and GetRotatedJSON reuse these paths, and most methods read NorbetraUser.CurrentUser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// All members are static and share no fields; each database read opens its own short-lived
    /// NorbetraWebDataContext.
    /// </summary>
    public class GridHelper
    {
        /// <summary>
        /// Returns all rows the grid function yields for the context, without filtering by
        /// property, so callers pick the Field or query entries they need. A null active facility
        /// passes a null facility type instead of failing.
        /// </summary>
        public static List<udf_GetUCIGridByContextResult> GetUCIGridByContext(string context, decimal? nCustomerUID = null)
        {
            var activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
            string cFacilityType = activeFacility != null ? activeFacility.cFacilityType : null;

            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                return dc.udf_GetUCIGridByContext(context, nCustomerUID, NorbetraUser.CurrentUser.ActiveFacility, cFacilityType, ApplicationMode.Current.ToString()).ToList();
            }
        }

        /// <summary>
        /// The context must return at least one row, because the SQL member is read straight from
        /// FirstOrDefault's result.
        /// </summary>
        public static string GetRawGridSQLByContext(string context)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                return dc.spl_GetRawGridSQLByContext(context).FirstOrDefault().SQL;
            }
        }

        /// <summary>
        /// Builds the final query text for a context from the cValue of the first grid row. It
        /// applies the filter first, then substitutes placeholders in a fixed order. All
        /// placeholders are matched as plain substrings anywhere in the text, including inside
        /// identifiers or literals.
        /// </summary>
        public static string GetContextQuery(string Context, string Filter = "", decimal? CustomerUID = null, params string[] Tokens)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                var activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
                string cFacilityType = activeFacility != null ? activeFacility.cFacilityType : null;
                udf_GetUCIGridByContextResult result = dc.udf_GetUCIGridByContext(Context, CustomerUID, NorbetraUser.CurrentUser.ActiveFacility, cFacilityType, ApplicationMode.Current.ToString()).FirstOrDefault();
                string SQL = result != null ? result.cValue : null;
                // An empty or missing template stops here with a FileNotFoundException that names
                // the context.
                if (String.IsNullOrEmpty(SQL))
                    throw new System.IO.FileNotFoundException("Context does not exist: " + Context);

                if (!String.IsNullOrEmpty(Filter))
                {
                    // A template that marks a spot with strBusinessFilter gets the deserialized
                    // filter text there; otherwise DataFilter.FilterSQL merges the filter into the
                    // query itself.
                    if (SQL.Contains("strBusinessFilter"))
                    {
                        SQL = SQL.Replace("strBusinessFilter", DataFilter.DeserializeList(Filter).ToString());
                    }
                    else
                        SQL = DataFilter.FilterSQL(SQL, Filter);
                }


                // Prefixes quoted literals after LIKE, =, <>, < and > with N so SQL Server reads
                // them as Unicode. Only the exact spaced forms are matched: "cName = 'x'" becomes
                // "cName = N'x'", while "cName='x'" is left as is.
                SQL = SQL.Replace(" LIKE '", " LIKE N'");
                SQL = SQL.Replace(" = '", " = N'");
                SQL = SQL.Replace(" <> '", " <> N'");
                SQL = SQL.Replace(" < '", " < N'");
                SQL = SQL.Replace(" > '", " > N'");
                // The facility and user placeholders become the current user's active facility id
                // and user id, written as text.
                SQL = SQL.Replace("glngFacilityUID", NorbetraUser.CurrentUser.ActiveFacility.ToString());
                SQL = SQL.Replace("glngUserUID", NorbetraUser.CurrentUser.nUserUID.ToString());

                // strFacilityList becomes a comma-separated list of the user's assigned facility
                // ids with duplicates removed, so facilities 3, 5, 3 give "3,5". A user with no
                // assigned facilities gets an empty list.
                if ((SQL.IndexOf("strFacilityList") >= 0))
                {
                    var facilityUIDs = NorbetraUser.CurrentUser.GetAssignedFacilities().Select(f => f.nFacilityUID.ToString()).Distinct();
                    SQL = SQL.Replace("strFacilityList", String.Join(",", facilityUIDs));
                }

                if (Tokens != null)
                {
                    // Token i, counted from zero, replaces strReplace{i+1} after formatting by
                    // DataFilter.FormatValue; for example, the first token fills strReplace1.
                    for (int i = 0; i < Tokens.Length; ++i)
                    {
                        string value = DataFilter.FormatValue(Tokens[i], false);
                        SQL = SQL.Replace("strReplace" + (i + 1), value);
                    }
                    // The IN-list forms survive the first loop because strReplaceIn1 does not
                    // contain strReplace1. They use FormatValueIn, so the same token can appear
                    // both as a single value and as a list.
                    if (SQL.Contains("strReplaceIn"))
                    {
                        for (int i = 0; i < Tokens.Length; ++i)
                        {
                            string value = DataFilter.FormatValueIn(Tokens[i]);
                            SQL = SQL.Replace("strReplaceIn" + (i + 1), value);
                        }
                    }
                }

                return SQL;
            }
        }

        /// <summary>
        /// The data indexes come back in GetColumns order, including any hidden UID column it
        /// appends.
        /// </summary>
        public static List<string> GetFields(string Context, decimal? CustomerUID = null)
        {
            var columns = GetColumns(Context, CustomerUID);
            return columns.Select(c => c.DataIndex).ToList();
        }

        public static List<ExtGridColumn> GetColumns(string Context, decimal? CustomerUID = null)
        {
            // The ref overload rewrites the sort label it receives; here a throwaway string
            // absorbs that result.
            string unused = "";
            return GetColumns(Context, ref unused, CustomerUID);
        }

        /// <summary>
        /// Looks up the active, undeleted context by name and reads its active element links. It
        /// returns the first FieldList element whose value parses as an int. An unknown context
        /// gives nContextUID 0, and the lookup carries on with that id.
        /// </summary>
        public static int GetFieldListCount(string Context)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                decimal nContextUID = (from ctx in dc.Context where ctx.cContext == Context && ctx.lDeleted == 0 && ctx.lActive != 0 select ctx.nContextUID).FirstOrDefault();

                var contextElements = (from ctx in dc.ContextElementLink where ctx.nContextUID == nContextUID && ctx.lActive != 0 && ctx.lDeleted == 0 select ctx.nContextElementUID).ToList();
                var elements = ContextElement.GetList(w => contextElements.Contains(w.nContextElementUID), false).ToList();

                var listCount = 0;
                foreach (var element in elements)
                {
                    if (element.cProperty == "FieldList")
                    {
                        // TryParse sets listCount to 0 whenever a value fails to parse, so the
                        // search moves on with 0. The first value that does parse ends the loop,
                        // and any later FieldList is ignored.
                        if (int.TryParse(element.cValue, out listCount))
                            break;
                    }
                }
                return listCount;
            }


        }

        /// <summary>
        /// Builds column definitions from the context's Field rows plus synthetic rows sized by
        /// GetFieldListCount. While doing so it maps sortField from a display label to that row's
        /// cValue.
        /// </summary>
        public static List<ExtGridColumn> GetColumns(string Context, ref string sortField, decimal? CustomerUID = null)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                // A user id of -1 gets null instead of a list; GetJSONResults replaces that null
                // with an empty list.
                if (NorbetraUser.CurrentUser.nUserUID == -1)
                {
                    return null;
                }

                List<ExtGridColumn> columns = new List<ExtGridColumn>();
                var activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();
                string cFacilityType = activeFacility != null ? activeFacility.cFacilityType : null;

                var results = dc.udf_GetUCIGridByContext(Context, CustomerUID, NorbetraUser.CurrentUser.ActiveFacility, cFacilityType, ApplicationMode.Current.ToString());
                var rlist = results.ToList();
                int listCount = GetFieldListCount(Context);
                // Adds one synthetic Field row per FieldList slot after the database rows. A count
                // of 3 adds columns cValue1 to cValue3, labelled Record 1 to Record 3, each 100
                // wide with style 0.
                for (int i = 1; i <= listCount; i++)
                {
                    var r = new udf_GetUCIGridByContextResult();
                    r.cProperty = "Field";
                    r.cValue = "cValue" + Convert.ToString(i);
                    r.nWidth = 100;
                    r.nStyle = 0;
                    r.nContextElementUID = null;
                    r.cDefaultLabel = "Record " + Convert.ToString(i);
                    r.cContext = Context;
                    rlist.Add(r);
                }
                
                foreach (var r in rlist)
                {
                    // Only rows whose property is Field, compared without regard to case, become
                    // columns; rows with any other property are skipped.
                    if (r.cProperty != null && string.Compare("Field", r.cProperty , true) == 0)
                    {
                        // A row whose label equals sortField rewrites sortField to that row's
                        // cValue. String.Compare treats two nulls as equal, so an unlabelled row
                        // also matches a null sortField.
                        if (String.Compare(r.cDefaultLabel, sortField) == 0)
                        {
                            sortField = r.cValue;
                        }
                        string name = getColumnAlias(r);
                        // A column is hidden when its width is zero or less or its lHidden flag is
                        // non-zero, and a null width counts as visible. For example, nWidth 0 with
                        // a null lHidden gives Hidden true.
                        var column = new ExtGridColumn
                            {
                                Header = r.cDefaultLabel,
                                DataIndex = name,
                                Sortable = true,
                                RenderStyle = r.nStyle == null ? 0 : (System.Int32)r.nStyle,
                                Width = r.nWidth,
                                Hidden = (r.nWidth > 0 || r.nWidth == null) && (r.lHidden == null || r.lHidden == 0) ? false : true,
                                Unaliased = r.cValue
                            };

                        // styleID starts at 0, so the renderer style is always inferred from the
                        // alias here; nStyle only feeds RenderStyle. nQty gets Integer, and
                        // tCreated gets IntegerToDateTime unless the name ends in _unit, _value or
                        // _scale. Names starting with NewValue or OldValue get Type, and any other
                        // name keeps style 0.
                        var styleID = 0;
                        string Renderer = "", XType = "";
                        if (styleID == 0)
                        {
                            if (name.StartsWith("n"))
                                styleID = (int)GridMethods.RenderStyle.Integer;
                            else if (name.StartsWith("t") && !name.EndsWith("_unit") && !name.EndsWith("_value") && !name.EndsWith("_scale"))
                                styleID = (int)GridMethods.RenderStyle.IntegerToDateTime;
                            else if (name.StartsWith("NewValue") || name.StartsWith("OldValue"))
                                styleID = (int)GridMethods.RenderStyle.Type;
                        }

                        // ParseStyle fills Renderer and XType for the chosen style; an empty
                        // result leaves that column property untouched.
                        GridMethods.ParseStyle(styleID, ref Renderer, ref XType);

                        if (!String.IsNullOrEmpty(Renderer))
                            column.Renderer = Renderer;
                        if (!String.IsNullOrEmpty(XType))
                            column.XType = XType;
                            
                        columns.Add(column);
                    }
                }

                /* Blog Note - 
                 * "UID" may not be returned in cursor if not in selected fields. It is needed to
                 * update from grid */
                bool hasUID = columns.Where(w => w.DataIndex == "UID").FirstOrDefault() != null;
                // The check compares DataIndex with case, so a column aliased uid still gets a
                // separate UID column.
                if (!hasUID)
                    columns.Add(new ExtGridColumn { DataIndex = "UID", Hidden = true, Header = "UID" });
                return columns;
            }
        }

        /// <summary>
        /// Derives a column's data index from its cValue by trying patterns in order. A bare
        /// identifier is used as is, a dotted table.column keeps the part after the dot, and an
        /// expression ending in "AS alias" keeps the alias. Failing those, the label without its
        /// spaces is used, and last comes Column plus the element UID. Each side of the dot and the
        /// alias need two or more characters, so "us.cName" gives cName but "u.cName" falls through
        /// to the label.
        /// </summary>
        private static string getColumnAlias(udf_GetUCIGridByContextResult item)
        {
            string cValue = item.cValue;
            if (System.Text.RegularExpressions.Regex.IsMatch(cValue, @"^[a-z0-9_]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return cValue;
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(cValue, @"^[a-z_]+[a-z0-9_]+\.[a-z_]+[a-z0-9_]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return cValue.Substring(cValue.LastIndexOf('.') + 1);
            }
            else if (System.Text.RegularExpressions.Regex.IsMatch(cValue, @".* AS [a-z_]+[a-z0-9_]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                // Adding 4 skips the " AS " itself, so "ISNULL(x,0) AS nTotal" yields nTotal.
                return cValue.Substring(cValue.LastIndexOf(" AS ", StringComparison.InvariantCultureIgnoreCase) + 4);
            }
            else if (!string.IsNullOrEmpty(item.cDefaultLabel) && System.Text.RegularExpressions.Regex.IsMatch(item.cDefaultLabel, @"^[a-z0-9_ ]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                return item.cDefaultLabel.Replace(" ", "");
            }
            else
            {
                return "Column" + item.nContextElementUID;
            }
        }

        /// <summary>
        /// Tokens are already applied by GetContextQuery, so the SQL overload gets a null
        /// replacement array and only the context for lining up the columns.
        /// </summary>
        public static GridPageData GetJSONResults(string Context, string Filter = "", int? StartRecord = 0, int? PageSize = int.MaxValue, decimal? CustomerUID = null, params string[] Tokens)
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                string sql = GetContextQuery(Context, Filter, CustomerUID, Tokens);
                return GetJSONResults(sql, StartRecord, PageSize, null, Context);
            }
        }

        /// <summary>
        /// With no context, the output keys are filled later from the result set's own column
        /// names.
        /// </summary>
        public static GridPageData GetJSONResults(string SQL, int? start, int? limit)
        {
            return GetJSONResults(SQL, start, limit, new string[0]);
        }

        public static GridPageData GetJSONResults(string SQL, int? start, int? limit, string context)
        {
            return GetJSONResults(SQL, start, limit, new string[0], context);
        }

        /// <summary>
        /// Will pack up a context for transport via the Ext.Net plugin
        /// </summary>
        public static GridPageData GetJSONResults(string SQL, int? start, int? limit, string[] strReplace, string context = null, decimal? nCustomerUID = null, string sortField = null, bool translateData = false, string sortDir = "ASC")
        {
            // Loads rows for SQL and shapes one page of them into dictionaries keyed by data
            // index. sortColIndex starts at 2 and grows by one for each column passed while
            // searching for sortField, so a match at zero-based position k leaves it at k+2. The
            // fallback ORDER BY then uses ordinal k+1, the matched column counted from one; a
            // match at index 2 gives ORDER BY 3.
            int sortColIndex = 2;
            string overriddenSortField = sortField;

            var columns = GetColumns(context, nCustomerUID) ?? new List<ExtGridColumn>();
            ExtGridColumn sortedColumn = null;
            if (!String.IsNullOrEmpty(overriddenSortField))
            {
                // handle prefix U.
                if (overriddenSortField.IndexOf('.') > 0)
                {
                    // Everything up to the first dot is dropped, so us.cName is looked up as
                    // cName.
                    overriddenSortField = overriddenSortField.Substring(overriddenSortField.IndexOf('.') + 1);
                }
                foreach (var dsr in columns)
                {
                    if (dsr.DataIndex == overriddenSortField)
                    {
                        sortedColumn = dsr;
                        break;
                    }
                    sortColIndex++;
                }
            }

            // A sortField that matched no column is kept only when it is a bare or dotted
            // identifier. Anything else is cleared, which also skips the ORDER BY trimming below.
            if (sortedColumn == null && !String.IsNullOrEmpty(sortField)
                && !System.Text.RegularExpressions.Regex.IsMatch(sortField, @"^[a-z0-9_]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                && !System.Text.RegularExpressions.Regex.IsMatch(sortField, @"^[a-z_]+[a-z0-9_]+\.[a-z_]+[a-z0-9_]+$", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                sortField = null;
            }

            // No match leaves sortColIndex at columns.Count + 2, so it is reset to 2 and the
            // fallback sorts by ordinal 1.
            if (sortColIndex > columns.Count)
            {
                sortColIndex = 2;
            }

            List<string> listires = null;
            // With a context, the output keys are the data indexes of columns that have a header,
            // in column order.
            if (context != null)
            {
                listires = (from c in columns where c.Header != null select c.DataIndex).ToList();
            }

            if (SQL == null) throw Logger.LogAndThrow("Cannot generate JSON because no SQL was passed in.", null);


            // Applies the same strReplace numbering as GetContextQuery: element i fills
            // strReplace{i+1}.
            if (strReplace != null)
                for (int i = 0; i < strReplace.Length; ++i)
                {
                    string currentTokenKey = "strReplace" + (i + 1);
                    SQL = SQL.Replace(currentTokenKey, DataFilter.FormatValue(strReplace[i], false));
                }

            DataSet rs = null;
            int maxRows = 0;
            string qry = "";
            try
            {
                // When a sort is requested, a trailing ORDER BY is cut so the paged sub-select can
                // apply its own. The cut looks for " order by " with spaces; when only another
                // spacing exists, Substring throws and the catch falls through to the unpaged
                // path.
                if (!string.IsNullOrEmpty(sortField) && SQL.ToLower().IndexOf("order by") > 0)
                {
                    SQL = SQL.Substring(0, SQL.ToLower().IndexOf(" order by "));
                }

                // Paging is tried in SQL only when both start and limit are given and the word
                // distinct appears nowhere in the query text. A matched column's raw expression is
                // bracketed when it contains a space.
                if (start != null && limit != null && !SQL.ToLower().Contains("distinct"))
                {
                    if (sortedColumn != null)
                    {
                        if (sortedColumn.Unaliased.IndexOf(' ') > 0)
                        {
                            sortField = "[" + sortedColumn.Unaliased + "]";
                        }
                        else
                        {
                            sortField = sortedColumn.Unaliased;
                        }
                    }
                    // After the sub-select is built, leftover strReplace1 and strReplace2
                    // placeholders are blanked. maxRows comes from GetMaxRows on the unpaged SQL,
                    // and start is reset to 0 so the row loop reads the returned page from its
                    // first row.
                    qry = SqlHelper.SQLSubselect(SQL, columns, start ?? 0, limit ?? 25, sortField, sortDir);
                    if (qry.Contains("strReplace1"))
                        qry = qry.Replace("strReplace1", "");

                    if (qry.Contains("strReplace2"))
                        qry = qry.Replace("strReplace2", "");

                    rs = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, qry);
                    maxRows = SqlHelper.GetMaxRows(SQL);
                    start = 0;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // This runs when paging was skipped or threw. The full query is executed, sorted
                // by ordinal sortColIndex - 1 unless it already has an ORDER BY, and limit becomes
                // start + limit as the loop's end. With start 20 and limit 10, rows 20 to 29 are
                // returned and totalCount is the full row count.
                if (rs == null)
                {
                    if (!SQL.ToLower().Contains("order by"))
                    {
                        SQL += " ORDER BY " + (sortColIndex - 1);
                        SQL += " " + (sortDir == "ASC" ? "" : "DESC");
                    }

                    if (SQL.Contains("strReplace1"))
                        SQL = SQL.Replace("strReplace1", "");

                    rs = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, SQL);
                    maxRows = rs.Tables[0].Rows.Count;
                    limit = (start != null && limit != null ? start + limit : null);
                }
            }

            // These are the columns the query actually returned, which can differ from the
            // configured definitions.
            var columns1 = rs.Tables[0].Columns;

            /* Blog Note -
             * It is valid for people with FLM && view SQL privilages to enter SQL that does not projection
             * any fields. Those cases are error cases by themselves, but a blank grid is preferable to 
             * an exception. */
            if (listires == null)
            {
                listires = (from DataColumn c in columns1 select c.ColumnName).ToList();
            }

            // Any result column whose name equals no configured Header is added as a hidden column
            // and appended to the output keys. The match is on Header, not DataIndex.
            var dtcols = from DataColumn c in columns1 where !columns.Any(sql => sql.Header == c.ColumnName) select c.ColumnName;
            foreach (var dtcol in dtcols)
            {
                listires.Add(dtcol);
                columns.Add(new ExtGridColumn { DataIndex = dtcol, Hidden = true, Header = dtcol });
            }


            var rows = rs.Tables[0].Rows;
            List<object> results = new List<object>();

            // stop ends the row loop at the row count or limit, with 25 when limit is null.
            // headers is the result column count, bounded by the first row's width, and only the
            // first headers keys of listires are emitted.
            int stop = Math.Min(rows.Count, limit ?? 25);
            int headers = Math.Min((rows.Count > 0) ? rows[0].ItemArray.Length : columns1.Count, columns1.Count);
            var cul = LocaleHelper.getUserLocale().Name;

            Dictionary<string, object> values = new Dictionary<string, object>();


            if (translateData)
            {
                // The first pass collects each distinct non-empty cell text on the page for one
                // batch call. It skips keys containing name, except cservicename.
                for (int i = (start ?? 0); i < stop; i++)
                {
                    DataRow thisRow = rows[i];
                    var items = thisRow.ItemArray;
                    for (int e = 0; e < headers; ++e)
                    {
                        var header = listires[e];

                        if (header.ToLower().Contains("name") && header.ToLower() != "cservicename")
                            continue;
                        // A cell is found by the result position of the Header of the column whose
                        // DataIndex matches the key, ignoring case. When there is no such column,
                        // or its header is absent from the result, the key's own position is used.
                        var col = (from c in columns where String.Equals(c.DataIndex, header, StringComparison.OrdinalIgnoreCase) select c).FirstOrDefault();
                        var ind = col != null ? columns1.IndexOf(col.Header) : e;

                        if (ind == -1)
                            ind = e;

                        string str = items[ind].ToString();
                        if (!String.IsNullOrEmpty(str) && !values.ContainsKey(str))
                            values.Add(str, str);
                    }
                }
                var keys = values.Keys.ToArray();
                // L.GetAll gets the keys, and its array is mapped back by position, so it must
                // return one entry per key in the same order.
                string[] translated = L.GetAll(keys);
                for (var i = 0; i < keys.Length; ++i)
                {
                    if (values.ContainsKey(keys[i]))
                        values[keys[i]] = translated[i];
                }

                // handle PB messages
                if (SQL.Contains("FROM SystemDefaults"))
                {
                    // For queries reading FROM SystemDefaults, keys containing the listed markers
                    // are matched to EN rows whose cKey starts with SYSDEF_NOTE by the trimmed
                    // start of mValue. The first matching cKey goes to L.__ in place of the batch
                    // result.
                    using (var norbetraDb = new NorbetraWebDataContext())
                    {
                        var translations = norbetraDb.Translations.Where(val => val.cKey.StartsWith("SYSDEF_NOTE") && val.cLocale == "EN");
                        for (var i = 0; i < keys.Length; ++i)
                        {
                            if (keys[i].Contains("AFFECTS") || keys[i].Contains("MET/BASE Conversion") || keys[i].Contains("MET/CAL Shared Files"))
                            {
                                var translatedKeys = translations.Where(val => val.mValue.Substring(0, 4000).Trim() == keys[i]).Select(val => val.cKey);
                                if (translatedKeys.Any())
                                {
                                    values[keys[i]] = L.__(translatedKeys.First());
                                }
                            }
                        }
                    }
                }
            }

            // The second pass builds one dictionary per row from start to stop, locating cells the
            // same way as the first pass.
            for (int i = (start ?? 0); i < stop; i++)
            {
                DataRow thisRow = rows[i];
                var items = thisRow.ItemArray;
                Dictionary<string, object> currentResult = new Dictionary<string, object>();

                for (int z = 0; z < headers; ++z)
                {
                    var header = listires[z];
                    var col = (from c in columns where String.Equals(c.DataIndex, header, StringComparison.OrdinalIgnoreCase) select c).FirstOrDefault();
                    var ind = col != null ? columns1.IndexOf(col.Header) : z;

                    if (ind == -1)
                        ind = z;
                    object obj = items[ind];
                    bool Handled = false;
                    bool isDate = false;
                    string str = obj.ToString();
                    DateTime dt;
                    // Text that parses as a date is treated as one only when its result column
                    // name starts with t.
                    if (DateTime.TryParse(str, out dt))
                    {
                        if (columns1[ind].ColumnName.StartsWith("t"))
                        {
                            Handled = true;
                            obj = dt;
                        }
                    }
                    // Date handling applies when the key starts with t, when the column's style is
                    // IntegerToDateTime, or when a date was detected above. Each non-empty value
                    // becomes a truncated JavaScript tick count padded with zeros to 14 digits, so
                    // 1700000000000 becomes 01700000000000. isDate is set even when the conversion
                    // throws, so such a cell keeps whatever obj held.
                    if (header.StartsWith("t") || col.RenderStyle == (int)GridMethods.RenderStyle.IntegerToDateTime || Handled)
                    {
                        if (!String.IsNullOrEmpty(obj.ToString()))
                        {
                            try
                            {
                                /* Blog Note -
                                 * Instead of creating a dependency on the RenderStyle, we test for NewValue or
                                 * OldValue explicitly. */
                                if (Handled && (header == "NewValue" || header == "OldValue"))
                                    obj = Math.Truncate(Helper.GetJavaScriptTicks((DateTime)obj)).ToString();
                                else
                                    obj = Math.Truncate(Helper.GetJavaScriptTicks((DateTime)items[ind])).ToString();
                                obj = obj.ToString().PadLeft(14, '0');
                            }
                            catch
                            {
                                // Malformed dates in the Dev environment, shouldn't happen in prod
                            }
                            isDate = true;
                        }
                    }

                    // A non-date cell takes its looked-up text when that lookup ran and returned a
                    // non-empty value. Otherwise it keeps the raw cell object, so numbers and
                    // DBNull keep their types.
                    if (!isDate)
                    {
                        var val = obj.ToString();
                        if (translateData && values.ContainsKey(val))
                        {
                            var v = values.Where(w => String.Equals(w.Key, val, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                            if (v.Value != null && !String.IsNullOrEmpty(v.Value.ToString()))
                                obj = v.Value;
                            else
                                obj = items[ind];
                        }
                        else
                            obj = items[ind];
                    }

                    // When two keys in listires are equal, the later cell overwrites the earlier
                    // one in the row dictionary.
                    currentResult[header] = obj;
                }
                results.Add(currentResult);
            }
            // totalCount is the full row count, while records holds only the page.
            var dataSet = new GridPageData { totalCount = maxRows, records = results };
            return dataSet;

        }

        /// <summary>
        /// Holds one cell of a rotated record: a column key and its cell text.
        /// </summary>
        private class DictionaryResult
        {
            public string key { get; set; }
            public string value { get; set; }
        }
        /// <summary>
        /// Turns each row into a run of key/value pairs, one per result column. The whole query
        /// runs, and paging happens in memory with Skip and Take, defaulting to 25 rows. totalCount
        /// counts pairs, not rows, so 2 rows of 5 columns give 10.
        /// </summary>
        public static GridPageData GetRotatedJSON(string SQL, int? start, int? limit, string[] strReplace, string context = null, decimal? nCustomerUID = null, bool translateData = false)
        {

            // This method needs a context, unlike GetJSONResults.
            if (context == null) throw Logger.LogAndThrow("Cannot generate JSON because no context was passed in.", null);

            List<ExtGridColumn> columns = GetColumns(context, nCustomerUID);

            if (strReplace != null)
                for (int i = 0; i < strReplace.Length; ++i)
                {
                    string currentTokenKey = "strReplace" + (i + 1);
                    SQL = SQL.Replace(currentTokenKey, DataFilter.FormatValue(strReplace[i], false));
                }
            var rs = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, CommandType.Text, SQL);

            DataColumnCollection columns1 = rs.Tables[0].Columns;

            var listires = (from DataColumn c in columns1 select c.ColumnName).ToList();

            var rows = (from DataRow r in rs.Tables[0].Rows select r).Skip(start ?? 0).Take(limit ?? 25).ToList();


            var culture = Thread.CurrentThread.CurrentCulture;
            var ucul = Thread.CurrentThread.CurrentUICulture;
            // The thread's cultures are switched to the user's locale for the L.__ calls, and the
            // previous ones are restored after the loop.
            Thread.CurrentThread.CurrentCulture = LocaleHelper.getUserLocale();
            Thread.CurrentThread.CurrentUICulture = LocaleHelper.getUserLocale();

            var RotatedResults = new List<DictionaryResult>();
            foreach (DataRow row in rows)
            {
                for (int i = 0; i < listires.Count; ++i)
                {
                    // Values in columns whose name contains name, other than cservicename, are
                    // kept raw; keys always pass through L.__.
                    bool ltranslate = (translateData && (!listires[i].ToLower().Contains("name") || listires[i].ToLower() == "cservicename"));
                    RotatedResults.Add(new DictionaryResult { key = L.__(listires[i]), value = ltranslate == true ? L.__(row.ItemArray[i].ToString()) : row.ItemArray[i].ToString() });
                }
            }

            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = ucul;

            return new GridPageData { totalCount = RotatedResults.Count, records = RotatedResults };
        }



        /// <summary>
        /// Writes a header line, then one line per record with cells in header order. Commas inside
        /// values become spaces, and nothing is quoted, so each line has one field per header.
        /// headers must be non-empty, and each header must be a key of every record.
        /// </summary>
        public static string GetCSV(string[] headers, string SQL, int? start, int? limit, string[] strReplace, string context)
        {
            var s = new StringBuilder();
            foreach (var header in headers)
                s.Append(header + ",");
            s = s.Remove(s.Length - 1, 1);
            s.Append("\n");

            // The call binds to the string-context overload, so no tokens are applied and the
            // paging window comes from start and limit.
            dynamic results = GetJSONResults(SQL, start, limit, context);

            foreach (var row in results.records)
            {
                bool HasWritten = false;
                foreach (var h in headers)
                {
                    var item = row[h].ToString().Replace(",", " ");
                    s.Append(item + ",");
                    HasWritten = true;
                }
                // Removes the trailing comma only when the row wrote at least one cell.
                if (HasWritten)
                    s = s.Remove(s.Length - 1, 1);
                s.Append("\n");
            }

            // Drops the final newline so the text ends with the last row.
            s = s.Remove(s.Length - 1, 1);
            return s.ToString();
        }
    }
}
