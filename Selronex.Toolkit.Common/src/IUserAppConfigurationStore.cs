namespace Selronex.Toolkit.Common
{
    /// <summary>
    /// The user's own settings: read, changed, and kept by Apply.
    /// </summary>
    public interface IUserAppConfigurationStore
    {
        /// <summary>Gets the setting under the key; false when there is none.</summary>
        bool TryGetConfig(string key, out ConfigEntity entity);

        /// <summary>Gets the value of the setting as a T; false when there is none or it is not a T.</summary>
        bool TryGetValue<T>(string key, out T value);

        /// <summary>Takes a new or changed setting, to be kept by the next Apply.</summary>
        void AddOrUpdate(ConfigEntity entity);

        /// <summary>Keeps the settings as they are now.</summary>
        void Apply();
    }
}
