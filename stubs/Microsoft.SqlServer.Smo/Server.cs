// Stands in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo), whose client runs only on Windows:
// the one member the mobile tool calls (SQLHelper.IsSqlServerExpressEdition), Server.Edition, read over
// System.Data.SqlClient from the server itself (SERVERPROPERTY('Edition')), signed in as SMO signs in by default,
// with the Windows account running the tool.
using System;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        readonly string name;

        /// <summary>The server (instance) of that name, as "MACHINE" or "MACHINE\INSTANCE".</summary>
        public Server(string name)
        {
            this.name = name;
        }

        /// <summary>The server's edition, e.g. "Express Edition (64-bit)".</summary>
        public string Edition
        {
            get
            {
                var builder = new SqlConnectionStringBuilder { DataSource = name, IntegratedSecurity = true };
                using (var connection = new SqlConnection(builder.ToString()))
                using (var command = new SqlCommand("SELECT SERVERPROPERTY('Edition')", connection))
                {
                    connection.Open();
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
        }
    }
}
