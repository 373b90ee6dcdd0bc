/*
 * Supports point editing for call sheet results. It reads a table-valued UDF's source text to map
 * each grid column to the table.column expressions behind it. It validates and writes single-cell
 * edits described by comma-separated column text, and it adds, clones, deletes and renumbers Point
 * rows along with their child rows. ValidateNewEntry and GetUpdateStatement both pass the column
 * text through GetUnaliasedFields and ParseFields, which yield either one column or a
 * value/format/unit triple. Decimal input is read with the separator stored in user preference 1
 * and rewritten to '.' before it goes into SQL, and inserts and deletes share ResequencePoints to
 * keep the active ordinals of a call sheet result numbered from 1.
 */
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;

namespace bravator.Helpers
{
    public class PointHelper
    {
        /// <summary>
        /// One ordinal/key/value record with two uses. In the alias map from ParseTableAliases, key
        /// is the alias and value is the table name. In the JSON result of
        /// GetUDFTableColumnsByContext, ordinal is the grid column index, key is the grid column
        /// and value is the comma-joined source columns.
        /// </summary>
        internal class TableColumnMapEntry
        {
            internal TableColumnMapEntry() { }
            internal TableColumnMapEntry(int ordinal, string key, string value)
                : this()
            {
                this.ordinal = ordinal;
                this.key = key;
                this.value = value;
            }

            public int ordinal { get; set; }
            public string key { get; set; }
            public string value { get; set; }
        }

        /// <summary>
        /// A table/column pair split out of a 'table.column' field by ParseFields; either part may
        /// still carry square brackets.
        /// </summary>
        internal class TableColumn
        {
            internal TableColumn() { }

            internal TableColumn(string table, string column)
                : this()
            {
                Table = table;
                Column = column;
            }

            public string Table { get; set; }
            public string Column { get; set; }
        }

        #region Public Methods

        /// <summary>
        /// Writes preference record 2, using the -1/0 convention for true/false that also appears
        /// in lActive and lDeleted checks in this class.
        /// </summary>
        public static void SetChangeTracking(bool isOn)
        {
            UserPreference up = UserPreference.Retrieve(2);//"Change Tracking"
            up.cValue = isOn ? "-1" : "0";
            up.Update();
        }

        /// <summary>
        /// Returns JSON listing, for each column of the grid's raw SQL, the table.column
        /// expressions that the udf_ function for the same context selects for it. The UDF text is
        /// cut on "select", "from" and "where" each followed by CRLF. Piece 1 is the select list
        /// and piece 2 is the from clause with its joins. Aliases from the from clause are swapped
        /// for table names before the columns are extracted.
        /// </summary>
        public static string GetUDFTableColumnsByContext(string context, decimal? nCustomerUID = default(decimal?))
        {
            string UDFQuery = GridHelper.GetRawGridSQLByContext(context);
            // With no grid SQL the column list is empty, so the loop below adds nothing and the
            // JSON holds no entries.
            List<string> selectColumns
                = UDFQuery != null ? ParseSelect(UDFQuery) : new List<string>(); ;
            List<TableColumnMapEntry> tableColumnValues
                = new List<TableColumnMapEntry>();
            List<TableColumnMapEntry> tableAliases
                = new List<TableColumnMapEntry>();

            string sql = GetUDFByContext(context);
            // GetUDFByContext has already lowercased the text, so these lowercase markers match
            // whatever case the function was written in; the CRLF after each keyword is required
            // for a split to happen.
            string[] sqlLines = sql.Split(new string[] { "select\r\n", "from\r\n", "where\r\n" }, StringSplitOptions.None);
            // With no "select" line break there is no select list to scan, so the empty map is
            // returned as JSON.
            if (sqlLines.Length < 2) { return tableColumnValues.ToJSON(); }

            // The from clause (piece 2) exists only when a "from" line break was found; without it
            // no aliases are replaced.
            if (sqlLines.Length > 2)
            {
                string[] udfWhereLines = sqlLines[2].Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                tableAliases = ParseTableAliases(udfWhereLines);
            }

            // Despite its name, udfFromLines holds the lines of the select list, one output column
            // expression per line.
            string[] udfFromLines = sqlLines[1].Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < selectColumns.Count; i++)
            {
                bool isFound = false;
                foreach (string fromLine in udfFromLines)
                {
                    string line = fromLine.Trim().ToLower();

                    // A line matches grid column c when it aliases c as " as [c]", when c itself
                    // is bracketed and follows " as ", or when the line ends in ".c" with or
                    // without a trailing comma. Lines are trimmed and lowercased first, and c is
                    // lowercase from ParseSelect.
                    if (line.Contains(" as [" + selectColumns[i] + "]")
                        || (line.Contains(" as " + selectColumns[i]) && selectColumns[i].Contains("["))
                        || line.EndsWith("." + selectColumns[i] + ",")
                        || line.EndsWith("." + selectColumns[i])
                        )
                    {
                        // Every matching line adds its own entry, so one grid column can appear
                        // more than once. Example: with alias pt for pointtolerances,
                        // "coalesce(pt.nlow,0) as [nlow]," becomes value "pointtolerances.nlow".
                        tableColumnValues.Add(new TableColumnMapEntry(i, selectColumns[i], GetColumnsFromSql(ReplaceTableAliases(fromLine.Trim(), tableAliases))));
                        isFound = true;
                    }
                }

                // Each grid column gets at least one entry; an unmatched column gets an empty
                // value so ordinals stay aligned with the grid.
                if (!isFound)
                {
                    tableColumnValues.Add(new TableColumnMapEntry(i, selectColumns[i], string.Empty));
                }
            }

            return tableColumnValues.ToJSON();
        }

        /// <summary>
        /// Note the swapped argument order compared with ValidateNewEntry. Returns the localized
        /// error text, or an empty string when the value is accepted.
        /// </summary>
        public static string ValidatePointData(string columnInfo, string newVal)
        {
            string errorMessage = string.Empty;

            if (!ValidateNewEntry(newVal, columnInfo, out errorMessage))
            {
                return errorMessage;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses columnInfo into one column or a three-column value/format/unit set, then checks
        /// newVal against it. A single column is checked against its real database type. The
        /// three-column form expects "number" or "number unit".
        /// </summary>
        public static bool ValidateNewEntry(string newVal, string columnInfo, out string errorMessage)
        {
            errorMessage = string.Empty;
            string currentDecimalSeparator = GetCurrentDecimalSeparator();

            // Empty column text means the grid cell has no source column mapped, so nothing can be
            // checked or written.
            if (string.IsNullOrEmpty(columnInfo))
            {
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }

            List<string> unaliasedFields = GetUnaliasedFields(columnInfo);

            // ParseFields returns null, with the message already set, for any field count other
            // than 1 or 3.
            List<TableColumn> tableColumnValues = ParseFields(unaliasedFields, out errorMessage);
            if (tableColumnValues == null)
            {
                return false;
            }

            // A single field without a dot gives an empty list from ParseFields, which falls
            // through to the unsupported-type branch below.
            if (tableColumnValues.Count == 1)
            {
                TableColumn tableColumnValue = tableColumnValues[0];
                if (!ValidateTableColumnValue(newVal, tableColumnValue, currentDecimalSeparator, out errorMessage))
                {
                    return false;
                }
            }
            else if (tableColumnValues.Count == 3) // *** We only support 3 columns in the update statement as this stage, if there are more, it will be considered an error					
            {
                // The value column is the one whose name contains neither "unituid" nor
                // "formatuid". SingleOrDefault throws if several columns qualify and returns null
                // if none does.
                TableColumn valueColumn = tableColumnValues.Where(x => !x.Column.ToLower().Contains("unituid") && !x.Column.ToLower().Contains("formatuid")).SingleOrDefault();
                // Example: "12,5 mV" gives ["12,5", "mV"]; only the first two tokens are looked
                // at.
                var valueUnit = newVal.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (valueUnit.Length == 0)
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return false;
                }
                // The unit symbol must match a unit that is active (-1) and not deleted (0);
                // without a unit no lookup is made.
                if (valueUnit.Length > 1)
                {
                    using (NorbetraWebDataContext db = new NorbetraWebDataContext())
                    {
                        var units = from u in db.Units
                                    where u.lDeleted == 0 && u.lActive == -1 && u.cUnitSymbol == valueUnit[1]
                                    select u;

                        if (!units.Any())
                        {
                            errorMessage = L.__("ENTER_VALID_UNIT");
                            return false;
                        }
                    }
                }
                // Passing "float" skips the database type lookup, so the number is checked with
                // the decimal-separator rules in ValidateTableColumnValue.
                if (!ValidateTableColumnValue(valueUnit[0], valueColumn, currentDecimalSeparator, out errorMessage, "float"))
                {
                    return false;
                }
            }
            else
            {
                // Reached for zero columns, since ParseFields cannot return any count other than
                // 0, 1 or 3 here.
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the UPDATE batch for one edited cell of a point, runs it on its own connection
        /// and records audit reasons. Returns true only when the batch reports at least one
        /// affected row.
        /// </summary>
        public static bool UpdatePointData(decimal nCallSheetResultUID, string columnInfo, string newVal, decimal nPointUID, out string errorMessage)
        {
            errorMessage = string.Empty;
            string updateStatement = string.Empty;
            int rowsAffected = 0;
            using (var con = new SqlConnection(SqlHelper.ConnectionString))
            {
                con.Open();

                // The reading UID is passed as -1. GetUpdateStatement throws ApplicationException
                // for a -1 UID when the target table is PointReadings, and this call is outside
                // the try, so that exception reaches the caller.
                updateStatement = GetUpdateStatement(con, columnInfo, newVal, -1, nPointUID, nCallSheetResultUID, out errorMessage);
                // An empty statement means validation failed or columnInfo was empty; errorMessage
                // then holds whatever GetUpdateStatement set, which may be empty.
                if (updateStatement.Trim().Length == 0)
                {
                    return false;
                }

                try
                {
                    using (var sqlCommand = new SqlCommand(updateStatement, con))
                    {
                        // For a batch of UPDATE statements, ExecuteNonQuery reports the rows
                        // affected across the batch, including the tUpdateTime and nUpdateUserUID
                        // updates.
                        rowsAffected = sqlCommand.ExecuteNonQuery();
                    }

                    /*
                    ** Needed to update Audit Trail **
                    */
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResults");
                    // The same null reason is recorded for each of the eleven point-related
                    // tables, whichever one table the statement actually changed.
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResultEx");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards");
                }
                catch (Exception e)
                {
                    // rowsAffected keeps any count already returned, so the result depends on
                    // whether the batch itself ran before the exception.
                    errorMessage = e.Message;
                }
            }

            return rowsAffected > 0;
        }

		/// <summary>
		/// Creates a Point at the requested ordinal (or at the end when the ordinal is 0 or less),
		/// then one empty row in each of seven child tables keyed by the new nPointUID. Returns the
		/// new UID, or -1 with errorMessage set if any insert throws; rows inserted before the
		/// failure are not removed here.
		/// </summary>
		public static decimal AddPoint(decimal nCallSheetResultUID, int nPointOrdinal, out string errorMessage)
        {
            errorMessage = string.Empty;
            decimal nPointUID = -1;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // Renumbering and shifting happen before the insert, so the returned ordinal is
                // free when the new row takes it.
                nPointOrdinal = PrepareForInsert(db, nCallSheetResultUID, nPointOrdinal);

                try
                {
                    Point newPoint = new Point();
                    newPoint.nCallSheetResultUID = nCallSheetResultUID;
                    newPoint.nManualTemplateRowUID = null;
                    newPoint.nPointUID = -1;
                    newPoint.nPointOrdinal = nPointOrdinal;
                    // Insert receives the same data context used for renumbering, and nPointUID is
                    // read back from the object after Insert for the child rows.
                    newPoint.Insert(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points");
                    nPointUID = newPoint.nPointUID;

                    //add child subtables as well
                    PointAmbient am = new PointAmbient();
                    // Every new row is given UID -1 before Insert, the same value set on the Point
                    // itself; only nPointUID ties the child to its point.
                    am.nPointAmbientUID = -1;
                    am.nPointUID = newPoint.nPointUID;
                    am.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients");

                    PointExString exStr = new PointExString();
                    exStr.nPointExStringUID = -1;
                    exStr.nPointUID = newPoint.nPointUID;
                    exStr.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings");

                    PointUncertainty pu = new PointUncertainty();
                    pu.nPointUncertaintyUID = -1;
                    pu.nPointUID = newPoint.nPointUID;
                    pu.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties");

                    PointTolerance pt = new PointTolerance();
                    pt.nPointToleranceUID = -1;
                    pt.nPointUID = newPoint.nPointUID;
                    pt.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances");

                    PointStatistic ps = new PointStatistic();
                    ps.nPointStatisticUID = -1;
                    ps.nPointUID = newPoint.nPointUID;
                    ps.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics");

                    PointExNumeric exNu = new PointExNumeric();
                    exNu.nPointExNumericUID = -1;
                    exNu.nPointUID = nPointUID;
                    exNu.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics");

                    PointExLogical exLo = new PointExLogical();
                    exLo.nPointExLogicalUID = -1;
                    exLo.nPointUID = newPoint.nPointUID;
                    exLo.Insert();
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals");
                }
                catch (Exception e)
                {
                    // -1 matches the "no point" value used throughout this class, so callers can
                    // test the return value alone.
                    errorMessage = e.Message;
                    return -1;
                }
            }

            return nPointUID;
        }

        /// <summary>
        /// Copies a point and its seven child rows into nCallSheetResultUID at the given ordinal,
        /// as AddPoint does. Each loaded source entity is reused as the template: its UID and point
        /// link are overwritten and it is inserted as a new row, so every other column keeps the
        /// source values.
        /// </summary>
        public static decimal ClonePoint(decimal nCallSheetResultUID, decimal nPointToCloneUID, int nPointOrdinal, out string errorMessage)
        {
            errorMessage = string.Empty;
            decimal nPointUID = -1;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                nPointOrdinal = PrepareForInsert(db, nCallSheetResultUID, nPointOrdinal);

                try
                {
                    // If the source point is missing, -1 is returned with an empty errorMessage,
                    // after PrepareForInsert has already shifted ordinals.
                    Point sourcePoint = db.Points.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (sourcePoint == null)
                    {
                        return -1;
                    }

                    // The loaded source object becomes the new point; nPointUID -1 and the target
                    // result and ordinal are set before Insert.
                    sourcePoint.nCallSheetResultUID = nCallSheetResultUID;
                    sourcePoint.nPointUID = -1;
                    sourcePoint.nPointOrdinal = nPointOrdinal;
                    sourcePoint.Insert(db);
                    nPointUID = sourcePoint.nPointUID;

                    //clone subtables as well
                    PointAmbient ambientSource = db.PointAmbients.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    // A source point without a row in a child table still gets a blank row there,
                    // so the clone always has all seven child rows.
                    if (ambientSource == null) { ambientSource = new PointAmbient(); }
                    ambientSource.nPointAmbientUID = -1;
                    ambientSource.nPointUID = nPointUID;
                    ambientSource.Insert();

                    PointExString exString = db.PointExStrings.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (exString == null) { exString = new PointExString(); }
                    exString.nPointExStringUID = -1;
                    exString.nPointUID = nPointUID;
                    exString.Insert();

                    PointUncertainty uncertaintySorce = db.PointUncertainties.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (uncertaintySorce == null) { uncertaintySorce = new PointUncertainty(); }
                    uncertaintySorce.nPointUncertaintyUID = -1;
                    uncertaintySorce.nPointUID = nPointUID;
                    uncertaintySorce.Insert();

                    PointTolerance toleranceSource = db.PointTolerances.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (toleranceSource == null) { toleranceSource = new PointTolerance(); }
                    toleranceSource.nPointToleranceUID = -1;
                    toleranceSource.nPointUID = nPointUID;
                    toleranceSource.Insert();

                    PointStatistic statisticSource = db.PointStatistics.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (statisticSource == null) { statisticSource = new PointStatistic(); }
                    statisticSource.nPointStatisticUID = -1;
                    statisticSource.nPointUID = nPointUID;
                    statisticSource.Insert();

                    PointExNumeric numericSource = db.PointExNumerics.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (numericSource == null) { numericSource = new PointExNumeric(); }
                    numericSource.nPointExNumericUID = -1;
                    numericSource.nPointUID = nPointUID;
                    numericSource.Insert();

                    PointExLogical logicalSource = db.PointExLogicals.SingleOrDefault(x => x.nPointUID == nPointToCloneUID);
                    if (logicalSource == null) { logicalSource = new PointExLogical(); }
                    logicalSource.nPointExLogicalUID = -1;
                    logicalSource.nPointUID = nPointUID;
                    logicalSource.Insert();
                }
                catch (Exception e)
                {
                    // The same -1 failure value as AddPoint is used, with the exception text in
                    // errorMessage.
                    errorMessage = e.Message;
                    return -1;
                }
            }

            return nPointUID;
        }

        /// <summary>
        /// Deletes a point's non-deleted readings, standards with their readings, and seven child
        /// tables, then the Point row itself, and renumbers the remaining points of its call sheet
        /// result. All deletes go through the shared data context, and each success (Delete
        /// returning 0) writes an audit reason for its table.
        /// </summary>
        public static bool DeletePoint(decimal nPointUID, out string errorMessage)
        {
            errorMessage = string.Empty;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // rv holds only the result of the most recent Delete, so the return value reflects
                // the last row touched. If no rows were found at all, rv stays 0 and the method
                // returns true.
                byte rv = 0;
                try
                {
                    // Only rows with lDeleted == 0 are visited, so rows already marked deleted are
                    // left as they are.
                    foreach (PointReading pointReadingSource in db.PointReadings.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointReadingSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings"); }
                    }

                    // Readings of each standard are deleted before the standard row.
                    foreach (PointStandard pointStandardSource in db.PointStandards.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        foreach (PointStandardReading psReading in db.PointStandardReadings.Where(x => x.nPointStandardUID == pointStandardSource.nPointStandardUID && x.lDeleted == 0))
                        {
                            rv = psReading.Delete(db);
                            if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings"); }
                        }

                        rv = pointStandardSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards"); }
                    }

                    foreach (PointAmbient pointSource in db.PointAmbients.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients"); }
                    }

                    foreach (PointStatistic pointSource in db.PointStatistics.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics"); }
                    }

                    foreach (PointTolerance pointSource in db.PointTolerances.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances"); }
                    }

                    foreach (PointUncertainty pointSource in db.PointUncertainties.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties"); }
                    }

                    foreach (PointExLogical pointSource in db.PointExLogicals.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals"); }
                    }

                    foreach (PointExString pointSource in db.PointExStrings.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings"); }
                    }

                    foreach (PointExNumeric pointSource in db.PointExNumerics.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics"); }
                    }

                    // for updating points ordinals
                    decimal nCallSheetResultUID = -1;
                    // Child rows are deleted before the Point row. The point's call sheet result
                    // is captured inside the loop because it is needed for renumbering after the
                    // point is gone.
                    foreach (Point pointSource in db.Points.Where(x => x.nPointUID == nPointUID && x.lDeleted == 0))
                    {
                        nCallSheetResultUID = pointSource.nCallSheetResultUID;
                        rv = pointSource.Delete(db);
                        if (rv == 0) { AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points"); }
                    }

                    // nCallSheetResultUID stays -1 when no undeleted point matched, and
                    // renumbering is skipped.
                    if (nCallSheetResultUID > -1)
                    {
                        ResequencePoints(db, nCallSheetResultUID);
                    }

                    // Example: if the final Points delete returns a nonzero code, the method
                    // returns false even though the child rows were already deleted.
                    return rv == 0;
                }
                catch (Exception e)
                {
                    errorMessage = e.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns the separator stored in preference record 1, for example ",", that users type in
        /// numbers.
        /// </summary>
        public static string GetCurrentDecimalSeparator()
        {
            var p = UserPreference.Retrieve(1); //"Decimal Separator"
            // Without the preference record, "." is assumed.
            if (p == null) { return "."; }
            return p.cValue;
        }

        /// <summary>
        /// Returns an empty string when no point has this UID.
        /// </summary>
        public static string GetPointDescription(decimal nPointUID)
        {
            var point = Point.Retrieve(nPointUID);
            if (point != null) return point.cPointDescription;

            return string.Empty;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Splits column text on commas and keeps, for each field, the trimmed text before the
        /// first " as ". Example: "Points.nValue as [Value]," gives ["Points.nValue"].
        /// </summary>
        internal static List<string> GetUnaliasedFields(string columnInfo)
        {
            string[] fields = columnInfo.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> unaliasedFields = new List<string>();
            foreach (string fld in fields)
            {
                // Fields that contain "as" but not " as " come through the split unchanged, so the
                // result matches the else branch.
                if (fld.Contains("as"))
                {
                    unaliasedFields.Add(fld.Split(new string[] { " as " }, StringSplitOptions.None)[0].Trim());
                }
                else
                {
                    unaliasedFields.Add(fld.Trim());
                }
            }

            return unaliasedFields;
        }

        /// <summary>
        /// Turns one or three "table.column" fields into TableColumn pairs after removing a "dbo."
        /// or "[dbo]." schema prefix. The entries of the caller's list are rewritten in place. Any
        /// other field count yields null and the unsupported-type message.
        /// </summary>
        internal static List<TableColumn> ParseFields(List<string> unaliasedFields, out string errorMessage)
        {
            errorMessage = string.Empty;
            List<TableColumn> tableColumnValues = new List<TableColumn>();

            if (unaliasedFields.Count == 1)
            {
                // A single field without a dot returns an empty list, not null.
                if (unaliasedFields[0].Contains("."))
                {
                    // Example: "dbo.Points.nValue" becomes "Points.nValue", giving Table "Points"
                    // and Column "nValue"; any third dotted part is ignored.
                    unaliasedFields[0] = unaliasedFields[0].Replace("dbo.", "").Replace("[dbo].", "");
                    string[] col1 = unaliasedFields[0].Split(new char[] { '.' });
                    string table = col1[0];
                    string column = col1[1];

                    tableColumnValues.Add(new TableColumn(table, column));
                }
            }
            else if (unaliasedFields.Count == 3)
            {
                // *** This usually means the name and value columns are separated, tied together through the associated unit columns
                unaliasedFields[0] = unaliasedFields[0].Replace("dbo.", "").Replace("[dbo].", "");
                unaliasedFields[1] = unaliasedFields[1].Replace("dbo.", "").Replace("[dbo].", "");
                unaliasedFields[2] = unaliasedFields[2].Replace("dbo.", "").Replace("[dbo].", "");

                // The three fields are not checked for a dot here; the value, format and unit
                // roles are assigned later by column name, not by position.
                string[] col1 = unaliasedFields[0].Split(new char[] { '.' });
                string table = col1[0];
                string column = col1[1];

                tableColumnValues.Add(new TableColumn(table, column));

                string[] col2 = unaliasedFields[1].Split(new char[] { '.' });
                string table2 = col2[0];
                string column2 = col2[1];

                tableColumnValues.Add(new TableColumn(table2, column2));

                string[] col3 = unaliasedFields[2].Split(new char[] { '.' });
                string table3 = col3[0];
                string column3 = col3[1];

                tableColumnValues.Add(new TableColumn(table3, column3));
            }
            else
            {
                // *** This tool does not know how to handle this type of column information
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                // Null tells callers to stop; errorMessage already holds the localized text.
                return null;
            }

            return tableColumnValues;
        }

        /// <summary>
        /// Looks up the SQL Server type name (such as "float" or "nvarchar") of table.column
        /// through the sysobjects, syscolumns and systypes catalog views. Returns an empty string
        /// when nothing matches.
        /// </summary>
        internal static string GetDatabaseFieldType(SqlConnection con, string table, string column)
        {
            if (table.Contains("["))
            {
                // Catalog names are stored without brackets; only the table name is unbracketed
                // here, so a bracketed column name will not match.
                table = table.Replace("[", "").Replace("]", "");
            }

            string sql = "SELECT name FROM systypes WHERE xtype = (SELECT xtype FROM syscolumns WHERE name = @column AND id = (SELECT id FROM sysobjects WHERE name = @table))";
            using (var sqlCommand = new SqlCommand(sql, con))
            {
                sqlCommand.Parameters.AddWithValue("@column", column ?? string.Empty);
                sqlCommand.Parameters.AddWithValue("@table", table);
                // Convert.ToString turns a missing row (null) into an empty string, which
                // NeedsQuotes and IsFloatingPointNumberDataType both treat as no match.
                return Convert.ToString(sqlCommand.ExecuteScalar());
            }
        }

        /// <summary>
        /// True for types whose values must be written as quoted string literals in the generated
        /// SQL; the check ignores case.
        /// </summary>
        internal static bool NeedsQuotes(string databaseFieldType)
        {
            string[] types = { "binary", "char", "date", "datetime", "datetime2", "datetimeoffset", "image", "nchar", "ntext", "nvarchar", "smalldatetime", "sql_variant", "sysname", "text", "time", "timestamp", "uniqueidentifier", "varbinary", "varchar", "xml" };

            // An empty or unknown type returns false, so GetUpdateStatement then requires the
            // value to parse as a number.
            return types.Contains(databaseFieldType.ToLower());
        }

        /// <summary>
        /// Types that take a decimal fraction; for these the user's separator is rewritten to "."
        /// and the separator rules are checked.
        /// </summary>
        internal static bool IsFloatingPointNumberDataType(string databaseFieldType)
        {
            string[] types = { "decimal", "float", "money", "numeric", "real" };

            return types.Contains(databaseFieldType.ToLower());
        }

        /// <summary>
        /// Only these percent columns accept a typed "%", which is stripped before parsing;
        /// example: "5 %" becomes "5".
        /// </summary>
        internal static bool AllowsPercentageSign(string columnName)
        {
            string[] columnNamesToAllow = { "nfullscaleerrorpercent", "nfullscaleerrorreferencepercent", "nreadingerrorpercent", "nreadingerrorreferencepercent", "nseterrorpercent", "nsetfullscaleerrorpercent", "ntoleranceerrorpercent" };

            return columnNamesToAllow.Contains(columnName.ToLower());
        }

        /// <summary>
        /// Delegates to CallSheetHelper so points and call sheet results share one list of
        /// pass/fail values.
        /// </summary>
        internal static bool IsValidPassFailStatus(string newVal)
        {
			return CallSheetHelper.IsValidPassFailStatus(newVal);
        }

        /// <summary>
        /// Returns the first column of the first Formats row with this scale. ExecuteScalar gives
        /// null when no row matches, and Convert.ToDecimal turns that into 0.
        /// </summary>
        internal static decimal GetFormatUID(SqlConnection con, int scale)
        {
            string sql = string.Format("SELECT * FROM dbo.Formats WHERE nScale = {0} ", scale);
            using (var sqlCommand = new SqlCommand(sql, con))
            {
                return Convert.ToDecimal(sqlCommand.ExecuteScalar());
            }
        }

        /// <summary>
        /// Returns the first column of the Units row whose symbol matches exactly, case included; 0
        /// when no row matches.
        /// </summary>
        internal static decimal GetUnitUID(SqlConnection con, string unit)
        {
            // Swaps the case-insensitive marker for the case-sensitive one in the database
            // collation name, e.g. SQL_Latin1_General_CP1_CI_AS becomes
            // SQL_Latin1_General_CP1_CS_AS, so "mV" and "MV" are different units.
            string collation = GetCollation(con).Replace("CI", "CS");

            string sql = string.Format("SELECT * FROM dbo.Units WHERE cUnitSymbol = @unit COLLATE {0} ", collation);
            using (var sqlCommand = new SqlCommand(sql, con))
            {
                // The symbol is sent as a parameter; only the collation name is placed in the SQL
                // text.
                sqlCommand.Parameters.Add("@unit", SqlDbType.NVarChar).Value = unit ?? string.Empty;
                return Convert.ToDecimal(sqlCommand.ExecuteScalar());
            }
        }

        /// <summary>
        /// Makes room for a new point and returns the ordinal it should take. Ordinals are first
        /// renumbered 1..n. A positive ordinal shifts every active point at or above it up by one.
        /// An ordinal of 0 or less means "append" and returns n + 1.
        /// </summary>
        private static int PrepareForInsert(NorbetraWebDataContext db, decimal nCallSheetResultUID, int nPointOrdinal)
        {
            // Renumbering first means the shifting and counting below work on ordinals 1..n with
            // no gaps or duplicates.
            ResequencePoints(db, nCallSheetResultUID);

            IOrderedQueryable<Point> points =
                from p in db.Points
                where p.nCallSheetResultUID == nCallSheetResultUID && p.lDeleted == 0 && p.lActive != 0
                orderby p.nPointOrdinal descending
                select p;

            // Example: with ordinals 1, 2, 3 and a request for 2, point 3 becomes 4, then point 2
            // becomes 3, and 2 is returned. A request above n + 1 shifts nothing and is returned
            // unchanged.
            if (nPointOrdinal > 0)
            {
                // *** Need to shift all the chosen positional index and beyond one position up and save ***
                foreach (Point point in points)
                {
                    // Walking in descending order moves the highest ordinal first, so no two rows
                    // share an ordinal at any step.
                    if (point.nPointOrdinal >= nPointOrdinal)
                    {
                        point.nPointOrdinal = point.nPointOrdinal + 1;
                        point.Update(db);
                    }
                }
            }
            else
            {
                // *** Need to add next position by finding the last points position
                nPointOrdinal = points.Count() + 1;
            }

            // For an append with three active points, 4 is returned.
            return nPointOrdinal;
        }

        /// <summary>
        /// Renumbers the active, undeleted points of a call sheet result 1, 2, 3... in their
        /// current ordinal order, closing gaps such as 1, 3, 4 into 1, 2, 3.
        /// </summary>
        private static void ResequencePoints(NorbetraWebDataContext db, decimal nCallSheetResultUID)
        {
            int i = 1;

            IOrderedQueryable<Point> points =
                from p in db.Points
                where p.nCallSheetResultUID == nCallSheetResultUID && p.lDeleted == 0 && p.lActive != 0
                orderby p.nPointOrdinal ascending
                select p;

            // Every row is updated even when its ordinal is already right.
            foreach (Point point in points)
            {
                point.nPointOrdinal = i++;
                point.Update(db);
            }
        }

        /// <summary>
        /// Builds the SQL batch that writes newVal into the cell described by columnInfo. For one
        /// column it writes the value with a type-appropriate literal. For a value/format/unit
        /// triple it writes the number, the format for its scale and the unit UID. Each path also
        /// stamps tUpdateTime and nUpdateUserUID on the same row. Returns an empty string with
        /// errorMessage set when the value is rejected.
        /// </summary>
        public static string GetUpdateStatement(SqlConnection con, string columnInfo, string newVal, decimal nPointReadingUID, decimal nPointUID, decimal nCallSheetResultUID, out string errorMessage)
        {
            errorMessage = string.Empty;

            // Empty column text yields an empty statement with no error message.
            if (string.IsNullOrEmpty(columnInfo))
            {
                return string.Empty;
            }

            string currentDecimalSeparator = GetCurrentDecimalSeparator();

            List<string> unaliasedFields = GetUnaliasedFields(columnInfo);
            List<TableColumn> tableColumnValues = ParseFields(unaliasedFields, out errorMessage);
            if (tableColumnValues == null)
            {
                return string.Empty;
            }

            // Single-column edit: the row is found by nPointUID, nPointReadingUID or
            // nCallSheetResultUID depending on the table.
            if (tableColumnValues.Count == 1)
            {
                TableColumn tableColumnValue = tableColumnValues[0];

                if (tableColumnValue.Table.Trim().Length == 0 || tableColumnValue.Column.Trim().Length == 0)
                {
                    return string.Empty;
                }
                // Status columns store the locale key, not the displayed text, and "Failed" is
                // stored as "Fail", the same normalization ValidateTableColumnValue applies.
                if ((tableColumnValue.Table.ToLower() == "points" && tableColumnValue.Column.ToLower() == "cpointpassfailstatus")
                    || (tableColumnValue.Table.ToLower() == "callsheetresults" && tableColumnValue.Column.ToLower() == "cstatus"))
                {
                    newVal = LocaleHelper.GetLocaleKey(newVal);

                    if (newVal.ToUpper() == "FAILED")
                    {
                        newVal = "Fail";
                    }
                }

                // Percent columns accept a typed "%", which is removed before the numeric check.
                if (AllowsPercentageSign(tableColumnValue.Column))
                {
                    newVal = newVal.Replace("%", string.Empty).Trim();
                }

                // The real column type decides whether the literal is quoted or must be numeric.
                var dbFieldType = GetDatabaseFieldType(con, tableColumnValue.Table, tableColumnValue.Column);
                if (IsFloatingPointNumberDataType(dbFieldType))
                {
                    // *** The number needs to be sent up with "." notation for database update ***
                    if (newVal.Contains(","))
                    {
                        // Example with separator ",": "1,5" becomes "1.5" so it reads as a decimal
                        // literal in SQL.
                        newVal = newVal.Replace(currentDecimalSeparator, ".");
                    }
                }
                else if (NeedsQuotes(dbFieldType))
                {
                    // Single quotes are doubled so the text stays one literal: O'Neil becomes
                    // 'O''Neil'.
                    newVal = "'" + (newVal ?? string.Empty).Replace("'", "''") + "'";
                }

                double numericValue;
                // Every unquoted type, including int, bit and an unknown empty type, must parse as
                // an invariant-culture number, because newVal goes into the SQL as is.
                if (!NeedsQuotes(dbFieldType) && !double.TryParse(newVal, NumberStyles.Float, CultureInfo.InvariantCulture, out numericValue))
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return string.Empty;
                }

                // nPointUID is the default key; only PointReadings and CallSheetResults are keyed
                // differently.
                string criteria = "nPointUID";
                decimal uid = nPointUID;
                if (tableColumnValue.Table.ToLower() == "pointreadings")
                {
                    criteria = "nPointReadingUID";
                    uid = nPointReadingUID;
                }
                else if (tableColumnValue.Table.ToLower() == "callsheetresults")
                {
                    criteria = "nCallSheetResultUID";
                    uid = nCallSheetResultUID;
                }

                // -1 is the "no row" UID used by AddPoint and ClonePoint, so writing with it would
                // target nothing.
                if (uid == -1)// This is not a replicated point, but it is a new point
                {
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));
                }

                // Table and column names are bracket-quoted; the value and UID are written into
                // the SQL as text.
                string quotedTable = QuoteIdentifier(tableColumnValue.Table);
                string quotedColumn = QuoteIdentifier(tableColumnValue.Column);

                StringBuilder updateStatement = new StringBuilder();
                // Example: Points.nValue = "1.5" for point 42 gives "UPDATE dbo.[Points] SET
                // [nValue] = 1.5 WHERE nPointUID = 42;" followed by the two stamp updates.
                updateStatement.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = {2} WHERE {3} = {4}; ",
                    quotedTable, quotedColumn, newVal, criteria, uid));
                updateStatement.AppendLine(string.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE {1} = {2}; "
                    , quotedTable, criteria, uid));
                updateStatement.AppendLine(string.Format("UPDATE dbo.{0} SET nUpdateUserUID = {1} WHERE {2} = {3}; "
                    , quotedTable, NorbetraUser.CurrentUser.nUserUID, criteria, uid));

                return updateStatement.ToString();
            }

            //
            // *** Create SQL statement to update the PointReadings table ***
            //
            StringBuilder sb = new System.Text.StringBuilder();

            // These starting values are replaced: value and format always come from the input, and
            // the unit UID only when a unit token is present.
            double value = -9999d;
            decimal nReadingFormatUID = 14;
            decimal nReadingUnitUID = 1;
            // Past this point the columns are treated as the value/format/unit triple, and the
            // input is read as "number [unit]".
            string[] valueUnit = newVal.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (valueUnit.Length == 0)
            {
                errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                return string.Empty;
            }

            // Only the number token has its separator rewritten; "12,5 mV" becomes "12.5".
            if (valueUnit[0].Contains(","))
            {
                valueUnit[0] = valueUnit[0].Replace(currentDecimalSeparator, ".");
            }

            if (!Double.TryParse(valueUnit[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                return string.Empty;
            }

            // The scale is read from the digits as typed, so "12.50" and "12.5" can map to
            // different format rows.
            int scale = UnitHelper.GetScaleFromNumberString(valueUnit[0], ".");
            nReadingFormatUID = GetFormatUID(con, scale);

            // A unit is looked up only when there are exactly two tokens; otherwise the starting
            // unit UID stays.
            if (valueUnit.GetUpperBound(0) == 1)
            {
                nReadingUnitUID = GetUnitUID(con, valueUnit[1]);
            }

            // When the first column belongs to PointReadings, the reading row's fixed nReading,
            // nReadingFormatUID and nReadingUnitUID columns are written, not the column names
            // parsed from columnInfo.
            if (tableColumnValues[0].Table.ToLower() == "pointreadings")
            {
                if (nPointReadingUID == -1)//This is not a replicated point, but it is a new point
                {
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));
                }

                // The number is written with invariant formatting, so the SQL always uses "."
                // whatever the server or user culture.
                sb.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReading = {0} WHERE nPointReadingUID = {1}; ", value.ToString(CultureInfo.InvariantCulture), nPointReadingUID));
                sb.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReadingFormatUID = {0} WHERE nPointReadingUID = {1}; ", nReadingFormatUID, nPointReadingUID));
                sb.AppendLine(string.Format("UPDATE dbo.PointReadings SET nReadingUnitUID = {0} WHERE nPointReadingUID = {1}; ", nReadingUnitUID, nPointReadingUID));

                sb.AppendLine(string.Format("UPDATE dbo.PointReadings SET tUpdateTime = GETUTCDATE() WHERE nPointReadingUID = {0}; ", nPointReadingUID));
                sb.AppendLine(string.Format("UPDATE dbo.PointReadings SET nUpdateUserUID = {0} WHERE nPointReadingUID = {1}; ", NorbetraUser.CurrentUser.nUserUID, nPointReadingUID));
            }
            else
            {
                if (nPointUID == -1)//This is not a replicated point, but it is a new point
                {
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));
                }

                // Roles are chosen by name: "formatuid" marks the format column, "unituid" the
                // unit column and the remaining column holds the value. The three may live in
                // different tables, all keyed by nPointUID.
                TableColumn valueColumn = tableColumnValues.Where(x => !x.Column.ToLower().Contains("unituid") && !x.Column.ToLower().Contains("formatuid")).SingleOrDefault();
                TableColumn formatColumn = tableColumnValues.Where(x => x.Column.ToLower().Contains("formatuid")).SingleOrDefault();
                TableColumn unitColumn = tableColumnValues.Where(x => x.Column.ToLower().Contains("unituid")).SingleOrDefault();

                // Each part gets its own UPDATE because the value, format and unit columns can sit
                // in different tables.
                sb.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = {2} WHERE nPointUID = {3}; ", QuoteIdentifier(valueColumn.Table), QuoteIdentifier(valueColumn.Column), value.ToString(CultureInfo.InvariantCulture), nPointUID));
                sb.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = {2} WHERE nPointUID = {3}; ", QuoteIdentifier(formatColumn.Table), QuoteIdentifier(formatColumn.Column), nReadingFormatUID, nPointUID));
                sb.AppendLine(string.Format("UPDATE dbo.{0} SET {1} = {2} WHERE nPointUID = {3}; ", QuoteIdentifier(unitColumn.Table), QuoteIdentifier(unitColumn.Column), nReadingUnitUID, nPointUID));

                // Only the value column's table gets the update time and user stamps.
                sb.AppendLine(string.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE nPointUID = {1}; ", QuoteIdentifier(valueColumn.Table), nPointUID));
                sb.AppendLine(string.Format("UPDATE dbo.{0} SET nUpdateUserUID = {1} WHERE nPointUID = {2}; ", QuoteIdentifier(valueColumn.Table), NorbetraUser.CurrentUser.nUserUID, nPointUID));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Brackets a SQL identifier. Returns "[]" for null or blank names.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            string trimmed = (name ?? string.Empty).Trim();
            // A name already in brackets is unwrapped first, with its escaped "]]" restored to
            // "]", so "[Points]" is not bracketed twice.
            if (trimmed.Length >= 2 && trimmed.StartsWith("[") && trimmed.EndsWith("]"))
            {
                trimmed = trimmed.Substring(1, trimmed.Length - 2).Replace("]]", "]");
            }
            // Any "]" is doubled so the name cannot end the bracket early: "a]b" becomes "[a]]b]".
            return "[" + trimmed.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the collation name of the database the connection is using.
        /// </summary>
        private static string GetCollation(SqlConnection con)
        {
            string sql = "SELECT collation_name FROM sys.databases WHERE name = (SELECT DB_NAME()); ";
            using (var sqlCommand = new SqlCommand(sql, con))
            {
                return Convert.ToString(sqlCommand.ExecuteScalar());
            }
        }

        /// <summary>
        /// Builds the alias-to-table map from the lines of the UDF's from clause. Key is the alias
        /// and value is the table, numbered from 1 in line order.
        /// </summary>
        private static List<TableColumnMapEntry> ParseTableAliases(string[] tables)
        {
            int count = 1;
            List<TableColumnMapEntry> dict = new List<TableColumnMapEntry>();
            foreach (string line in tables)
            {
                // A line that does not split into at least a table and an alias throws inside the
                // try and is skipped without an entry.
                try
                {
                    // A line ending in "join" carries the table on the next line, so it yields no
                    // alias by itself.
                    if (line.EndsWith("join"))
                    {
                        continue;
                    }
                    // Example: "inner join pointreadings pr on pr.npointuid = p.npointuid" gives
                    // key "pr" and value "pointreadings".
                    if (line.Contains("join ") && line.Contains(" on "))
                    {
                        var leftOver1 = line.Split(new string[] { "join ", " on " }, StringSplitOptions.None);
                        var tmpAlias1 = leftOver1[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        dict.Add(new TableColumnMapEntry(count++, tmpAlias1[1].Trim(), tmpAlias1[0].Trim()));
                    }
                    else if (line.Contains(" on "))
                    {
                        // Handles a line that starts with "table alias on ..." because the join
                        // keyword sat on the line before.
                        var leftOver2 = line.Split(new string[] { " on " }, StringSplitOptions.None);
                        var tmpAlias2 = leftOver2[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        dict.Add(new TableColumnMapEntry(count++, tmpAlias2[1].Trim(), tmpAlias2[0].Trim()));
                    }
                    else if (!line.Contains("join ") || !line.Contains(" on "))
                    {
                        // *** This only has a table name and alias
                        var tmpAlias3 = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // Example: "dbo.points p" gives key "p" and value "dbo.points".
                        dict.Add(new TableColumnMapEntry(count++, tmpAlias3[1].Trim(), tmpAlias3[0].Trim()));
                    }
                }
                catch { }
            }

            return dict;
        }

        /// <summary>
        /// Rewrites "alias." prefixes to "table." so the columns GetColumnsFromSql extracts name
        /// real tables.
        /// </summary>
        private static string ReplaceTableAliases(string line, List<TableColumnMapEntry> tableMap)
        {
            foreach (var entry in tableMap)
            {
                // A plain text replace applied in map order; it also replaces the alias text where
                // it ends any longer word followed by a dot.
                line = line.Replace(entry.key + ".", entry.value + ".");
            }
            return line;
        }

        /// <summary>
        /// Returns the lowercased column expressions of a SELECT statement, cut at the first " from
        /// " and stripped of " as " aliases. Example: "SELECT a.x AS [X], b.y FROM t" gives ["a.x",
        /// "b.y"].
        /// </summary>
        private static List<string> ParseSelect(string select)
        {
            select = select.ToLower().Trim();
            // Seven characters is the length of "select " including the space.
            if (select.StartsWith("select "))
            {
                select = select.Substring(7);
            }

            // Only text before the first " from " is used; with no " from " the whole statement is
            // treated as the column list.
            string[] lines = select.Split(new string[] { " from " }, StringSplitOptions.None);
            // The split is on every comma, so a comma inside a function call also splits an
            // expression.
            string[] columns = lines[0].ToLower().Split(new char[] { ',' });
            List<string> unaliasedFields = new List<string>();
            foreach (string column in columns)
            {
                if (column.Contains(" as "))
                {
                    unaliasedFields.Add(column.Split(new string[] { " as " }, StringSplitOptions.None)[0].Trim());
                }
                else
                {
                    unaliasedFields.Add(column.Trim());
                }
            }

            return unaliasedFields;
        }

        /// <summary>
        /// Extracts the table.column references from one select-list expression and joins them with
        /// commas. Example: "coalesce(pointtolerances.nlow,0) as [low]," yields
        /// "pointtolerances.nlow".
        /// </summary>
        private static string GetColumnsFromSql(string line)
        {
            // Everything from the first "+ case when" onward is dropped, so only the columns
            // before that appended expression are kept.
            if (line.Contains("+ case when"))
            {
                line = line.Substring(0, line.IndexOf("+ case when"));
            }
            StringBuilder retVal = new StringBuilder();

            // Splitting on parentheses isolates the arguments of wrapping functions such as
            // coalesce from the function names and alias text.
            string[] commaLines = line.Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string col in commaLines)
            {
                string seg = col.Trim();
                // A segment counts as a column reference if it has a dot and is not a call to
                // another udf_ function; the alias text after ")" has no dot and is dropped.
                if (col.Contains(".") && !col.Contains("udf_"))
                {
                    // The coalesce default arguments ,'' ,0 and ,-1 are removed so only the column
                    // name remains.
                    if (line.Contains("coalesce") && col.Contains(",''"))
                    {
                        seg = col.Replace(",''", "");
                    }
                    if (line.Contains("coalesce") && col.Contains(",0"))
                    {
                        seg = seg.Replace(",0", "");
                    }
                    if (line.Contains("coalesce") && col.Contains(",-1"))
                    {
                        seg = seg.Replace(",-1", "");
                    }

                    retVal.AppendLine(seg);
                }
            }

            // AppendLine puts each kept segment on its own line; splitting on CR/LF and joining
            // with commas gives "t.a,t.b".
            return string.Join(",", retVal.ToString().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Returns the lowercased source text of the function named "udf_" + context, cut to the
        /// part after "returns table" when present. Returns an empty string when no such object
        /// exists.
        /// </summary>
        private static string GetUDFByContext(string context)
        {
            // syscomments stores long definitions in several rows, so rows are read in colid order
            // and joined.
            string sql = "SELECT text FROM syscomments WHERE id = (SELECT TOP 1 id FROM sysobjects WHERE name = @name) ORDER BY colid";
            StringBuilder retVal = new StringBuilder(8000);
            using (var con = new SqlConnection(SqlHelper.ConnectionString))
            {
                con.Open();
                using (var cmd = new SqlCommand(sql, con))
                {
                    // The prefix ties a grid context to its function: context "x" reads udf_x.
                    cmd.Parameters.AddWithValue("@name", "udf_" + context);
                    using (var rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // A row whose text cannot be read is skipped, and the rest of the
                            // definition is still joined.
                            try
                            {
                                retVal.Append(Convert.ToString(rdr.GetValue(0)));
                            }
                            catch { }
                        }
                    }
                }

                // Lowercasing here is why every keyword test in the UDF parsing code uses
                // lowercase.
                string val = retVal.ToString().ToLower();
                if (val.ToLower().Contains("returns table"))
                    return val.Split(new string[] { "returns table" }, StringSplitOptions.None)[1];
                return val;
            }
        }

        /// <summary>
        /// Checks newVal against the column's type and, for status columns, against the pass/fail
        /// list. When fieldType is given, as "float" from ValidateNewEntry, the database lookup is
        /// skipped.
        /// </summary>
        private static bool ValidateTableColumnValue(string newVal, TableColumn tableColumnValue, string currentDecimalSeparator, out string errorMessage, string fieldType = "")
        {
            errorMessage = string.Empty;
            // The lookup opens its own connection because this method has none passed in.
            if (string.IsNullOrEmpty(fieldType))
            {
                using (var con = new SqlConnection(SqlHelper.ConnectionString))
                {
                    con.Open();
                    fieldType = GetDatabaseFieldType(con, tableColumnValue.Table, tableColumnValue.Column);
                }
            }
            int i;
            // int columns must parse as a whole number; an empty type from a failed lookup skips
            // both type checks.
            if (fieldType.ToLower() == "int" && !int.TryParse(newVal, out i))
            {
                errorMessage = L.__("INVALID_VALUE");
                return false;
            }
            if (IsFloatingPointNumberDataType(fieldType))
            {
                double value;
                // The typed separator must be the user's: with separator ",", "1.5" is rejected
                // and "1,5" passes this check.
                if ((newVal.Contains(".") && currentDecimalSeparator != ".") ||
                    (newVal.Contains(",") && currentDecimalSeparator != ","))
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return false;
                }
                // More than one comma or more than one dot means a thousands separator or a typo,
                // e.g. "1,000,5", and is rejected.
                if (newVal.Count(x => x == ',') > 1 || newVal.Count(x => x == '.') > 1)
                {
                    errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                    return false;
                }

                if (AllowsPercentageSign(tableColumnValue.Column))
                {
                    newVal = newVal.Replace("%", string.Empty).Trim();
                }

                // Example with separator ",": "1,5" becomes "1.5" before parsing.
                if (newVal.Contains(","))
                {
                    newVal = newVal.Replace(currentDecimalSeparator, ".");
                }
                // The parse uses the overload without a culture argument, so the result depends on
                // the thread's current culture.
                if (!double.TryParse(newVal, out value))
                {
                    errorMessage = L.__("INVALID_VALUE");
                    return false;
                }
            }
            // Status columns are checked whatever their database type, after the numeric checks
            // above.
            if ((tableColumnValue.Table.ToLower() == "points" && tableColumnValue.Column.ToLower() == "cpointpassfailstatus")
                || (tableColumnValue.Table.ToLower() == "callsheetresults" && tableColumnValue.Column.ToLower() == "cstatus"))
            {
                newVal = LocaleHelper.GetLocaleKey(newVal);

                // *** Change "Failed" to "Fail" because of the migration needs this value to be "Fail" - but still supports "Failed" ***
                if (newVal.ToUpper() == "FAILED")
                {
                    newVal = "Fail";
                }

                // The normalized key, not the text the user typed, is what must be a known
                // pass/fail status.
                if (!IsValidPassFailStatus(newVal))
                {
                    errorMessage = L.__("INVALID_VALUE");
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
