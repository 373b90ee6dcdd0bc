/*
 * Creates, starts and removes IIS sites through one shared ServerManager. GetUniquePort supplies a
 * free port and BuildName supplies a site name. CreateWebsite binds them to a new site that has
 * its own application pool and Windows-only authentication, and StartSite then starts that site by
 * exact name. RemoveMetMobile deletes every site and pool whose name contains "MetTeam-Mobile",
 * which covers BuildName's names and the pools CreateWebsite derives from them. Edits stay in the
 * ServerManager until CommitChanges, which CreateWebsite and RemoveMetMobile call themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Web.Administration;
using System.ServiceProcess;
using System.Security.Principal;

namespace MetTeam_Mobile
{
    public class IIS
    {
        private ServerManager manager;

        /// <summary>
        /// Any failure opening the IIS configuration is thrown on to the caller, so no IIS object
        /// exists without a manager.
        /// </summary>
        public IIS()
        {
            try
            {
                manager = new ServerManager();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetUniquePort()
        {
            // Get ports
            List<string> sites = new List<string>();

            // Binding strings take the form "address:port:host", for example "*:8080:", so each
            // port appears right after a colon.
            foreach (Site site in manager.Sites)
                foreach (Binding bind in site.Bindings)
                    sites.Add(bind.BindingInformation);

            // Get a new port
            Random rand = new Random();
            int newPort = rand.Next(9999); // range: 0 - 9998

            // Check to see if new port is being used
            int iterations = 1000;
            // At most 1000 consecutive candidates are tried from the random start, wrapping from
            // 9998 to 0 (9998, 0, 1, ...). If every one is taken, the method throws.
            while (iterations-- > 0)
            {
                bool isUsed = false;
                // This is a substring test, so a candidate of 80 also counts as taken when a
                // binding reads "*:8080:".
                foreach (string site in sites)
                    if (site.Contains(":" + newPort))
                    {
                        isUsed = true;
                        break;
                    }

                if (isUsed == false)
                    return newPort;

                newPort = (newPort + 1) % 9999;
            }

            throw new Exception("No suitable port could be found for MetTeam Mobile. Please contact a local administrator to resolve the problem.");
        }

        public static string BuildName()
        {
            // MetTeam-Mobile-[##]
            string mobile = "MetTeam-Mobile";
            int num;

            // Get a number from the date
            DateTime date = DateTime.UtcNow;
            // Every result starts with "MetTeam-Mobile-", the text RemoveMetMobile searches for,
            // followed by the sum of these UTC date and time parts.
            num = (date.Year + DateTime.UtcNow.Month + DateTime.UtcNow.Day + DateTime.UtcNow.Hour + DateTime.UtcNow.Minute + DateTime.UtcNow.Millisecond);
            return mobile + "-" + num;
        }

        public ActionResultToken CreateWebsite(string name, string physicalPath, int port = 80)
        {
            if (name == null)
                return new ActionResultToken(false, "IIS website name was not supplied. Cannot create a null website.");

            // The binding "*:" + port + ":" listens on all addresses with no host name, so port
            // 8123 gives "*:8123:". The pool is named name + "AppPool".
            try
            {
                // Create Site
                Site website = manager.Sites.Add(name, "http", "*:" + port + ":", physicalPath);
                SimpleLogger.Log("IIS: Site Created");

                // Create App Pool
                ApplicationPool applicationPool = manager.ApplicationPools.Add(name + "AppPool");
                SimpleLogger.Log("IIS: AppPool Created");

                applicationPool.ManagedRuntimeVersion = "v4.0";
                applicationPool.ManagedPipelineMode = ManagedPipelineMode.Integrated;
                applicationPool.ProcessModel.IdentityType = ProcessModelIdentityType.LocalSystem;
                applicationPool.Enable32BitAppOnWin64 = true;
                SimpleLogger.Log("IIS: AppPool Configured");

                // Configure Site
                website.ApplicationDefaults.ApplicationPoolName = applicationPool.Name;
                SimpleLogger.Log("IIS: Site AppPool Configured");

                // Passing the site name as the location scopes both authentication sections to
                // this site alone. Anonymous access is turned off, and Windows authentication is
                // turned on in kernel mode with extended-protection token checking set to None.
                Configuration config = manager.GetApplicationHostConfiguration();
                ConfigurationSection anonConfigSection = config.GetSection("system.webServer/security/authentication/anonymousAuthentication", name);
                anonConfigSection["enabled"] = false;
                SimpleLogger.Log("IIS: Disabled Anonymous Authentication");

                ConfigurationSection winConfigSection = config.GetSection("system.webServer/security/authentication/windowsAuthentication", name);
                winConfigSection["enabled"] = true;
                winConfigSection["useKernelMode"] = true;
                ConfigurationElement extProtSection = winConfigSection.GetChildElement("extendedProtection");
                extProtSection.SetAttributeValue("tokenChecking", "None");
                SimpleLogger.Log("IIS: Enabled Windows Authentication");

                // Nothing above reaches the server configuration before this call. Any exception
                // up to here returns a failed token carrying its message.
                manager.CommitChanges();
                SimpleLogger.Log("IIS: Commited Changes");
            }
            catch (Exception e)
            {
                return new ActionResultToken(false, e.Message);
            }

            return new ActionResultToken(true, null);
        }

        public ActionResultToken StartSite(string website)
        {
            if (website == null)
                return new ActionResultToken(false, "No website was specified. Cannot start a null website!");

            // Start Site
            foreach (Site s in manager.Sites)
            {
                SimpleLogger.Log("   Found Site: " + s.Name);
                // The name must match exactly, case included. The first match is started, and
                // every site examined is logged.
                if (s.Name == website)
                {
                    SimpleLogger.Log("       Starting Site.");
                    s.Start();
                    return new ActionResultToken(true, null);
                }
            }

            return new ActionResultToken(false, "Couldn't find application in collection of IIS sites. Could not start site.");
        }

        /// <summary>
        /// This method will remove any MET/TEAM™ Mobile sites in IIS this
        /// it should be used sparingly.... like when the entire package is
        /// going to be thrown out.
        /// </summary>
        /// <returns></returns>
        public ActionResultToken RemoveMetMobile()
        {
            String pattern = "MetTeam-Mobile";
            List<Site> SitesToRemove = new List<Site>();
            List<ApplicationPool> PoolsToRemove = new List<ApplicationPool>();

            // Matches are gathered first and removed afterwards, so no collection is changed while
            // it is being enumerated.
            foreach (Site s in manager.Sites)
            {
                // Contains is case-sensitive and matches anywhere, so a site "MetTeam-Mobile-4321"
                // and its pool "MetTeam-Mobile-4321AppPool" both qualify.
                if( s.Name.Contains(pattern) )
                {
                    SitesToRemove.Add(s);
                }
            }

            foreach (ApplicationPool ap in manager.ApplicationPools)
            {
                if (ap.Name.Contains(pattern))
                {
                    PoolsToRemove.Add(ap);
                }
            }

            foreach (Site tbr in SitesToRemove)
            {
                manager.Sites.Remove(tbr);            
            }
            foreach (ApplicationPool tbr in PoolsToRemove)
            {
                manager.ApplicationPools.Remove(tbr);
            }

            // One commit writes all removals. Nothing here catches exceptions, so a failure
            // reaches the caller; otherwise the result is always success.
            manager.CommitChanges();
            return new ActionResultToken(true, null);
        }
    }
}
