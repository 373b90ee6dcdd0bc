// Stands in for IIS administration (Microsoft.Web.Administration), which these machines lack: the
// members the mobile tool's IIS.cs and Tasks/ConfigureIIS.cs call. A ServerManager is made as on
// any machine; reading or writing IIS's configuration fails as it does where IIS is not installed,
// and where IIS is installed it fails saying that this build cannot administer it.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Web.Administration
{
    /// <summary>
    /// Every IIS configuration member goes through Check, which always throws:
    /// FileNotFoundException where applicationHost.config is absent, NotSupportedException where it
    /// is present. So no member ever hands out a SiteCollection, ApplicationPoolCollection or
    /// Configuration, and Dispose does nothing.
    /// </summary>
    public enum ManagedPipelineMode { Integrated, Classic }

    public enum ProcessModelIdentityType { LocalSystem, LocalService, NetworkService, SpecificUser, ApplicationPoolIdentity }

    public class ServerManager : IDisposable
    {
        /// <summary>IIS keeps its configuration here; the file is there only where IIS is installed.</summary>
        public static readonly string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "inetsrv", "config", "applicationHost.config");

        public SiteCollection Sites { get { Check(); return null; } }
        public ApplicationPoolCollection ApplicationPools { get { Check(); return null; } }
        public Configuration GetApplicationHostConfiguration() { Check(); return null; }
        public void CommitChanges() { Check(); }
        public void Dispose() { }

        private static void Check()
        {
            if (!File.Exists(ConfigPath))
                throw new FileNotFoundException("Cannot read configuration file: IIS is not installed on this machine.", ConfigPath);
            throw new NotSupportedException("IIS is installed, but this build has only a stand-in for IIS administration.");
        }
    }

    public class SiteCollection : List<Site>
    {
        /// <summary>
        /// physicalPath is not used: unlike IIS's SiteCollection.Add, no root application or
        /// virtual directory is made for that path.
        /// </summary>
        public Site Add(string name, string protocol, string bindingInformation, string physicalPath)
        {
            var site = new Site { Name = name };
            site.Bindings.Add(new Binding { Protocol = protocol, BindingInformation = bindingInformation });
            Add(site);
            return site;
        }
    }

    public class Site
    {
        public string Name { get; set; }
        public List<Binding> Bindings { get; } = new List<Binding>();
        public ApplicationDefaults ApplicationDefaults { get; } = new ApplicationDefaults();
        public void Start() { }
    }

    public class ApplicationDefaults
    {
        public string ApplicationPoolName { get; set; }
    }

    public class Binding
    {
        public string Protocol { get; set; }
        public string BindingInformation { get; set; }
    }

    public class ApplicationPoolCollection : List<ApplicationPool>
    {
        public ApplicationPool Add(string name)
        {
            var pool = new ApplicationPool { Name = name };
            Add(pool);
            return pool;
        }
    }

    public class ApplicationPool
    {
        public string Name { get; set; }
        public string ManagedRuntimeVersion { get; set; }
        public ManagedPipelineMode ManagedPipelineMode { get; set; }
        public ProcessModel ProcessModel { get; } = new ProcessModel();
        public bool Enable32BitAppOnWin64 { get; set; }
    }

    public class ProcessModel
    {
        public ProcessModelIdentityType IdentityType { get; set; }
    }

    public class Configuration
    {
        public ConfigurationSection GetSection(string sectionPath, string locationPath)
        {
            return new ConfigurationSection();
        }
    }

    public class ConfigurationElement
    {
        private readonly Dictionary<string, object> attributes = new Dictionary<string, object>();

        public object this[string attributeName]
        {
            get { object value; return attributes.TryGetValue(attributeName, out value) ? value : null; }
            set { attributes[attributeName] = value; }
        }

        public void SetAttributeValue(string attributeName, object value) { this[attributeName] = value; }

        public ConfigurationElement GetChildElement(string elementName) { return new ConfigurationElement(); }
    }

    public class ConfigurationSection : ConfigurationElement { }
}
