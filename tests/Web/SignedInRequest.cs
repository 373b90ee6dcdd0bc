using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Helpers;
using bravator.Models;
using Newtonsoft.Json.Linq;

namespace Tests.Web
{
    // What the controller tests share: a request signed in as admin, a controller of that request with a posted form,
    // the JSON an action answers, and the text of what a print sends.
    static class SignedInRequest
    {
        // The request of a web application at "/" in 001_bravator: its application path (HtmlGridHelper builds its store's
        // address from it), its paths mapped to the folder's files, and what its response sends kept.
        public class WorkerRequest : System.Web.Hosting.SimpleWorkerRequest
        {
            public static readonly string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(WorkerRequest).Assembly.Location), "..", "..", "001_bravator"));
            public static WorkerRequest Last;
            public readonly MemoryStream Sent = new MemoryStream();
            public WorkerRequest(string page = "", string query = "") : base("/", root, page, query, TextWriter.Null) { Last = this; }
            public override string MapPath(string virtualPath) { return Path.Combine(root, virtualPath.TrimStart('/')); }
            public override void SendResponseFromMemory(byte[] data, int length) { Sent.Write(data, 0, length); }
        }

        // Signed in as admin (the session's user, as after LogOn) in the facility and mode given, on a request for
        // http://localhost/<path>?<query>.
        public static void SignedIn(Action test, string path, string query = "", ModuleType mode = ModuleType.METTeam, decimal facility = 1)
        {
            var context = new HttpContext(new WorkerRequest(path, query));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
                user.SetActiveFacility(facility);
                context.Session["user"] = user;
                context.Session["ApplicationMode"] = mode;
                test();
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        // A controller of the request, with the posted form as its values.
        public static T Posting<T>(string form = "") where T : Controller, new()
        {
            var controller = new T();
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(HttpContext.Current), new RouteData(), controller);
            controller.ValueProvider = new FormCollection(HttpUtility.ParseQueryString(form));
            return controller;
        }

        public static ActionResult Post<T>(string form, Func<T, FormCollection, ActionResult> action) where T : Controller, new()
        {
            return action(Posting<T>(form), new FormCollection(HttpUtility.ParseQueryString(form)));
        }

        public static JObject Reply(ActionResult result)
        {
            return JObject.FromObject(((JsonResult)result).Data);
        }

        // The file of the view that an action's result renders, found as MVC's WebForm view engine finds it, among
        // 001_bravator's files (null when there is none).
        public static string ViewFile(Controller controller, string action, ActionResult result)
        {
            var route = new RouteData();
            route.Values["controller"] = controller.GetType().Name.Replace("Controller", "");
            route.Values["action"] = action;
            string name = ((ViewResult)result).ViewName;
            var found = new FilesViewEngine().FindView(new ControllerContext(controller.ControllerContext.HttpContext, route, controller),
                string.IsNullOrEmpty(name) ? action : name, null, false);
            return found.View == null ? null : ((WebFormView)found.View).ViewPath;
        }

        class FilesViewEngine : WebFormViewEngine
        {
            public FilesViewEngine() { ViewLocationCache = DefaultViewLocationCache.Null; }
            protected override bool FileExists(ControllerContext context, string virtualPath) { return System.IO.File.Exists(Path.Combine(WorkerRequest.root, virtualPath.TrimStart('~', '/'))); }
        }

        // Sets a system default (adding it when missing), as the System Defaults screen does.
        public static void SetDefault(string property, string value)
        {
            var row = SystemDefault.GetList(true).FirstOrDefault(d => d.cProperty == property) ?? new SystemDefault { cProperty = property };
            row.cValue = value;
            row.lActive = -1;
            if (row.nSystemDefaultUID > 0) row.Update(); else row.Insert();
            SystemDefaultHelper.RefreshValues();
        }

        // A password encrypted as the sign-in page sends it: RSA with the server's client key, in hex.
        public static string AsTheSignInPageSends(string password)
        {
            string key = Encryption.GetClientRSAKey();
            using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsa.ImportParameters(new System.Security.Cryptography.RSAParameters { Modulus = Enumerable.Range(0, key.Length / 2).Select(i => Convert.ToByte(key.Substring(i * 2, 2), 16)).ToArray(), Exponent = new byte[] { 1, 0, 1 } });
                return string.Concat(rsa.Encrypt(Encoding.ASCII.GetBytes(password), false).Select(b => b.ToString("X2")));
            }
        }

        // The text of a PDF's pages: the report renderer's stand-in writes each line as one string.
        public static string PdfText(byte[] pdf)
        {
            var reader = new iTextSharp.text.pdf.PdfReader(pdf);
            var text = new StringBuilder();
            for (int i = 1; i < reader.XrefSize; i++)
            {
                var stream = reader.GetPdfObject(i) as iTextSharp.text.pdf.PrStream;
                if (stream != null) text.Append(Encoding.ASCII.GetString(iTextSharp.text.pdf.PdfReader.GetStreamBytes(stream)));
            }
            return text.ToString();
        }

        // The text of the PDF the last request's response sent.
        public static string Printed()
        {
            if (HttpContext.Current != null) HttpContext.Current.Response.Flush();
            return PdfText(WorkerRequest.Last.Sent.ToArray());
        }
    }
}
