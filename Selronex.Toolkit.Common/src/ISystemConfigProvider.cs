namespace Selronex.Toolkit.Common
{
    /// <summary>
    /// The machine's settings: folders, end points and modes.
    /// </summary>
    public interface ISystemConfigProvider
    {
        /// <summary>Gets the value of a setting, or null when it is not set.</summary>
        string this[SystemConfigProvider.SystemSetting setting] { get; }

        bool IsDeveloperMode { get; }

        /// <summary>Gets a setting by name, or null.</summary>
        string Get(string name);

        /// <summary>Gets the end points of the named sync service (e.g. "xml").</summary>
        Config.IEndPointProvider SyncEndPoint(string key);

        /// <summary>Gets the user's own settings.</summary>
        IUserAppConfigurationStore UserConfiguration { get; }
    }
}
