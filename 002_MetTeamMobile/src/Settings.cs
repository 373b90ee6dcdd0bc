/*
 * Loads key/value settings from a text resource embedded in the entry assembly and exposes them
 * through typed properties. Initialize must run first; before it, Get returns null and each
 * property falls back to null, 0, an empty string or its default. Each line of the resource is
 * split at its first comma into a key and a value, and the raw text is also kept under the key
 * data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace MetTeam_Mobile
{
    public static class Settings
    {
        /// <summary>
        /// Null until Initialize runs. When a key appears more than once, its first occurrence
        /// wins.
        /// </summary>
        private static Dictionary<string, string> settings;

        /// <summary>
        /// Uses the resource whose name starts with Settings, taking the last one listed if there
        /// are several, and throws if there is none. Calling it again replaces every stored
        /// setting.
        /// </summary>
        public static void Initialize(string fakeSettings = "")
        {
            settings = new Dictionary<string, string>();

            string settingsFile = "";

            #region fetch settings
            //Fetch the instructions for MET/TEAM Mobile...
            foreach (string rname in Assembly.GetEntryAssembly().GetManifestResourceNames())
            {
                if (rname.StartsWith("Settings"))
                {
                    settingsFile = rname;
                }
            }

            if (string.IsNullOrEmpty(settingsFile))
            {
                SimpleLogger.Log("MET/TEAM Mobile was not properly configured. Cannot locate settings information.");
                throw new Exception("MET/TEAM Mobile was not properly configured. Cannot locate settings information.");
            }

            using (Stream stream = Assembly.GetEntryAssembly().GetManifestResourceStream(settingsFile))
            {
                if (stream == null)
                {
                    SimpleLogger.Log("There was a problem reading the settings information from the manifest stream.");
                    throw new Exception("There was a problem reading the settings information from the manifest stream.");
                }

                if (stream != null)
                {
                    StreamReader reader = new StreamReader(stream);
                    string data = reader.ReadToEnd();

                    // data is added before the lines are parsed, so a line whose key is data is
                    // ignored rather than replacing the raw text.
                    settings.Add("data", data);

                    if (!string.IsNullOrEmpty(data))
                    {
                        // Splitting on both '\r' and '\n' handles LF and CRLF line endings; the
                        // empty pieces this yields have no comma and are skipped.
                        string[] datapairs = data.Split(new[] { '\r', '\n' });

                        //Go through and read all and pump into the global store.
                        foreach (string dataPair in datapairs)
                        {
                            // Lines that start with a comma or have none are skipped. The value is
                            // all the text after the first comma, so "a,b,c" stores "b,c" (a
                            // connection string's "host,port" stays whole).
                            if (dataPair.IndexOf(',') > 0)
                            {
                                string[] components = dataPair.Split(new[] { ',' }, 2);
                                string key = components[0];
                                string value = components[1];

                                // A line such as Key, with nothing after the comma stores nothing,
                                // so Get(Key) stays null.
                                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
                                {
                                    // Duplicate keys keep their first value: A,1 followed by A,2
                                    // gives 1.
                                    if (!settings.ContainsKey(key))
                                        settings.Add(key, value);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// The connection string for the server database that SQLHelper uses.
        /// </summary>
        public static string WebConfig
        {
            get
            {
                return Get("Web.Config");
            }
        }

        public static string AppURI
        {
            get
            {
                return Get("BaseURI");
            }
        }


        /// <summary>
        /// True whenever the key is present, whatever its value: CHECK_IN_DIRECTIVE,false still
        /// yields true.
        /// </summary>
        public static bool CHECK_IN_DIRECTIVE
        {
            get
            {
                return (Get("CHECK_IN_DIRECTIVE") == null) ? false : true;
            }
        }

        // Get method that can return null is no key could be found.
        public static string Get(string key)
        {
            if (settings == null)
                return null;

            if (settings.Count() == 0)
                return null;

            if (settings.ContainsKey(key))
                return settings[key];
            else
                return null;
        }

        // SafeGet method returns empty string instead of null
        public static string SafeGet(string key)
        {
            var retVal = Get(key);
            return (null == retVal) ? "" : retVal;
        }

        /// <summary>
        /// Parsed from TransactionUID; missing or unparsable text gives 0.
        /// </summary>
        public static decimal nPackageUID
        {
            get
            {
                var s = Get("TransactionUID");
                decimal uid = 0;
                if (s != null)
                    decimal.TryParse(s, out uid);
                return uid;
            }
        }

        public static string CheckOutDirectory
        {
            get
            {
                return Get("CheckOutDirectory");
            }
        }

        public static string CheckInDirectory
        {
            get
            {
                return Get("CheckInDirectory");
            }
        }

        public static string SharedFilesUnc
        {
            get
            {
                return Get("SharedFilesUnc");
            }
        }

        public static string ParentURI
        {
            get
            {
                return Get("ParentURI");
            }
        }

        public static string CheckOutPackageUID
        {
            get
            {
                return Get("CheckOutPackageUid");
            }
        }

        public static string EncUserUID //encrypted user's UID
        {
            get
            {
                return Get("encusr_uid");
            }
        }

        public static string EncUserKey //User's encrypted key. 
        {
            get
            {
                return Get("encusr_key");
            }
        }

        /// <summary>
        /// Parsed from ServerUID; gives 0 when the key is absent or not a number.
        /// </summary>
        public static decimal nServerUID
        {
            get
            {
                decimal num = 0;
                decimal.TryParse(Get("ServerUID") ?? "", out num);
                return num;
            }
        }

        public static string CurrentAuthToken
        {
            get
            {
                return Get("current_auth_token");
            }
        }
            
        public static string MetCalKey
        {
            get
            {
                return Get("metcal_key") ?? "";
            }
        }

        
        /// <summary>
        /// Defaults to 60 only when the key is absent. A value that is present but not numeric
        /// makes TryParse return 0.
        /// </summary>
        public static int MobileTransferTimeoutMins
        {
            get
            {
                int TimeoutMins = 60;
                var TimeoutMinutes = Get("MobileTransferTimeoutMins");
                int.TryParse(TimeoutMinutes ?? TimeoutMins.ToString(), out TimeoutMins);
                return TimeoutMins;
            }
        }
        
    }//ED CLASS
}
