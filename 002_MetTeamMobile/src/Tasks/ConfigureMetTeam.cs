/*
 * Rewrites the site's Web.config for mobile use. It needs the restored database name "newDbName"
 * (set by ConfigureSQL), the instance name "SqlInstance" and a WebConfig object under
 * "MET-TEAM.Web.Config" in GlobalStore. Execute points each connection string except the one named
 * ADCONNECTION at the local database with Windows authentication. It also strips the
 * authentication and authorization elements under system.web and appends mobile-specific keys to
 * appSettings. The document is loaded from cfg.file, saved to cfg.fullPath, and the saved file is
 * then marked hidden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using MetTeam_Mobile.Helpers;
using System.Data.SqlClient;

namespace MetTeam_Mobile.Tasks
{
    class ConfigureMetTeam : Procedure
    {
        public ConfigureMetTeam() : base(Lang.MOBILE_TASK_CONFIGURE_TEAM)
        { 
        }

        protected override ActionResultToken Execute()
        {
            SimpleLogger.Log("ConfigureMetTeam - Execute()");

            string dbName = GlobalStore.GetValue("newDbName") as string;

            // Null and empty names both fail the step before Web.config is read, so the file is
            // not partly rewritten.
            if (string.IsNullOrEmpty(dbName))
            {
                SimpleLogger.Log("Couldn't locate the new database name.");
                return new ActionResultToken(false, Lang.MOBILE_ERROR_COULDNT_LOCATE_DATABASE);
            }

            // With instance "PC\SQLEXPRESS" and name METMOBILE, this gives "Data
            // Source=PC\SQLEXPRESS;Initial Catalog=METMOBILE;Integrated Security=SSPI".
            string cnString = "Data Source=" + GlobalStore.GetValue("SqlInstance") + ";Initial Catalog=" + dbName + ";Integrated Security=SSPI";

            SimpleLogger.Log("Checking for Web.Config");
            WebConfig cfg = GlobalStore.GetValue("MET-TEAM.Web.Config") as WebConfig;
            // located Web.config, read the contents!
            if (cfg == null)
            {
                return new ActionResultToken(false, Lang.MOBILE_ERROR_COULDNT_LOCATE_WEB_CONFIG);
            }

            SimpleLogger.Log("Found Web.Config! Traversing the XML");
            var xml = XDocument.Load(cfg.file);
            SimpleLogger.Log("XML Loaded, replacing connection strings...");
            // Matches add elements under any connectionStrings descendant of configuration, not
            // only its direct child.
            var connectionStrings = (from configuration
                                                      in xml.Descendants("configuration")
                                                          .Descendants("connectionStrings")
                                                          .Descendants("add")
                                                      select configuration);

            // Names are compared after ToUpper, so "ADConnection" and "adconnection" are both left
            // untouched.
            foreach (var prop in connectionStrings)
            {
                // skip connection strings that belong to active directory user management.
                if (prop.Attribute("name").Value.ToUpper() == "ADCONNECTION")
                {
                    continue;
                }

                prop.SetAttributeValue("connectionString", cnString);
            }

            // remove web.config forms authentication (this is done to seamlessly switch between desktop and mobile editions)
            List<XElement> authentications = (from auth
                                                               in xml.Descendants("configuration")
                                                                  .Descendants("system.web")
                                                                  .Elements("authentication")
                                              select auth).ToList();
            // ToList materialises the matches first, because removing elements while a lazy query
            // is still walking the tree would disturb the enumeration.
            foreach (XElement el in authentications)
            {
                el.Remove();
            }

            List<XElement> authorizations = (from auth
                                                               in xml.Descendants("configuration")
                                                                  .Descendants("system.web")
                                                                  .Elements("authorization")
                                              select auth).ToList();
            foreach (XElement el in authorizations)
            {
                el.Remove();
            }

            SimpleLogger.Log("Setting Web.Config to Mobile Mode...");
            // Only the first appSettings element directly under configuration receives the new
            // keys.
            var appSettings = xml
                .Descendants("configuration")
                .Elements("appSettings").Select(configuration => configuration)
                .FirstOrDefault();

            {
                // MobileInstance is added with a key and no value attribute.
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "MobileInstance");
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "checkOutUTC");
                // The UTC time of this run, written in 24-hour yyyy-MM-dd HH:mm:ss form.
                addedElement.SetAttributeValue("value", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "parentUri");
                addedElement.SetAttributeValue("value", Settings.AppURI);
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "checkoutPackage");
                addedElement.SetAttributeValue("value", Settings.nPackageUID);
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "encuser");
                addedElement.SetAttributeValue("value", Settings.EncUserUID);
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "encpass");
                addedElement.SetAttributeValue("value", Settings.EncUserKey);
                appSettings.Add(addedElement);
            }
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "mobileId");
                // A new ID from SQLHelper.GenerateMobileID is written on each run.
                addedElement.SetAttributeValue("value", SQLHelper.GenerateMobileID());
                appSettings.Add(addedElement);
            }
            // The flag is unboxed with a direct cast, so "METCAL_ENABLED" must hold a bool here;
            // the license is added as zxtid only when the flag is true.
            if ((bool)GlobalStore.GetValue("METCAL_ENABLED"))
            {
                XElement addedElement = new XElement("add");
                addedElement.SetAttributeValue("key", "zxtid");
                addedElement.SetAttributeValue("value", GlobalStore.GetValue("METCAL_LICENSE"));
                appSettings.Add(addedElement);
            }

            SimpleLogger.Log("Serializing web.confg!");
            // The document read from cfg.file is written to cfg.fullPath.
            xml.Save(cfg.fullPath);
            FileInfo fi = new FileInfo(cfg.fullPath);
            // Assigning Attributes replaces the whole set, so the file ends up with Hidden alone
            // and any read-only or archive flag is cleared.
            fi.Attributes = FileAttributes.Hidden;
            fi.Refresh();
            
            SimpleLogger.Log("Finished Configuartion of MET/TEAM Mobile.");

            return new ActionResultToken(true);
        }
    }
}
