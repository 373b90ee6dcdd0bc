namespace bravator
{
	// Statics, Imports, Table of Contents, etc, removed to body due to schema errors


	#region "Statics, Imports, Table of Contents, etc."

	using System;
	using System.CodeDom;
	using System.Configuration;
	using System.Diagnostics;
	using System.Globalization;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Web;
	using System.Web.Helpers;
	using System.Web.Security;
	using System.Web.Caching;
	using System.Web.Mvc;
	using System.Web.Routing;
	using System.Threading;
	using System.Web.Configuration;
	using System.IO;
	using bravator.Helpers;
	using bravator.Models;
	using System.Transactions;
	using System.Data.SqlClient;
	using System.Xml.Serialization;
	using System.Net.Mail;
	using System.Drawing.Printing;
	using System.Drawing.Imaging;
	using System.DirectoryServices;
    using Newtonsoft.Json;
	#endregion

	// Note: For instructions on enabling IIS6 or IIS7 classic mode,
	// visit http://go.microsoft.com/?LinkId=9394801
	public class MvcApplication : System.Web.HttpApplication
	{
		#region "Application/Session/Application Error Events"

        /// <summary>
        /// Set when a signed-in session ends (or Session_End fails); the next Session_Start under
        /// Windows authentication clears it and forces a log-off.
        /// </summary>
        private static bool logOffId = false;

        /// <summary>
        /// Created in Application_Start and disposed in Application_End.
        /// </summary>
        private static System.Timers.Timer logFlushTimer;

        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Keeps favicon and .axd handler requests out of MVC routing.
            routes.IgnoreRoute("favicon.ico");
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // bravator Route
            routes.MapRoute("Default", "{controller}/{action}/{id}", //custom route
              new { controller = "Home", action = "Index", id = UrlParameter.Optional }
            );
        }
        #region "Methods"
		/// <summary>
		/// Runs once per new session and may end the request before any controller runs.
		/// </summary>
		protected void Session_Start(object sender, System.EventArgs e)
		{
			// Code that runs when a new session is started
			var sid = Session.SessionID;
			Trace.TraceInformation("Session_Start: {0}", sid);
            Trace.TraceInformation("Url: {0}", Request.Path);
			int timeout = bravator.Helpers.Config.GetSessionTimeout();
			Session.Timeout = timeout;

            bool authenticationRequired = bravator.Models.SystemDefault.IsActive("Login - Use Windows Authentication");

            if (authenticationRequired && logOffId )
            {
                Licensing.ReleaseLicense(ApplicationMode.Current, (string)Session["auth_token"]);  // release previous license
                Licensing.CleanupExpiredLicenses();

                // Logoff and redirect to login page.
                System.Web.HttpContextWrapper lContext = new HttpContextWrapper(Context);
                var rd = new RouteData();
                rd.Values.Add("controller", "Authentication");
                rd.Values.Add("action", "LogOffRedirect");

                IController c = new bravator.Controllers.AuthenticationController();
                var rc = new RequestContext(lContext, rd);
                c.Execute(rc);
                Trace.TraceInformation("Session_Start calling Response.End()");
                // The flag is cleared before Response.End, because Response.End aborts the thread
                // and nothing after it runs.
                logOffId = false;
                Response.End();
            }
            // Remote sessions expire after one minute and are marked so that Session_End skips the
            // licence release.
            if (Request.Path.Contains("/Remote") == true)
            {
                Session["remote"] = true;
                Session.Timeout = 1;
            }
        }

        /// <summary>
        /// Session_End raises no Request or Response, so it works only from session values.
        /// </summary>
        protected void Session_End(Object sender, EventArgs e)
        {
            Trace.TraceInformation("Session_End: {0}", Session.SessionID);
            try
            {
                if (Session["remote"] != null)
                    return;

                if (Session["auth_token"] != null)
                {
                    // A signed-in session has ended: the next session start logs off, whether or not the
                    // release below succeeds (under Mono it runs inside the log-off request and succeeds).
                    logOffId = true;
                    Licensing.ReleaseLicense(ApplicationMode.Current, (string)Session["auth_token"]);  // release license
                }
            }
            catch (Exception ex)
            {
                // When the release fails, expired licences are swept and the next session start is
                // flagged to log off.
                Trace.TraceInformation("Session_End: {0}", ex.Message);
                Licensing.CleanupExpiredLicenses();
                logOffId = true;
            }
        }

        protected void Application_BeginRequest()
		{
			HttpContext lContext = HttpContext.Current;

			// Responses are made uncacheable only when the request is local and a debugger is
			// attached.
			bool debug = lContext.Request.IsLocal && System.Diagnostics.Debugger.IsAttached;

			if (lContext.Request.QueryString.ToString().Contains("favicon"))
			{
				// Do Nothing
			}
			else
			{
				if (debug)
				{
					lContext.Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));
					lContext.Response.Cache.SetValidUntilExpires(false);
					lContext.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
					lContext.Response.Cache.SetCacheability(HttpCacheability.NoCache);
					lContext.Response.Cache.SetNoStore();
				}

				// Sets the language only once per session, storing the default culture and a
				// "lang" cookie with its two-letter code, e.g. "en".
				if (lContext.Session != null && lContext.Session["lang"] == null)
				{
					CultureInfo UserCulture = bravator.Localization.LocalizationService.GetUserCulture();
					CultureInfo DefaultCulture = bravator.Localization.LocalizationService.GetDefaultCulture();
					System.Threading.Thread.CurrentThread.CurrentCulture = DefaultCulture;
					System.Threading.Thread.CurrentThread.CurrentUICulture = DefaultCulture;
					lContext.Session["lang"] = DefaultCulture;
					lContext.Response.Cookies.Add(new System.Web.HttpCookie("lang", DefaultCulture.TwoLetterISOLanguageName));
				}

				// For reading request body
				if (Request.Path.ToLower().Contains("/remote"))
				{
					var body = lContext.Request.InputStream;
				}
			}
		}

		protected void Application_Start()
		{
			Trace.TraceInformation("MvcApplication_Start");

			// Areas register before the default route so their routes are matched first.
			AreaRegistration.RegisterAllAreas();
			RegisterGlobalFilters(GlobalFilters.Filters);
			RegisterRoutes(RouteTable.Routes);

			// allows view model binding with JSON data requests
			// to controller actions, e.g. to allow headers as 
			// parsed input to server
			ValueProviderFactories.Factories.Add(
			  new JsonValueProviderFactory());

			// replace the model metadata provider with a custom one
			// that will retrieve, if it exists, the default alias name
			// from the database for the given property (viewModel field)
			ModelMetadataProviders.Current =
			  new CustomModelMetadataProvider();

			// The flag is true only for the nullable types.
			ModelBinders.Binders.Add(typeof(decimal), new DecimalModelBinder(false));
			ModelBinders.Binders.Add(typeof(Nullable<decimal>), new DecimalModelBinder(true));
			ModelBinders.Binders.Add(typeof(string), new TrimModelBinder());

			ModelBinders.Binders.Add(typeof(double), new DoubleModelBinder(false));
			ModelBinders.Binders.Add(typeof(Nullable<double>), new DoubleModelBinder(true));

			#region "Memory Logging"
			float flushMinutes;
			// Parsed with the server's current culture. A missing, unparsable, zero or negative
			// value falls back to 0.1 minutes, so 0.1 × 60 × 1000 = 6000 ms; 5 gives 300000 ms.
			if (!float.TryParse(System.Configuration.ConfigurationManager.AppSettings["MinutesToWriteLog"], out flushMinutes) || flushMinutes <= 0)
				flushMinutes = 0.1f;
			logFlushTimer = new System.Timers.Timer(flushMinutes * 60 * 1000);
			// Elapsed fires on a thread-pool thread with no HttpContext.
			logFlushTimer.Elapsed += FlushMemoryLog;
			logFlushTimer.Start();
			#endregion

			SystemDefaultHelper.RefreshValues();
			UCIData.InitializeCache();
			bravator.Models.Server.Retrieve();
		}

		protected void Application_End()
		{
			Trace.TraceInformation("Application_End");

			// Flushes first so entries logged since the last tick reach disk before the timer
			// stops.
			FlushMemoryLog(null, null);
			// Teardown logging timer
			logFlushTimer.Stop();
			logFlushTimer.Close();
			logFlushTimer.Dispose();
		}

		protected void Application_Error(System.Object sender, System.EventArgs e)
		{
			Exception ex = Server.GetLastError();

			// Route data is passed only when an MVC handler served the request; otherwise it is
			// null.
			MvcHandler mvcHandler = HttpContext.Current.CurrentHandler as MvcHandler;
			RouteData routeData = null;

			if (mvcHandler != null)
			{
				routeData = mvcHandler.RequestContext.RouteData;
			}
			Logger.Log(ex, Context, routeData);

		}
		#endregion

		#region "Memory Logging"
			/// <summary>
			/// The signature matches ElapsedEventHandler, so this can serve as the timer handler
			/// and also be called directly with nulls.
			/// </summary>
			protected void FlushMemoryLog(Object o, EventArgs e)
		{
			Logger.Flush();
		}

		#endregion
		#endregion
	}
}
