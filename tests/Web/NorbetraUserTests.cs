/*
 * Builds a bare HttpContext with an in-process session, makes it HttpContext.Current, and walks
 * one sign-in through a one-seat trial licence. With no user in the session the current user is
 * NullUser; once a NorbetraUser is stored in Session["user"], its access token is mirrored into
 * Session["auth_token"], and that token reserves the seat and later releases it.
 * HttpContext.Current is cleared in finally, because NorbetraUser.CurrentUser is read through it
 * statically.
 */
using System.IO;
using System.Web;
using System.Web.SessionState;
using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // AuthenticationController.LogOn keeps the NorbetraUser in Session["user"] and reserves the
    // licence seat under its access token; LogOff releases the seat under Session["auth_token"].
    [Collection("SqlServer"), Trait("Host", "AspNet")] // sets HttpContext.Current: run apart, see .ci/test
    public class NorbetraUserTests
    {
        [Fact]
        public void SignInUsersAccessTokenHoldsTheSeatThatTheSessionReleases()
        {
            // The last argument gives the trial a single seat, so one reservation leaves none
            // free.
            NorbetraLicense trial = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, true, null, 1);
            var context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
            try
            {
                // With nothing in Session["user"], CurrentUser is the shared NullUser, which has
                // no token.
                Assert.Same(NorbetraUser.NullUser, NorbetraUser.CurrentUser);
                Assert.Null(NorbetraUser.CurrentUser.GetAccessToken());

                // Set before the seat is reserved; the usage record reads its UTC offset from this
                // session value.
                context.Session["timezoneoffset"] = "-300";
                var earlier = new NorbetraUser(new User { nUserUID = 7, cUsername = "admin" });
                // Two users with the same id and name still get different tokens, so a token
                // belongs to one sign-in, not to a user id.
                var user = new NorbetraUser(new User { nUserUID = 7, cUsername = "admin" });
                context.Session["user"] = user;
                string token = user.GetAccessToken();
                Assert.Same(user, NorbetraUser.CurrentUser);
                Assert.NotEqual(earlier.GetAccessToken(), token);
                // GetAccessToken also stores its token in the session, where the release below
                // reads it.
                Assert.Equal(token, context.Session["auth_token"]);

                trial.ReserveLicense(token, user.nUserUID);
                Assert.Equal(0, trial.GetAvailableLicenseCount());
                Assert.Equal(-300, trial.GetLicenseUsageData(token).UtcOffsetMinutes);
                // Releasing under the session's token hands back the id of the user who held the
                // seat, and the seat becomes free again.
                Assert.Equal(7m, trial.ReleaseLicense((string)context.Session["auth_token"]));
                Assert.Equal(1, trial.GetAvailableLicenseCount());
            }
            finally
            {
                HttpContext.Current = null;
            }
        }
    }
}
