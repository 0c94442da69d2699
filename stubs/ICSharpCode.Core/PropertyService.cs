// Stand-in for SharpDevelop's ICSharpCode.Core property service (the library is not served):
// named values kept in a plain "key=value" properties file.
namespace ICSharpCode.Core
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    public static class PropertyService
    {
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        private static string fileName;

        /// <summary>Loads the properties file; later Sets write back to it.</summary>
        public static void Load(string propertiesFile)
        {
            lock (Values)
            {
                fileName = propertiesFile;
                Values.Clear();
                if (File.Exists(propertiesFile))
                {
                    foreach (string line in File.ReadAllLines(propertiesFile))
                    {
                        int at = line.IndexOf('=');
                        if (at > 0)
                        {
                            Values[line.Substring(0, at)] = line.Substring(at + 1);
                        }
                    }
                }
            }
        }

        public static T Get<T>(string key, T defaultValue)
        {
            lock (Values)
            {
                if (!Values.TryGetValue(key, out string text))
                {
                    return defaultValue;
                }

                try
                {
                    return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
                }
                catch (Exception)
                {
                    return defaultValue;
                }
            }
        }

        public static void Set<T>(string key, T value)
        {
            lock (Values)
            {
                // Each Set in this stub rewrites the whole file at once. SharpDevelop's
                // PropertyService keeps changes in memory until its Save is called.
                Values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                if (fileName != null)
                {
                    File.WriteAllLines(fileName, Values.Select(pair => pair.Key + "=" + pair.Value));
                }
            }
        }
    }
}
