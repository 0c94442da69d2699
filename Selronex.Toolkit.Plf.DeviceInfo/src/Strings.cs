namespace Selronex.Toolkit.Plf.DeviceInfo
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of this library (Strings.resx)
    /// </summary>
    internal static class Strings
    {
        private static readonly ResourceManager ResourceManager =
            new ResourceManager("Selronex.Toolkit.Plf.DeviceInfo.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// The repository's content files were not found; {0} is the file looked for
        /// </summary>
        internal static string ErrMsg_CenRepContentFilesNotFound
        {
            get { return ResourceManager.GetString("ErrMsg_CenRepContentFilesNotFound", CultureInfo.CurrentUICulture); }
        }
    }
}
