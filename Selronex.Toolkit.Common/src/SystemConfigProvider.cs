namespace Selronex.Toolkit.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Resources;

    /// <summary>
    /// The settings of this machine, read from a plain "Name=value" file; environment variables
    /// in values are expanded.
    /// </summary>
    public partial class SystemConfigProvider : ISystemConfigProvider
    {
        /// <summary>The settings file that ships beside the program.</summary>
        public const string DefaultFileName = "Selronex.Toolkit.settings";

        private static readonly ResourceManager BaseResources =
            new ResourceManager("Selronex.Toolkit.Common.BaseResources", typeof(SystemConfigProvider).Assembly);

        private static ISystemConfigProvider instance;

        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SystemConfigProvider(string settingsFile)
        {
            foreach (var setting in SettingsFile.Read(settingsFile))
            {
                this.values[setting.Key] = Environment.ExpandEnvironmentVariables(setting.Value);
            }
        }

        /// <summary>The named settings.</summary>
        public enum SystemSetting
        {
            LoggingFolder,
            ExmlRepoFolder,
        }

        /// <summary>Gets or sets the program's settings; by default those of the file beside the program.</summary>
        public static ISystemConfigProvider Instance
        {
            get
            {
                return instance ?? (instance = new SystemConfigProvider(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultFileName)));
            }

            set
            {
                instance = value;
            }
        }

        public bool IsDeveloperMode => this.Get("DeveloperMode") == "true";

        /// <summary>Gets a folder setting; a relative path is taken from the program's folder.</summary>
        public string this[SystemSetting setting]
        {
            get
            {
                string value = this.Get(setting.ToString());
                return value == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
            }
        }

        /// <summary>Gets a string of the program's base resources; the name itself when there is none.</summary>
        public static string GetBaseResource(string name)
        {
            return BaseResources.GetString(name) ?? name;
        }

        /// <summary>Gets a setting by name, or null.</summary>
        public string Get(string name)
        {
            return this.values.TryGetValue(name, out string value) ? value : null;
        }
    }
}
