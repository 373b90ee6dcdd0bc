using System;
using System.IO;
using System.Net;
 

namespace MetTeam_Mobile.Helpers
{
    class ODataManager
    {
        public static string InvokeMethod(string uri)
        {
            SimpleLogger.Log("Invoking ODataManager for URI: " + uri);
            Uri address = new Uri(uri);

            HttpWebRequest request = (HttpWebRequest) HttpWebRequest.Create(address);
            // The request authenticates as the account running this process, which is the Windows
            // identity of the current user.
            request.Credentials = System.Net.CredentialCache.DefaultCredentials;

            // GetResponse throws a WebException for error status codes, so callers receive an
            // exception rather than a body.
            HttpWebResponse response = (HttpWebResponse) request.GetResponse();
            StreamReader reader = new StreamReader(response.GetResponseStream());

            string output = reader.ReadToEnd();
            // Closing the response hands its connection back; Mono keeps two per server and waits for a free one.
            response.Close();
            // The full response body is written to the log.
            SimpleLogger.Log("Returned data: " + output);

            return output;
        }
    }
}
