namespace Selronex.Toolkit.Common
{
    using Microsoft.Win32;

    /// <summary>
    /// Reads the program's values from the registry (under Mono: ~/.mono/registry).
    /// </summary>
    public class RegistryUtil
    {
        /// <summary>The program's key, under HKEY_CURRENT_USER or else HKEY_LOCAL_MACHINE.</summary>
        public const string ToolkitKey = @"Software\Selronex\Toolkit";

        /// <summary>
        /// Gets a string value of the program's key; an empty name gives the key's default value.
        /// </summary>
        /// <returns>The value, or null when the key or value is not there.</returns>
        public string GetRegKeyValue(string valueName)
        {
            foreach (RegistryKey root in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (RegistryKey key = root.OpenSubKey(ToolkitKey))
                {
                    if (key?.GetValue(valueName) is string value)
                    {
                        return value;
                    }
                }
            }

            return null;
        }
    }
}
