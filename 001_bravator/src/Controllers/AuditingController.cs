/*
 * Serves audit data about changed records. ViewLog opens the log view for one row, and ResolveUIDS
 * turns raw history values into display text for it. DoPrint streams the history for chosen tables
 * and rows as a tab-separated download, while small POST actions check a password, save a change
 * reason, and report whether auditing or change tracking is on. ResolveUIDS and DoPrint read
 * AuditHistory, AuditLog and related tables directly through SqlConnection and SqlHelper instead
 * of the data context. Failures are mostly absorbed: ResolveUIDS returns null, bad rows are
 * skipped, and ViewLog falls back to an empty row key.
 */
namespace bravator.Controllers
{
	#region using namespaces
    using bravator.Helpers;
    using bravator.Models;
    using System;
	using System.Linq;
    using System.Web;
    using System.Web.UI;
	using System.Collections.Generic;
	using System.Data.Linq.Mapping;
	using System.Web.Mvc;
	using bravator.Utility;
	using bravator.Json;
    using System.Data.SqlClient;
    using Newtonsoft.Json;
    using System.Dynamic;
    using System.Data;
    using System.Text;
    using System.Data.Linq.SqlClient;
	#endregion

	[Table(Name="Auditings")]
    public class AuditingController : ControllerBase
    {
        static Func<string, string> vp;

        #region Audit Trail

        /// <summary>
        /// Returns the Table and Column of the first Helpers.ForeignKeyAttribute on the property,
        /// or null when the property is null or carries no such attribute; ResolveUIDS uses this to
        /// choose how a stored UID becomes display text.
        /// </summary>
        private AuditColumnItem resolveFkTable(System.Reflection.PropertyInfo prop)
        {
            if (prop == null) return null;
            var attrs = prop.GetCustomAttributes(false);
            if (attrs == null) return null;
            for(int i=0;i<attrs.Length;i++)
            {
                var attr = attrs[i];
                if(attr != null && attr is Helpers.ForeignKeyAttribute)
                {
                    return new AuditColumnItem {
                        ColumnName=((Helpers.ForeignKeyAttribute)attr).Column,
                        TableName=((Helpers.ForeignKeyAttribute)attr).Table};
                }
            }
            return null;
        }

        /// <summary>
        /// AuditLogIDs and RowKeys are parallel lists, with entry i pairing a log id with a row
        /// key, so RowKeys needs at least as many entries as AuditLogIDs. BaseTable and BaseUID
        /// load one instance of the audited entity only so its property attributes can be read by
        /// reflection.
        /// </summary>
        public JsonResult ResolveUIDS(List<string> AuditLogIDs, List<string> RowKeys, string BaseTable, decimal BaseUID)
        {
            var records = new List<AuditRowItem>();
            try
            {
                BaseTable = BaseTable.singularize();
                // If Retrieve returns null, GetType throws and the outer catch returns null for
                // the whole call.
                var obj = Models.NorbetraWebDataContext.Retrieve(BaseTable, BaseUID);
                var objType = obj.GetType();

				var distinctAuditLogIDs = AuditLogIDs.Distinct().Select(x => x).Count();
				var parameters = new SqlParameter[AuditLogIDs.Count];
				string sql = string.Empty;
				// With a single distinct log id, the id is compared once through @auditLogID and
				// the IN list holds only row keys. Otherwise each IN item is the log id and row
				// key joined by "||", so ids and keys match as pairs rather than any id with any
				// key.
				if (distinctAuditLogIDs == 1)
				{
					sql = "SELECT ColumnName, OldValue, NewValue, ColumnID FROM AuditHistory WHERE RTRIM(CONVERT(NVARCHAR(36), AuditLogID)) = @auditLogID AND RTRIM(CONVERT(NVARCHAR(512), RowKey)) in (";
				}
				else
				{
					sql = "SELECT ColumnName, OldValue, NewValue, ColumnID FROM AuditHistory WHERE RTRIM(CONVERT(NVARCHAR(36), AuditLogID)) + '||' + RTRIM(CONVERT(NVARCHAR(512), RowKey)) in (";
				}

				// One parameter per AuditLogIDs entry, even when ids repeat. For example, ids
				// ["a1","a2"] with keys ["k1","k2"] bind @param0 = "a1||k1" and @param1 =
				// "a2||k2", and the SQL ends "in (@param0,@param1)".
				for (int i = 0; i < parameters.Length; i++)
				{
					sql += "@param" + i + (i < (parameters.Length - 1) ? "," : "");
					// Values are trimmed and lower-cased before binding, while the SQL side
					// applies only RTRIM to the columns.
					parameters[i] = new SqlParameter("param" + i, distinctAuditLogIDs == 1 ? RowKeys[i].Trim().ToLower() : AuditLogIDs[i].Trim().ToLower() + "||" + RowKeys[i].Trim().ToLower());
				}
				sql += ")";
				
                using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionString))
                {
                    conn.Open();

                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddRange(parameters);
                        // @auditLogID exists only in the single-id query, so it is added only in
                        // that case.
                        if (distinctAuditLogIDs == 1)
                        {
                            cmd.Parameters.Add(new SqlParameter("auditLogID", AuditLogIDs[0].Trim().ToLower()));
                        }
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Any exception for a single row, such as a Retrieve that yields
                                // null, is swallowed and that row is left out of the result.
                                try
                                {
                                    var columnN = reader.GetValue(0) as string;
                                    var oldV = reader.GetValue(1) as string;
                                    var newV = reader.GetValue(2) as string;
                                    var columnid = reader.GetInt32(3);

                                    // Columns are classed by their first letter: names starting
                                    // with "n" hold UIDs that are replaced by display text, names
                                    // starting with "t" hold dates, and all other values pass
                                    // through unchanged.
                                    if (columnN.StartsWith("n"))
                                    {
                                        decimal uid=0;
                                        // Only values that parse as a decimal are replaced; text
                                        // or null values stay as stored.
                                        if (decimal.TryParse(newV, out uid))
                                        {
                                            var prop = objType.GetProperty(columnN);
                                            var fktable = resolveFkTable(prop);
                                            // Without a ForeignKey attribute, only names ending in
                                            // FacilityUID or UserUID are resolved and other UIDs
                                            // keep their number. With the attribute, UnitUID and
                                            // FormatUID use their models' display text, and
                                            // anything else goes to Helper.GetLookupValue with the
                                            // attribute's column, passing the UID text as the last
                                            // argument.
                                            if (fktable == null)
                                            {
                                                if (columnN.EndsWith("FacilityUID"))
                                                {
                                                    newV = Facility.Retrieve(uid).AuditDisplay;
                                                }
                                                else if (columnN.EndsWith("UserUID"))
                                                {
                                                    newV = Models.User.Retrieve(uid).FullName;
                                                }
                                            }
                                            else if (columnN.EndsWith("UnitUID"))
                                            {
                                                newV = Unit.Retrieve(uid).AuditDisplay;
                                            }
                                            else if (columnN.EndsWith("FormatUID"))
                                            {
                                                newV = Models.Format.Retrieve(uid).AuditDisplay;
                                            }
                                            else
                                            {
                                                newV = Helper.GetLookupValue(fktable.ColumnName, uid, uid.ToString());
                                            }
                                        }
                                        // The old value goes through the same resolution; uid is
                                        // reused from the new-value parse.
                                        if (decimal.TryParse(oldV, out uid))
                                        {
                                            var prop = objType.GetProperty(columnN);
                                            var fktable = resolveFkTable(prop);
                                            if (fktable == null)
                                            {
                                                if (columnN.EndsWith("FacilityUID"))
                                                {
                                                    oldV = Facility.Retrieve(uid).AuditDisplay;
                                                }
                                                else if (columnN.EndsWith("UserUID"))
                                                {
                                                    oldV = Models.User.Retrieve(uid).FullName;
                                                }
                                            }
                                            else if (columnN.EndsWith("UnitUID"))
                                            {
                                                oldV = Unit.Retrieve(uid).AuditDisplay;
                                            }
                                            else if (columnN.EndsWith("FormatUID"))
                                            {
                                                oldV = Models.Format.Retrieve(uid).AuditDisplay;
                                            }
                                            else
                                            {
                                                oldV = Helper.GetLookupValue(fktable.ColumnName, uid, uid.ToString());
                                            }
                                        }
                                    }
                                    else if (columnN.StartsWith("t"))
                                    {
                                        // Parseable dates become JavaScript ticks truncated to a
                                        // whole number. Any non-null value, converted or not, then
                                        // gets a "date/" prefix and is zero-padded to 14
                                        // characters, so 1234567890123 becomes
                                        // "date/01234567890123".
                                        try
                                        {
                                            DateTime d;
                                            if (DateTime.TryParse(oldV, out d))
                                            {
                                                double ts = Math.Truncate(Helper.GetJavaScriptTicks(d));
                                                oldV = ts.ToString();
                                            }
                                            if (DateTime.TryParse(newV, out d))
                                            {
                                                newV = Math.Truncate(Helper.GetJavaScriptTicks(d)).ToString();
                                            }
                                            if (oldV != null)
                                            {
                                                oldV = "date/" + oldV.ToString().PadLeft(14, '0');
                                            }
                                            if (newV != null)
                                            {
                                                newV = "date/" + newV.ToString().PadLeft(14, '0');
                                            }
                                        }
                                        catch { }
                                    }

                                    // Only ColumnID and the two values are returned; the column
                                    // name read from the row is not.
                                    records.Add(new AuditRowItem
                                    {
                                        NewValue = newV,
                                        OldValue = oldV,
                                        ColumnID = columnid
                                    });

                                }
                                catch { }
                            }
                        }
                    }
                }
                return Json(records);
            }
            catch
            {
                // A failure outside row processing, such as the entity lookup or a SQL error,
                // returns null instead of JSON.
                return null;
            }
        }
        #endregion

		#region Validation

		/// <summary>
		/// One resolved history row as returned to the client.
		/// </summary>
		private class AuditRowItem
		{
			public int ColumnID { get; set; }
			public string OldValue { get; set; }
			public string NewValue { get; set; }
		}

		/// <summary>
		/// Foreign key target read from a ForeignKeyAttribute.
		/// </summary>
		private class AuditColumnItem
        {
            public string TableName { get; set; }
            public string ColumnName { get; set; }
        }

        /// <summary>
        /// The password is decrypted through AuthenticationController, hashed with the logged-in
        /// user's UID, and compared to the stored cPassword. An empty password, a missing user, or
        /// a mismatch all return the same failure message.
        /// </summary>
        [AllowedModes(ModuleType.ALL)]
		[HttpPost]
		public JsonResult ValidatePassword(string password, decimal? nUserUID = null)
		{
			if (!String.IsNullOrEmpty(password))
			{
				AuthenticationController authController = new AuthenticationController();
				Models.User LoggedInUser = Models.User.Retrieve(NorbetraUser.CurrentUser.nUserUID);
				if (LoggedInUser != null && Models.User.HashPassword(authController.decryptPassword(password), LoggedInUser.nUserUID) == LoggedInUser.cPassword)
				{
					return Json(new SimpleAjaxResult(true, ""));
				}
			}
            return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
		}

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult DoPrint(string table, string rowkey, string timeZoneId)
        {
            AuditModel model = new AuditModel();
            // Single quotes are doubled before the values reach AuditModel, whose Tables and
            // RowKeys are written between quotes in the IN lists of the query below.
            model.Table = table == null ? null : table.Replace("'", "''");
            model.RowKey = rowkey == null ? null : rowkey.Replace("'", "''");

            var sb=new System.Text.StringBuilder();

            // Header titles are localized through L.__. Every field, header or data, is followed
            // by a tab, so each line ends with a tab before the newline.
            var headers=new string[]{"Date","User","TableName","Column","OldValue","NewValue","Reason"};
            foreach (var h in headers)
            {
                sb.Append(L.__(h));
                sb.Append("\t");
            }
            sb.Append(Environment.NewLine);
            // Falls back to UTC when timeZoneId is null or unknown; FindSystemTimeZoneById throws
            // in those cases, the error is logged, and the export continues.
            TimeZoneInfo userTimeZone = TimeZoneInfo.Utc;
            try
            {
                userTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (Exception ex) 
            {
                LogError(ex);
            }
            // One row per distinct audit log entry for the requested tables and row keys, ordered
            // by table and then newest first.
            var sql = string.Format("SELECT DISTINCT al.PostedDateTime AS [Date], u.cFirstName + ' ' + u.cLastName AS [ChangeUser], at.TableName AS [TableName], al.Reason AS [Reason], al.AuditLogID AS [AuditLogID] FROM AuditLog al INNER JOIN AuditTables at ON al.TableID = at.TableID INNER JOIN Users u ON u.nUserUID = al.nUpdateUserUID INNER JOIN AuditHistory2 h2 ON h2.AuditLogID = al.AuditLogID  WHERE at.TableName IN ('{0}') AND h2.RowKey IN ('{1}') ORDER BY at.TableName, al.PostedDateTime DESC", 
                model.Tables.FormatValueIn(), model.RowKeys.FormatValueIn());
            var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql);

			foreach (DataRow row in ds.Tables[0].Rows)
			{
				var date = row["Date"].ToString();
				DateTime d;
				if (DateTime.TryParse(date.ToString(), out d))
                    {
					// The offset from GetCurrentUserBaseOffsetMins depends on whether d falls in
					// daylight time for the user's zone, and it is negated before being added. For
					// example, a returned -300 moves d forward 300 minutes.
					int offset = Licensing.GetCurrentUserBaseOffsetMins(userTimeZone.IsDaylightSavingTime(d)) * -1;
					d = d.AddMinutes(offset);
					date = d.ToString(LocaleHelper.getUserLocale());
				}
				var user = row["ChangeUser"].ToString();
				var tableName = row["TableName"].ToString();
				var reason = row["Reason"].ToString();
				var auid = row["AuditLogID"].ToString();

                // A separate detail query runs for each log entry, with the log id bound as a
                // parameter.
                sql = "SELECT ac.ColumnName AS [Column], al.OldValue AS [OldValue], al.NewValue AS [NewValue] FROM AuditLogDetail al INNER JOIN AuditColumns ac ON al.ColumnID = ac.ColumnID  WHERE ( AuditLogID=@cAuditLogUID )";
                var ds2 = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql, new SqlParameter("@cAuditLogUID", auid));
				foreach (DataRow row2 in ds2.Tables[0].Rows)
				{
					var column = row2["Column"].ToString();
					var oldval = row2["OldValue"].ToString();
					// Old and new values that DateTime.TryParse accepts get the same shift and
					// locale formatting; d is reused between them.
					if (DateTime.TryParse(oldval.ToString(), out d))
					{
						int offset = Licensing.GetCurrentUserBaseOffsetMins(userTimeZone.IsDaylightSavingTime(d)) * -1;
						d = d.AddMinutes(offset);
						oldval = d.ToString(LocaleHelper.getUserLocale());
					}
					var newval = row2["NewValue"].ToString();
					if (DateTime.TryParse(newval.ToString(), out d))
					{
						int offset = Licensing.GetCurrentUserBaseOffsetMins(userTimeZone.IsDaylightSavingTime(d)) * -1;
						d = d.AddMinutes(offset);
						newval = d.ToString(LocaleHelper.getUserLocale());
					}
					// One output line per changed column, repeating the entry's date, user, table
					// and reason.
					sb.Append(date);
					sb.Append("\t");
					sb.Append(user);
					sb.Append("\t");
					sb.Append(tableName);
					sb.Append("\t");
					sb.Append(column);
					sb.Append("\t");
					sb.Append(oldval);
					sb.Append("\t");
					sb.Append(newval);
					sb.Append("\t");
					sb.Append(reason);
					sb.Append("\t");
					sb.Append(Environment.NewLine);
				}
			}

            // Encoding.Unicode produces UTF-16 little-endian bytes, and GetBytes emits no preamble
            // itself, so the two bytes in buf are copied in front of the text.
            var bytes = System.Text.Encoding.Unicode.GetBytes(sb.ToString());
            
			var buf = new byte[]{0xff,0xfe};
			var bytesWithPreamble = new byte[bytes.Length + buf.Length];
			
			System.Buffer.BlockCopy(buf, 0, bytesWithPreamble, 0, buf.Length);
			System.Buffer.BlockCopy(bytes, 0, bytesWithPreamble, buf.Length, bytes.Length);
            
            // Year, month and day are written without zero padding, and the raw table argument
            // goes into the name.
            var filename = "History Log [" + table + "] " + DateTime.Now.Year + "-" + DateTime.Now.Month + "-" + DateTime.Now.Day + ".csv";
            Response.ContentType = "application/csv";
            Response.AddHeader("Content-Length", bytesWithPreamble.Length.ToString());
            Response.AddHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
            Response.BinaryWrite(bytesWithPreamble);
            // Response.End ends the request after the body is written, so the null return never
            // reaches MVC's result pipeline.
            Response.End();
            return null;
        }

        [HttpPost]
        public JsonResult DoUpdateReason(string reason, string tableName)
        {
            try
            {
                // The reason is saved for the current user and the given table; on failure, the
                // exception message goes back to the client.
                AuditModel.UpdateReason(reason, NorbetraUser.CurrentUser.nUserUID, tableName);
                return Json(new SimpleAjaxResult(true, ""));
            }
            catch (Exception ex)
            {
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
        }

        /// <summary>
        /// Builds the row key as the entity's PrimaryKeyName, "=", and Helper.ToEnString of uid. If
        /// the lookup or the cast fails, id stays empty and the view still opens.
        /// </summary>
        public ActionResult ViewLog(string table, decimal uid)
        {
            var ts = table.singularize();
            var id = "";
            try
            {
                var obj = Models.NorbetraWebDataContext.Retrieve(ts, uid) as Models.MetTrackModel;
                id=obj.PrimaryKeyName + "=" + Helper.ToEnString(uid);
            }
            catch
            {
            }
            return View(new AuditModel(){ Table=table, RowKey=id });
        }

		[HttpPost]
		public JsonResult AuditingEnabled()
		{
			using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
			{
				// The flag is returned in the result's success field with an empty message, and
				// the data context is disposed afterwards.
				var isAuditEnabled = AuditHelper.AuditingEnabled(dc);
				return Json(new SimpleAjaxResult(isAuditEnabled, ""));
			}
		}

        [HttpPost]
        public JsonResult ChangeTrackingEnabled()
        {
            using (NorbetraWebDataContext dc = new NorbetraWebDataContext())
            {
                // Same pattern as AuditingEnabled, reporting the change-tracking flag.
                var isChangeTrackingEnabled = AuditHelper.ChangeTrackingEnabled(dc);
                return Json(new SimpleAjaxResult(isChangeTrackingEnabled, ""));
            }
        }

        #endregion

	}//end class


}//end namespace
