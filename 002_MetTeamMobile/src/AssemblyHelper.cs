using System.IO;
using System.Reflection;

namespace MetTeam_Mobile
{
    /// <summary>
    /// Loads the third-party assemblies that this assembly carries as manifest resources
    /// ("MetTeam_Mobile.ThirdParty.&lt;name&gt;.dll"), for the AssemblyResolve hook of ProcedureManager.
    /// Returns null when no such resource is embedded, so the runtime goes on with its own search.
    /// </summary>
    static class AssemblyHelper
    {
        public static Assembly LoadEmbeddedAssembly(string resourceName)
        {
            using (Stream stream = typeof(AssemblyHelper).Assembly.GetManifestResourceStream(resourceName))
            {
                if (stream == null)
                    return null;
                MemoryStream buffer = new MemoryStream();
                stream.CopyTo(buffer);
                return Assembly.Load(buffer.ToArray());
            }
        }
    }
}
