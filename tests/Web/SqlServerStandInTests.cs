using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using bravator.Helpers;
using bravator.Models;
using Xunit;

namespace Tests.Web
{
    // Starts the SQL Server stand-in (stubs/SqlServer) with the shipped schema on the loopback port
    // that MetTrack_Dev names (tests/App.config), and stops it after the tests.
    public sealed class SqlServerStandIn : IDisposable
    {
        readonly Process server;

        public SqlServerStandIn()
        {
            // Under Mono, once a test sets HttpContext.Current, configuration is read through
            // ASP.NET's host, which needs the domain to name an application.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            string port = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString).DataSource.Split(',')[1];
            string root = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SqlServerStandIn).Assembly.Location), "..", ".."));
            server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}/stubs/SqlServer/bin/SqlServer.dll\" {1} \"{0}/001_bravator/App_Data/schema.sql\"", root, port))
            { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine(); // it says it listens once the schema is built
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit();
        }
    }

    // Tests that reach the database (Licensing reads it at its first use) share one stand-in.
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerStandIn> { }

    [Collection("SqlServer")]
    public class SqlServerStandInTests
    {
        [Fact]
        public void CategoryIsInsertedListedUpdatedRetrievedAndDeletedThroughItsProcedures()
        {
            // As the background tasks do (CompassController): the user rides on the thread.
            var user = new NorbetraUser(new User { nUserUID = 1, cUsername = "admin" });
            user.SetActiveFacility(1);
            Thread.CurrentPrincipal = new PrincipalWrapper(user);
            try
            {

                var category = new Category { cDescription = "Torque", cCode = "TQ" };
                decimal key = category.Insert();
                Assert.Equal(key, Category.GetList().Single(c => c.cCode == "TQ").nCategoryUID);

                category.cDescription = "Torque wrench";
                category.Update();
                Assert.Equal("Torque wrench", Category.Retrieve(key).cDescription);

                // Nothing points at it, so it is marked deleted and no longer listed.
                Assert.Equal(0, category.Delete());
                Assert.Equal(1, Category.Retrieve(key).lDeleted);
                Assert.DoesNotContain(Category.GetList(true), c => c.nCategoryUID == key);
            }
            finally
            {
                Thread.CurrentPrincipal = null;
            }
        }

        // Sign-in's password key is named after the database identifier that SqlHelper reads.
        [Fact]
        public void SqlHelperReadsTheDatabaseIdentifier()
        {
            var read = typeof(Licensing).GetMethod("getDatabaseIdentifier", BindingFlags.NonPublic | BindingFlags.Static);
            string id = (string)read.Invoke(null, null);
            Assert.Matches("^[0-9A-F]{32}$", id);
            Assert.Equal(id, (string)read.Invoke(null, null));
        }

        [Fact]
        public void ApplicationStartReadsDefaultsAndUciCacheAndStoresOneServerRecord()
        {
            SystemDefaultHelper.RefreshValues();
            Assert.False(SystemDefault.IsActive("Login - Use Windows Authentication"));
            UCIData.InitializeCache();
            // The first start stores the server record; the next one reads it back instead.
            Server first = Server.Retrieve();
            Assert.Equal(first.nServerNumber, Server.Retrieve().nServerNumber);
        }
    }
}
