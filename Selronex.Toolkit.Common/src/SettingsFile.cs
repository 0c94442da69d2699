namespace Selronex.Toolkit.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Reads a plain settings file: "Name=value" lines, '#' starting a comment line.
    /// </summary>
    internal static class SettingsFile
    {
        public static IEnumerable<KeyValuePair<string, string>> Read(string file)
        {
            foreach (string line in File.ReadAllLines(file))
            {
                int at = line.IndexOf('=');
                if (at > 0 && !line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    yield return new KeyValuePair<string, string>(line.Substring(0, at).Trim(), line.Substring(at + 1).Trim());
                }
            }
        }
    }
}
