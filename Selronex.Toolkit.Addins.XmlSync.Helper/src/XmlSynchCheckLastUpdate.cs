namespace Selronex.Toolkit.Addins.XmlSync
{
    using System;
    using System.Globalization;
    using System.IO;
    using Selronex.Toolkit.Common;

    /// <summary>
    /// The time the XML repository was last synchronised, kept in a file in the repository.
    /// </summary>
    public static class XmlSynchCheckLastUpdate
    {
        /// <summary>The file, in the repository folder, that holds the time.</summary>
        public const string FileName = "XmlSyncLastUpdate.txt";

        /// <summary>Records now (UTC) as the time of the last synchronisation.</summary>
        public static void Update()
        {
            string folder = SystemConfigProvider.Instance[SystemConfigProvider.SystemSetting.ExmlRepoFolder];
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, FileName), DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
