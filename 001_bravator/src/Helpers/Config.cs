/*
 * Reads application configuration: the session timeout is parsed straight from the web.config file
 * on disk, while string settings come through AppSettingsReader, either falling back to a
 * caller-supplied default or rethrowing a wrapped error.
 */
using System;
using System.IO;
using System.Linq;

using System.Xml.Linq;

namespace bravator.Helpers
{
    public static class Config
    {
        public static Int32 GetSessionTimeout()
        {
            // Returned unchanged when no sessionState element or timeout attribute exists.
            Int32 TimeoutMinutes = 15;
            string vpath = "~/web.config";
            string fpath = System.Web.Hosting.HostingEnvironment.MapPath(vpath);
            using (StreamReader sr = new StreamReader(fpath))
            {
                XDocument xdoc = XDocument.Parse(sr.ReadToEnd());
                var items = xdoc.Descendants("configuration").Descendants("system.web");
                if (items != null)
                {
                    var item = items.Elements("sessionState").FirstOrDefault();
                    if (item != null)
                    {
                        string timstring = (string)item.Attribute("timeout");
                        if (timstring != null)
                        {
                            // TryParse writes 0 on failure, so a timeout of "abc" yields 0 rather
                            // than 15.
                            Int32.TryParse(timstring,out TimeoutMinutes);
                        }
                    }
                }
            }
            return TimeoutMinutes;
        }

        public static String GetSetting(string Key,string DefaultWhenMissing)
        {
            try
            {
                System.Configuration.AppSettingsReader asr = new System.Configuration.AppSettingsReader();
                // GetValue throws when the key is absent, so the catch turns that, and any other
                // read failure, into the default.
                string value = asr.GetValue(Key, typeof(string)) as string;
                return value;
            }
            catch
            {
                return DefaultWhenMissing;
            }

        }
        public static String GetSetting(string Key)
        {
            try
            {
                System.Configuration.AppSettingsReader asr = new System.Configuration.AppSettingsReader();
                string value = asr.GetValue(Key, typeof(string)) as string;
                return value;
            }
            catch(Exception ex)
            {
                // The key leads the message, and the original exception is kept as the inner
                // exception.
                throw new Exception(Key+" "+L.__("ERROR_READING_SETTING_FROM_APPLICATION_SETTINGS"),ex);
            }

        }

    }
}
