namespace Selronex.Toolkit.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Selronex.Toolkit.Common.Config;

    /// <summary>
    /// Sync end points ("SyncEndPoint.KEY.NAME=address" lines, in file order) and the user's
    /// settings ("UserConfig.NAME=default" lines, the user's own values kept in the file that
    /// "UserConfigFile" names).
    /// </summary>
    public partial class SystemConfigProvider
    {
        private const string SyncEndPointPrefix = "SyncEndPoint.";
        private const string UserConfigPrefix = "UserConfig.";

        private IUserAppConfigurationStore userConfiguration;

        public IUserAppConfigurationStore UserConfiguration =>
            this.userConfiguration ?? (this.userConfiguration = new UserAppConfigurationStore(this.WithPrefix(UserConfigPrefix), this.Get("UserConfigFile")));

        public IEndPointProvider SyncEndPoint(string key)
        {
            return new EndPointProvider(this.WithPrefix(SyncEndPointPrefix + key + "."));
        }

        private List<KeyValuePair<string, string>> WithPrefix(string prefix)
        {
            return this.values
                .Where(v => v.Key.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                .Select(v => new KeyValuePair<string, string>(v.Key.Substring(prefix.Length), v.Value))
                .ToList();
        }
    }
}
