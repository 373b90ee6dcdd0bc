using System.Collections.Generic;

namespace MetTeam_Mobile
{
    /// <summary>
    /// Values that one procedure leaves for the later ones (SQL instance, web site folder, port...).
    /// The procedures run on the worker task and the window reads them on the UI thread, so access is locked.
    /// A key that was never set reads as null.
    /// </summary>
    public static class GlobalStore
    {
        private static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static object GetValue(string key)
        {
            lock (values)
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }
        }

        public static void SetValue(string key, object value)
        {
            lock (values)
            {
                values[key] = value;
            }
        }
    }
}
