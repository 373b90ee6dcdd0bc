/*
 * Collects shared helpers for an ASP.NET MVC application: JSON serialization, label and identifier
 * text handling, Ext JS grid column markup built from table metadata, date and tick conversion,
 * culture-pinned formatting, record-number generation, file logging and request culture selection.
 * Most data helpers open their own data context in a using block and dispose it before returning,
 * so callers share no connection state. Several parts share static state: the cached application
 * version, the logger's in-memory buffer and session id, and the default culture. The
 * culture-pinned formatters and the record-number code depend on LocalizationService and
 * ServerLogger.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using bravator.Models;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.Threading;
using System.IO;
using System.Web;
using bravator.Json;
using System.Globalization;
using bravator.Localization;
using System.Web.UI.WebControls;

namespace bravator.Helpers
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// A null value gives an empty string rather than the JSON literal null. Otherwise the
        /// output is indented, null-valued members are omitted, and dates pass through
        /// JsonDateConverter.
        /// </summary>
        public static String ToJSON( this Object value )
        {
            if( value == null )
                return "";
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.NullValueHandling = NullValueHandling.Ignore;
            settings.Converters.Add( new JsonDateConverter() );
            String utf8JsonString = JsonConvert.SerializeObject( value, Formatting.Indented, settings );
            return utf8JsonString;
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Forwards to string.Format, so placeholders follow the usual {0} rules and a mismatch
        /// throws FormatException.
        /// </summary>
        public static string Frmt( this string value, params object[] args )
        {

            return string.Format( value, args );
        }

        /// <summary>
        /// Turns a prefixed column name into a readable label. A leading lowercase letter is
        /// treated as a type prefix and dropped. For example, cFirstName becomes FirstName and then
        /// First Name, and nCustomerUID loses both the n and the UID suffix and becomes Customer.
        /// An empty name throws, because index 0 is read first.
        /// </summary>
        internal static string ToDefaultLabel(this string ColumnName)
        {
            var s1 = ColumnName;
            bool isLower = Char.IsLower(ColumnName[0]);
            if (isLower)
            {
                // The length minus 4 removes the one-character prefix plus the three-character UID
                // suffix: "nCustomerUID" (12 characters) gives Substring(1, 8), which is
                // "Customer".
                if (ColumnName[0] == 'n' && ColumnName.EndsWith("UID"))
                {
                    s1 = s1.Substring(1, ColumnName.Length - 4);
                }
                else
                {
                    s1 = s1.Substring(1);
                }
            }
            int i;
            // Each separator, such as an underscore, becomes a space. This gives the next loop
            // word boundaries to work with.
            for (i = 0; i < s1.Length; i++)
            {
                if (!Char.IsLetterOrDigit(s1[i]))
                {
                    s1 = s1.Remove(i, 1).Insert(i, " ");
                }
            }
            // Uppercases the first character after each space. The loop starts at 1, so the very
            // first character keeps its case.
            for (i = 1; i < s1.Length; i++)
            {
                var c = s1[i];
                if (!Char.IsLetterOrDigit(s1[i - 1]) && Char.IsLetterOrDigit(c))
                {
                    s1 = s1.Remove(i, 1).Insert(i, Char.ToUpper(c).ToString());
                }
            }
            // Splits camel case by inserting a space before an uppercase letter that follows a
            // lowercase one. The extra increment skips past the inserted space so the same letter
            // is not tested twice.
            for (i = 1; i < s1.Length; i++)
            {
                if (Char.IsUpper(s1[i]) && Char.IsLower(s1[i - 1]))
                {
                    s1 = s1.Insert(i, " ");
                    i++;
                }
            }
            return s1;
        }

        /// <summary>
        /// Regex to extract alphanumeric table name, schema name, etc. If null or invalid, throw an exception to aviod sql injection
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string AsDbIdentifier( this string value )
        {
            // The pattern requires at least two characters, because the second class is followed
            // by +. "a" is rejected and "ab" is accepted. Only the later characters may be @.
            Regex regex = new Regex( @"\A[\p{L}{\p{Nd}}$#_][\p{L}{\p{Nd}}@$#_]+\z" );
            if( !regex.IsMatch( value ) )
                throw new Exception( L.__( "INVALID_IDENTIFIER" ) );
            return value;
        }
    }


    public static class NorbetraWebHtmlExtensions
    {
        /// <summary>
        /// These bookkeeping columns are always left out of generated grids.
        /// </summary>
        private static string[] system_columns = { "lActive", "lDeleted", "lApproved", "lAdded", "nAddFacilityUID", "nAddUserUID", "tAddTime", "nUpdateFacilityUID", "nUpdateUserUID", "tUpdateTime", "tMobileTime", "tSystemUpdateTime" };
        /// <summary>
        /// Returns JavaScript array text of Ext JS column configs for the table. It skips numeric
        /// UID keys, long varchar memo columns named with m, the system columns above, and int flag
        /// columns named with l. Example: {key "cName", label "Name", type "varchar"} yields {
        /// dataIndex: 'cName', header: 'Name', width: 100 }.
        /// </summary>
        public static string GetGridColumns( this HtmlHelper htmlHelper, string tableName )
        {
            using( var dataContext = new NorbetraWebDataContext() )
            {
                StringBuilder result = new StringBuilder();
                var columns = dataContext.GetTableColumnInfo( tableName ).ToList();
                int visibleCount = 0;
                foreach( var column in columns )
                {
                    if( column.type == "numeric" && column.key.EndsWith( "UID" ) ) continue;
                    if( column.key.StartsWith("m") && column.type == "varchar" && column.length > 255 ) continue;
                    if( system_columns.Contains( column.key ) ) continue;
                    if( column.type == "int" && column.key.StartsWith( "l" ) ) continue;

                    if( result.Length > 0 ) 
                        result.Append( ",\r\n" );
                    result.Append( "{ " );
                    result.Append( $"dataIndex: '{column.key}', header: '{column.label}', width: 100" );
                    // Only the first ten emitted columns start visible. The eleventh and later
                    // ones are added with hidden: true, so they can still be shown from the grid.
                    if( ++visibleCount > 10 ) result.Append( ", hidden: true" );
                    // Any type name beginning with "date" gets the Ext date renderer.
                    if( column.type.StartsWith( "date" ) ) result.Append( ", renderer: Ext.util.Format.date" );
                    result.Append( " }" );
                }
                return $"[{result.ToString()}]";
            }
        }

        public static string GetTableIdField( this HtmlHelper htmlHelper, string table )
        {
            using( var dataContext = new NorbetraWebDataContext() )
            {
                // First() throws if the table has no id field. The name comes back already wrapped
                // in single quotes, ready to embed in script.
                return $"'{dataContext.GetTableIdField( table ).First().name}'";
            }
        }

        /// <summary>
        /// Produces a comma-separated list of single-quoted grid header column names, for example
        /// 'cName', 'tDue'. It returns an empty string when there are none.
        /// </summary>
        public static string GetTableColumnList(this HtmlHelper htmlHelper, string tableName)
        {
            using (var dataContext = new NorbetraWebDataContext())
            {
                StringBuilder result = new StringBuilder();
                var columns = dataContext.GetGridHeaders(tableName).ToList();
                foreach (var column in columns)
                {
                    if (result.Length > 0)
                        result.Append( ", ");
                    result.Append($"'{column.Column}'");
                }
                return result.ToString();
            }
        }
    }


    public static class Helper
    {
        private static string appVersion;

        /// <summary>
        /// Reads the assembly version of the MVC application once and caches it in the static
        /// field. A blank cached value is read again.
        /// </summary>
        public static string AppVersion
        {
            get
            {
                if( appVersion == null || appVersion.Trim().Length==0 )
                {
                    System.Version appVer = System.Reflection.Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version;
                    appVersion = appVer.ToString();
                }
                return appVersion;
            }
        }

        /// <summary>
        /// Returns -1 when there is no user agent or no MSIE token. For "Mozilla/4.0 (compatible;
        /// MSIE 8.0; ...)" the match is "MSIE 8.0", and dropping the five-character "MSIE " leaves
        /// "8.0", which parses to 8.
        /// </summary>
        public static float IEVersion( string userAgent )
        {
            float ieVersion = -1;
            if( !string.IsNullOrEmpty( userAgent ) )
            {
                Regex regex = new Regex(@"MSIE ([0-9]{1,}[\.0-9]{0,})");
                Match match = regex.Match( userAgent );
                if( match != null && match.Success )
                {
                    string value = match.Value;
                    if( value.IndexOf("MSIE ")>=0 )
                        value = value.Substring(5);
                    // If parsing fails, TryParse sets the out value to 0, so the result is 0
                    // rather than -1.
                    float.TryParse(value, out ieVersion);
                }
            }
            return ieVersion;
        }

        /// <summary>
        /// Return the lookup value (e.g. translate uFieldResourceUID = 477099C2-C146-4E33-807C-86F868E41A26 into "Provider Lead Times / Source)
        /// </summary>
        /// <param name="field">The column name whose audit link gives the lookup table and return value.</param>
        /// <param name="uid">The UID of the record to look up.</param>
        /// <param name="defaultIfNull">Returned when no value can be found.</param>
        /// <returns></returns>
        public static string GetLookupValue(string field, decimal uid, string defaultIfNull = "")
        {
            // The audit link for the column supplies both the table to search and the property to
            // return.
            AuditLink link = AuditLink.GetList(w => w.cColumnName == field, false).FirstOrDefault();
            if (link != null)
            {
                string entityName = link.cTableName;
                // Turns the plural table name into an entity name: "Categories" becomes "Category"
                // and "Vendors" becomes "Vendor".
                if (entityName.EndsWith("ies"))
                    entityName = entityName.Substring(0, entityName.Length - 3) + "y";
                else if (entityName.EndsWith("s"))
                    entityName = entityName.Substring(0, entityName.Length - 1);
                // Any failure, including a null property value whose ToString throws, is
                // swallowed, and the default is returned.
                try
                {
                    object entity = NorbetraWebDataContext.Retrieve(entityName, uid);
                    if (entity != null)
                        return ConfigHelper.GetPropertyValueByName(entity, link.cReturnValue).ToString();
                }
                catch { }
            }
            return defaultIfNull;
        }


		/// <summary>
		/// Chooses the display title from the current application mode. Only the default branch
		/// checks for a mobile instance.
		/// </summary>
		public static string GetVersionName()
		{
			switch( ApplicationMode.Current )
			{
				case ModuleType.METTeamExpress: return "Selmetra Calibration MET/TEAM® Express Software";
				case ModuleType.METTeamCustomerPortal: return "Selmetra Calibration MET/TEAM® Customer Portal";
				default:
				    if( MetMobile.IsMobileInstance() )
				        return "Selmetra Calibration MET/TEAM® Mobile";
				    else
				        return "Selmetra Calibration MET/TEAM® Software";
			}
		}

        public static string GetDatabaseVersion()
        {
            using( var conn = new System.Data.SqlClient.SqlConnection( SqlHelper.ConnectionString ) )
            {
                conn.Open();
                // Takes the newest active row by update time. The query treats -1 as the active
                // flag value.
                using( SqlCommand command = new SqlCommand( "SELECT TOP 1 cVersion FROM [Version] WHERE lActive=-1 ORDER BY tUpdateTime DESC", conn ))
                {
                    using( var reader = command.ExecuteReader() )
                    {
                        if( reader != null )
                            while( reader.Read() )
                            {
                                try
                                {
                                    // If this read throws, for example on a NULL cVersion, the
                                    // loop moves to the next row. When no row yields a string, the
                                    // fallback "1.0.0" is returned.
                                    string dbVersion = reader.GetString(0);
                                    return dbVersion;
                                }
                                catch { }
                            }
                        return "1.0.0";
                    }
                }
            }
        }

        public static SimpleAjaxResult ProcessDeleteResult( this byte returnValue )
        {
            return ProcessDeleteResult( (int)returnValue );
        }

        /// <summary>
        /// Maps a delete status code to a localized result: 0 means success, 1 means the record
        /// cannot be deleted, 2 means it was not found, and any other value is a general error.
        /// </summary>
        public static SimpleAjaxResult ProcessDeleteResult( int returnValue )
        {
            switch( returnValue )
            {
                case 0: return new SimpleAjaxResult( true, L.__( "RECORD_SUCCESSFULLY_DELETED_MSG" ) );
                case 1: return new SimpleAjaxResult( false, L.__( "RECORD_CANNOT_BE_DELETED_MSG" ) );
                case 2: return new SimpleAjaxResult( false, L.__( "RECORD_NOT_LOCATED_MSG" ) );
                default: return new SimpleAjaxResult( false, L.__( "AN_ERROR_OCCURED_MSG" ) );
            }
        }

        /// <summary>
        /// Parse a timestamp with millisecond precision (coming from Javascript) into local time.
        /// Used when we need to override the default JsonMvcResult converter that converts to UTC.
        /// </summary>
        /// <param name="ticks"></param>
        /// <returns></returns>
        public static DateTime ParseTicks( double? ticks )
        {
            // Null and NaN both give DateTime.MinValue, which callers can test as "no date".
            if( ! ticks.HasValue ) return DateTime.MinValue;
            if( ! ticks.HasValue || ticks.HasValue && double.IsNaN(ticks.Value) )
                return DateTime.MinValue;

            DateTime utcStartDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The value is milliseconds since the Unix epoch in UTC. For example, 86400000 is
            // 1970-01-02 00:00 UTC, which is then shifted to the server's local zone.
            DateTime result = utcStartDate.AddMilliseconds( ticks.Value ).ToLocalTime();
            return result;
        }

        public static DateTime ParseTicksUTC( this double ticks )
        {
            return ParseTicksUTC( (double?)ticks );
        }

        public static DateTime ParseTicksUTC( double? ticks )
        {
            if( ! ticks.HasValue ) return DateTime.MinValue;
            if( ! ticks.HasValue || ticks.HasValue && double.IsNaN(ticks.Value) )
                return DateTime.MinValue;

            // Unlike ParseTicks, this keeps the result in UTC.
            DateTime utcStartDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime result = utcStartDate.AddMilliseconds( ticks.Value ).ToUniversalTime();
            return result;
        }

        /// <summary>
        /// A null date gives -1 in place of a tick count.
        /// </summary>
        public static double GetJavaScriptTicks( this DateTime? date )
        {
            if( date.HasValue )
                return GetJavaScriptTicks( date.Value );
            else
                return -1;
        }
        /// <summary>
        /// Local dates are converted to UTC first. Utc and Unspecified dates are used as they are,
        /// so an Unspecified value is taken as UTC. For example, 1970-01-02 UTC gives 86400000.
        /// </summary>
        public static double GetJavaScriptTicks( this DateTime date )
        {
            if( date.Kind == DateTimeKind.Local )
                date = date.ToUniversalTime();
            DateTime utcStartDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan diff = date - utcStartDate;
            double result = diff.TotalMilliseconds;

            return result;
        }

        /// <summary>
        /// Formats using the default culture by swapping the thread culture and then restoring it.
        /// Decimals are rounded to a whole number by "{0:0}", so 12.6 becomes "13". A null obj
        /// throws at GetType.
        /// </summary>
        public static string ToEnString(this object obj)
        {
            string result = "";
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();

            if (obj.GetType() == typeof(decimal) || obj.GetType() == typeof(Nullable<decimal>))
            {
                result = string.Format("{0:0}", obj);
            }
            else
            {
                result = obj.ToString();
            }

            Thread.CurrentThread.CurrentCulture = ci;
            return result;
        }

        /// <summary>
        /// The short date pattern comes from the default culture, whatever the current user's
        /// culture is.
        /// </summary>
        public static string ToEnShortDateString(this DateTime date)
        {
            string result = "";
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            result = date.ToShortDateString();
            Thread.CurrentThread.CurrentCulture = ci;
            return result;
        }

        
        /// <summary>
        /// Joins the default culture's short date and long time with a single space.
        /// </summary>
        public static string ToEnShortDateTimeString(this DateTime date)
        {
            string result = "";
            CultureInfo ci = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            result = string.Format( "{0} {1}", date.ToShortDateString(), date.ToLongTimeString() );
            Thread.CurrentThread.CurrentCulture = ci;
            return result;
        }


        /// <summary>
        /// Get the maximum length of a character column.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public static int GetFieldMaxLength( string table, string column )
        {
            using( NorbetraWebDataContext dataContext = new NorbetraWebDataContext() )
            {
                var columnInfo = dataContext.GetTableColumnInfo(table).Where(w => w.key == column).FirstOrDefault();
                if( columnInfo != null )
                    return columnInfo.prec ?? int.MaxValue;
            }
            return int.MaxValue;
        }


        #region WorkDay

		/// <summary>
		/// Get the closest working day on or before the given date (days marked as non-workday in the Calendar are skipped)
		/// </summary>
		/// <param name="due"></param>
		/// <returns></returns>
        public static DateTime NextWorkingDay(DateTime due)
        {
            // Despite its name, this walks backwards. While the Calendar has an active, undeleted
            // non-workday entry on the date, it steps back one day, and stops at the first date
            // without one. The time of day is kept.
            using (var dataContext = new NorbetraWebDataContext())
            {
                bool nottWorkingDay = true;
                while (nottWorkingDay)
                {
                    nottWorkingDay =
                        (dataContext.Calendar.Where(d => d.lActive != 0
                            && d.lDeleted == 0
                            && d.tTaskDueDate.HasValue
                            && d.tTaskDueDate.Value.Date == due.Date
                            && d.lNonWorkday != 0).
                            Count()) > 0;

                    if (nottWorkingDay)
                        due = due.AddDays(-1.0);
                }
            }
            return due;
        }

        #endregion

        #region Generate Count Number

        /// <summary>
        /// Builds a record number as prefix, then the zero-padded counter, then suffix, with a
        /// total width of length. For example, prefix "WO", empty suffix, length 10 and a counter
        /// ending in "000000042" give "WO00000042". Null prefix or suffix throws at .Length.
        /// </summary>
        public static string GenerateCountNumber(string prefix, string suffix, string counterName, int length = 10)
        {
            if (string.IsNullOrEmpty(counterName))
            {
                throw new Exception(L.__("MUST_SPECIFY_A_COUNTER_NAME"));
            }

            using (var context = new NorbetraWebDataContext())
            {
                decimal locationId;
                ServerLogger.Log("GenerateCountNumber() - Getting server cLocationID...");
                // Uses the first active, undeleted server's number as the counter location key.
                locationId = context.Servers.FirstOrDefault(srv => srv.lActive != 0 && srv.lDeleted == 0).nServerNumber;
                ServerLogger.Log(string.Format("GenerateCountNumber() - Server cLocationID: {0}", locationId));

                // The prefix "annual" is replaced by the current UTC year. The stored counter is
                // reset to "0" if it was last updated in an earlier year, before the next value is
                // drawn.
                if (string.Compare(prefix, "annual", true) == 0)
                {
                    prefix = DateTime.UtcNow.Year.ToString();

                    var x = context.SystemCounters.Where(sc => sc.cLocationID == locationId.ToString() && sc.cTableName == counterName.ToUpper())
                        .FirstOrDefault();
                    if (x != null)
                    {
                        if (x.tUpdateTime.Year < DateTime.UtcNow.Year)
                        {
                            x.cCurrentCount = "0"; //reset value
                            x.Update();
                        }
                    }
                }

                // Computed after any "annual" replacement, so the year's four characters count
                // against the width.
                Int32 totalLen = prefix.Length + suffix.Length;
                string result;
                ServerLogger.Log(string.Format("GenerateCountNumber() - Getting next UID for counter {0} with cLocationID {1}...", counterName.ToUpper(), locationId));
                result = "";
                context.spl_NextUID(counterName, locationId.ToString(), false, ref result);
                ServerLogger.Log(string.Format("GenerateCountNumber() - spl_NextUID() returned {0}", result));
                // Keeps the last nine characters of the generated value, so the procedure must
                // return at least nine.
                result = result.Substring(result.Length - 9);

                // Pad with zero-characters
                string blank = prefix;
                int i;
                // Drops leading characters up to the first one greater than '0'. "000000042"
                // becomes "42", and an all-zero value becomes empty.
                for( i = 0; i < result.Length; i++ )
                    if( result[i] > '0' )
                        break;
                result = result.Substring( i < 0? 0: i );
                // Adds one zero per missing position: width 10, a two-character prefix and "42"
                // give 10 - 2 - 2 = 6 zeros. If the parts already exceed the width, no zeros are
                // added and nothing is cut.
                for( i = 0; i < (length - totalLen) - result.Length; i++ )
                    blank += "0";

                result = blank + result + suffix;
                return result;
            }
        }

        #endregion
    }



    /// <summary>
    /// Every message for the life of the process is appended to one static in-memory buffer. After
    /// each Log call, the whole buffer is rewritten to a file named by a session id taken from the
    /// UTC ticks when the type was first used.
    /// </summary>
    public class ServerLogger
    {
        private ServerLogger() {}

        private static readonly object objLock = new object();
        private static MemoryStream stream = new MemoryStream();
        private static long sessionId = DateTime.UtcNow.Ticks;

        private static byte[] GetBytes(string message)
        {
            // ASCII encoding turns any non-ASCII character into '?'.
            return System.Text.Encoding.ASCII.GetBytes(message);
        }

        public static void Log(Exception error)
        {
            // Data is appended through its ToString, so it contributes a type name rather than its
            // entries.
            string message =
                "Exception occured*************" + Environment.NewLine +
                        error.Message + Environment.NewLine +
                        error.StackTrace + Environment.NewLine +
                        error.TargetSite + Environment.NewLine +
                        error.Source + Environment.NewLine +
                        error.Data + Environment.NewLine;

            Log(message);
        }

        public static void Log(string message)
        {
            byte[] bytes = GetBytes(DateTime.Now.ToString() + " - " + DateTime.Now.Ticks + ":   " + message + Environment.NewLine);
            stream.Write(bytes, 0, bytes.Length);
            // Each call rewrites the full file, so the cost grows with everything logged so far.
            Serialize();
        }

        public static string GetString()
        {
            return System.Text.Encoding.ASCII.GetString(stream.ToArray());
        }

        public static void Serialize()
        {
            string dir = System.Web.Hosting.HostingEnvironment.MapPath("~/Logs");
            System.IO.Directory.CreateDirectory( dir );
            // The file sits under the application's ~/Logs folder, which is created if it is
            // missing.
            string file = dir + @"\metteam_server_log_" + sessionId +".txt";

            // Write errors are ignored, so logging never throws from here and the message stays
            // only in memory.
            try
            {
                
                lock( objLock )
                {
                    string buffer = GetString();
                    System.IO.File.WriteAllText(file, buffer );
                }
            }
            catch { }
        }

    }

}

namespace bravator.Localization
{
    /// <summary>
    /// A strategy class for managing the culture (language) the application is being viewed in.
    /// </summary>
    public class LocalizationService
    {
        /// <summary>
        /// The same key is used for the query string parameter, the session entry and the cookie
        /// name.
        /// </summary>
        private const string CULTURE_KEY = "lang";

        // Create a culture info to represent a sensible default
        static CultureInfo defaultCulture = new CultureInfo("en");

        /// <summary>
        /// Gets the sensible default culture to use if no culture information is found in the user's request
        /// </summary>
        /// <returns>The default culture</returns>
        public static CultureInfo GetDefaultCulture() { return defaultCulture; }

        /// <summary>
        /// Gets the user's current language/culture from their request or from the default if the user's language is
        /// unknown or unsupported.
        /// </summary>
        /// <returns> The culture for the user's request</returns>
        public static CultureInfo GetUserCulture()
        {
            // The culture is resolved in this order: query string, session, cookie,
            // Accept-Language header, and finally the default "en". Outside a request, the default
            // is returned.
            HttpContext context = HttpContext.Current;

            if(context == null) return defaultCulture;

            HttpRequest request = context.Request;

            // Look first in the querystring, ignore the cookie and session and header when this parameter is supplied
            if(!string.IsNullOrEmpty(request.QueryString[CULTURE_KEY]))
            {
                // An unknown culture name in the query string makes the CultureInfo constructor
                // throw CultureNotFoundException.
                CultureInfo info = new CultureInfo(request.QueryString[CULTURE_KEY]);

                return info;
            }
            //Check the session
            if(context.Session != null && context.Session[CULTURE_KEY] != null)
            {
                // The session entry must already hold a CultureInfo object. Any other type fails
                // this cast.
                return (CultureInfo) context.Session[CULTURE_KEY];
            }

            // Check the cookie
            HttpCookie cookie = request.Cookies[CULTURE_KEY];
            if(cookie != null && isSupportedLanguage(cookie.Value))
            {
                CultureInfo info = new CultureInfo(cookie.Value);

                return info;
            }

            // Get the culture from the user's request header
            string language = defaultCulture.TwoLetterISOLanguageName;

            if(request.UserLanguages != null)
            {
                // Header entries are tried in the order sent. Each is tried first as a full tag
                // with its priority removed, then as the part before the hyphen, so "fr-CA;q=0.8"
                // can yield "fr".
                foreach (string lang in request.UserLanguages)
                {
                    string userLang = stripPriority(lang);

                    if(isSupportedLanguage(userLang))
                    {
                        language = userLang;
                        break;
                    }

                    // Get the highest priority lang2 of lang1-lang2
                    int index = lang.IndexOf('-');
                    if(index != -1)
                    {
                        userLang = lang.Substring(0, index);

                        if(isSupportedLanguage(userLang))
                        {
                            language = userLang;
                            break;
                        }
                    }
                }
            }

            // If we can't find the language in the header then use the default
            CultureInfo userCulture = new CultureInfo(language);

            return userCulture;
        }

        /// <summary>
        /// Strips the priority from a culture string that comes from the accept-language header
        /// </summary>
        /// <param name="lang">A culture string e.g en-GB;q=1</param>
        /// <returns>The culture string without the priority, e.g en-GB</returns>
        private static string stripPriority( string lang )
        {
            // "en-GB;q=0.8" becomes "en-GB", and a value with no ';' is returned unchanged.
            int index = lang.IndexOf( ';' );

            if(index == -1) return lang;

            return lang.Substring(0, index);
        }
        
        /// <summary>
        /// Checks to see if the passed in culture is supported.
        /// </summary>
        /// <param name="userLang">The culture to check for (e.g. fr, en-CA)</param>
        /// <returns>True if this culture is supported, false otherwise</returns>
        private static bool isSupportedLanguage( string userLang )
        {
            return true;
        }

    }
}
