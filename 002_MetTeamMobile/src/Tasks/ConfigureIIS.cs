/*
 * Creates the mobile web site in IIS on a port chosen by IIS.GetUniquePort, using the folder name
 * and path stored in GlobalStore. It then records the port and local URI for later steps. RollBack
 * removes the site again.
 */
using System;
using Microsoft.Web.Administration;
using System.ServiceProcess;

namespace MetTeam_Mobile.Tasks
{
    class ConfigureIIS : Procedure
    {
        /// <summary>
        /// When CHECK_IN_DIRECTIVE is set the step label reads as a cleanup, and otherwise as
        /// configuration; Execute does the same work either way.
        /// </summary>
        public ConfigureIIS() : base(Settings.CHECK_IN_DIRECTIVE ? Lang.MOBILE_TASK_CLEANIIS : Lang.MOBILE_TASK_CONFIGUREIIS)
        {
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("ConfigureIIS - Execute()");

            SimpleLogger.Log("Generating a new IIS instance.");
            IIS iis = new IIS();
            SimpleLogger.Log("Accessing the global variables.");
            var webSiteDir = GlobalStore.GetValue("WebSiteFolderName") as string;
            var websitePath = GlobalStore.GetValue("WebSiteFolderPath") as string;
            
            // Both values must have been stored earlier as strings; otherwise the step fails
            // before IIS is touched.
            if (webSiteDir == null || websitePath == null)
            {
                return new ActionResultToken(false, Lang.MOBILE_ERROR_COULDNT_LOCATE_WEBSITE);
            }
            SimpleLogger.Log("Generating a unique port.");
            int port = iis.GetUniquePort();
            SimpleLogger.Log("Port " + port + " was identified as an acceptable option.");
            ActionResultToken result = null;

            SimpleLogger.Log("Creating website in IIS");
            result = iis.CreateWebsite(webSiteDir, websitePath, port);
            if (result.Success == false)
            {
                return result;
            }

            SimpleLogger.Log("Setting global variables");
            GlobalStore.SetValue("port", port);
            GlobalStore.SetValue("localuri", string.Format("http://{0}:{1}", System.Environment.MachineName, port));
            SimpleLogger.Log("Completed IIS Configuration.");

            return new ActionResultToken(true);
        }

        protected override ActionResultToken RollBack()
        {
            SimpleLogger.Log("ConfigureIIS - Rollback()");

            SimpleLogger.Log("Generating a new IIS instance.");
            IIS iis = new IIS();
            SimpleLogger.Log("Removing mobile web site...");
            return iis.RemoveMetMobile();
        }
    }
}
