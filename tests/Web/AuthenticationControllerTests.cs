using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using bravator.Controllers;
using bravator.Helpers;
using bravator.Models;
using Xunit;
using static Tests.Web.SignedInRequest;

namespace Tests.Web
{
    // The sign-in page's job: the password goes RSA-encrypted under the public key the page gets
    // from Encryption, and LogOn answers Success, or ErrMsg, against the seeded database.
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class AuthenticationControllerTests
    {
        static object Reply(string userName, string password)
        {
            var context = new HttpContext(new HttpRequest("", "http://localhost/Authentication/LogOn", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                string sent = SignedInRequest.AsTheSignInPageSends(password);
                var controller = new AuthenticationController();
                controller.ControllerContext = new ControllerContext(new HttpContextWrapper(context), new RouteData(), controller);
                object data = ((JsonResult)controller.LogOn(new LogOnModel { UserName = userName, Password = sent })).Data;
                return data.GetType().GetProperty((bool)data.GetType().GetProperty("Success").GetValue(data) ? "UserName" : "ErrMsg").GetValue(data);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        [Fact]
        public void SeededAdministratorSignsInUnderTheTrialAndAWrongPasswordIsRefused()
        {
            // Application_Start stores the server record, whose date starts the trial, before any sign-in.
            Server.Retrieve();
            Assert.Equal("admin", Reply("admin", "admin"));
            Assert.Equal("INVALID_USER_NAME_OR_PASSWORD_MSG", Reply("admin", "wrong"));
        }

        // A password stored under a legacy hash (one of those LegacyHashPassword lists) still signs in, and is stored
        // again under the new hash.
        [Fact]
        public void APasswordStoredUnderALegacyHashSignsInAndIsHashedAnew()
        {
            Server.Retrieve();
            Action<string> store = password => SignedIn(() =>
            {
                var admin = User.Retrieve(1);
                admin.cPassword = password;
                admin.Update();
            }, "Authentication/LogOn");
            store(User.LegacyHashPassword("admin", 1).Split(';')[1]);
            try
            {
                Assert.Equal("INVALID_USER_NAME_OR_PASSWORD_MSG", Reply("admin", "wrong"));
                Assert.Equal("admin", Reply("admin", "admin"));
                Assert.Equal(User.HashPassword("admin", 1), User.Retrieve(1).cPassword);
            }
            finally
            {
                store(User.HashPassword("admin", 1));
            }
        }

        // Under Windows authentication a new session after a signed-in one ended starts at the log-off page, which
        // Global.asax's Session_Start runs as Authentication/LogOffRedirect.
        [Fact]
        public void LogOffRedirectOpensTheLogOffPage()
        {
            SignedIn(() =>
            {
                var authentication = Posting<AuthenticationController>();
                Assert.Equal("~/Views/Authentication/LogOffRedirect.aspx", ViewFile(authentication, "LogOffRedirect", authentication.LogOffRedirect()));
            }, "Authentication/LogOffRedirect");
        }

        // An action that asks for a signed-in user (AuthenticationRequired) sends a visitor who is not signed in to the
        // sign-in page, which goes back to the action once signed in.
        [Fact]
        public void AnActionForSignedInUsersSendsAVisitorToTheSignInPage()
        {
            SignedIn(() =>
            {
                HttpContext.Current.User = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity(""), new string[0]);
                new AuthenticationRequiredAttribute().OnActionExecuting(new ActionExecutingContext(Posting<HomeController>().ControllerContext,
                    new ReflectedActionDescriptor(typeof(HomeController).GetMethod("Index"), "Index", new ReflectedControllerDescriptor(typeof(HomeController))), new System.Collections.Generic.Dictionary<string, object>()));
                Assert.Equal("/Authentication/LogOn?ReturnUrl=%2fAsset", HttpContext.Current.Response.RedirectLocation);
            }, "Asset");
        }
    }
}
