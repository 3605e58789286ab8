/*
 * Loads the DataServicesSettings configuration section from a separate config file and caches it
 * for the whole process. newDSConfig takes the file path from the DSConfigFilePath app setting and
 * falls back to this assembly's own .config file. It resolves relative paths against the assembly
 * directory and throws when the file or the section is missing. Instance loads the section lazily
 * on first use, and ReReadConfigFile replaces the cached section so that later reads of any
 * setting see the new file.
 */
using System.Configuration;
using System.IO;
using System.Reflection;

namespace Rendario.DataServices
{
    internal class DSSettingsConfigSection : ConfigurationSection
    {
        private static DSSettingsConfigSection _instance;
        public static DSSettingsConfigSection Instance
        {
            get
            {
                // The first access loads the file. An exception from newDSConfig surfaces here and
                // leaves the cache empty, so the next access tries again.
                return _instance ?? (_instance = newDSConfig());
            }
        }

        public static void ReReadConfigFile()
        {
            _instance = newDSConfig();
        }

        private static DSSettingsConfigSection newDSConfig()
        {
            string path = string.Empty;
            // Errors while reading app settings are ignored and treated the same as an absent
            // setting.
            try
            {
                path = ConfigurationManager.AppSettings.Get("DSConfigFilePath");
            }
            catch { }
            
            if (string.IsNullOrEmpty(path))
            {
                // fall back to this assembly's own .config file
                path = Assembly.GetExecutingAssembly().Location + ".config";
            }

            // If the config file path is not a fully qualified path...
            if (string.IsNullOrEmpty(Path.GetPathRoot(path)))
            {
                // ... then use the path relative to the location of the executing dll instead.
                string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Example: "cfg\ds.config" has no root and is combined with the assembly
                // directory, while "\cfg\ds.config" has the root "\" and is used as given.
                if (assemblyLocation != null)
                {
                    path = Path.Combine(assemblyLocation, path);
                }
            }

            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = path }, ConfigurationUserLevel.None);

            // HasFile is checked so that a missing file is reported together with the path that
            // was resolved.
            if (!config.HasFile)
            {
                throw new FileNotFoundException("The configuration file can not be found.  This is a required file for the DataServices Client. " + path, path);
            }

            // The section must be declared in the file under the name DataServicesSettings, and
            // the cast maps it to this type.
            var targetSection = (DSSettingsConfigSection)config.GetSection("DataServicesSettings");
            if (targetSection == null)
            {
                throw new ConfigurationErrorsException("Could not find DSSettingsConfigSection in the config file");
            }
            return targetSection;
        }
        

        [ConfigurationProperty("ServerAddress", IsRequired = true)]
        internal string ServerAddress
        {
            get { return (string)this["ServerAddress"]; }
            set { this["ServerAddress"] = value; }
        }

        [ConfigurationProperty("Protocol", IsRequired = true)]
        internal string Protocol
        {
            get { return (string)this["Protocol"]; }
            set { this["Protocol"] = value; }
        }

        /// <summary>
        /// Timeout values are kept as strings, so callers must parse them. Each default applies
        /// when the attribute is absent.
        /// </summary>
        [ConfigurationProperty("ConnectionTimeout", DefaultValue = "120", IsRequired = false)]
        internal string ConnectionTimeout
        {
            get { return (string)this["ConnectionTimeout"]; }
            set { this["ConnectionTimeout"] = value; }
        }

        [ConfigurationProperty("SendTimeout", DefaultValue = "25", IsRequired = false)]
        internal string SendTimeout
        {
            get { return (string)this["SendTimeout"]; }
            set { this["SendTimeout"] = value; }
        }

        [ConfigurationProperty("OperationTimeout", DefaultValue = "25", IsRequired = false)]
        internal string OperationTimeout
        {
            get { return (string)this["OperationTimeout"]; }
            set { this["OperationTimeout"] = value; }
        }

        [ConfigurationProperty("SoftwareType", DefaultValue = "UnidentifiedDSClient", IsRequired = true)]
        internal string SoftwareType
        {
            get { return (string)this["SoftwareType"]; }
            set { this["SoftwareType"] = value; }
        }

        [ConfigurationProperty("SoftwareVersion", IsRequired = false)]
        internal string SoftwareVersion
        {
            get { return (string)this["SoftwareVersion"]; }
            set { this["SoftwareVersion"] = value; }
        }

        /// <summary>
        /// When this relative default reaches XmlDocument.Load, it is resolved against the
        /// process's current directory, not the assembly directory.
        /// </summary>
        [ConfigurationProperty("ManifestFilePath", DefaultValue = "./Activities.xml", IsRequired = false)]
        internal string ManifestFilePath
        {
            get { return (string)this["ManifestFilePath"]; }
            set { this["ManifestFilePath"] = value; }
        }
    }
}
