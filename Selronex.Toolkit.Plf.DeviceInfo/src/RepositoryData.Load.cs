/*
 * Loads the whole device repository once, in the static constructor. It finds the repository
 * folder and reads the content file's SNVT table, ID ranges and default deltas. Then it reads
 * every generation file through DeviceTypes. An exception thrown here surfaces as a
 * TypeInitializationException on the first use of RepositoryData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public static partial class RepositoryData
    {
        private const string ContentFile = "Content.Xml";

        private const string ContentRootTag = "Gc10d120";

        /// <summary>
        /// Loads the repository: the folder the settings name (ExmlRepoFolder, relative to the
        /// program's folder unless absolute) when it holds an Exml folder, else the one
        /// RepositoryFinder finds, which throws RepositoryNotFoundException when there is none.
        /// </summary>
        static RepositoryData()
        {
            logger = LoggingService.Instance;
            systemConfigProvider = SystemConfigProvider.Instance;
            cfgOptions = new CfgOptions();
            lookupTables = new List<IQueryable<byte>>();

            string location = FindLocation();
            // Makes the stored location end with a separator; for example "C:\Repo" becomes
            // "C:\Repo\".
            if (!location.EndsWith(@"\", StringComparison.Ordinal) && !location.EndsWith("/", StringComparison.Ordinal))
            {
                location += @"\";
            }

            data = location;
            string contentFile = Path.Combine(location, ContentFile);
            // Checking first gives an error that names the file looked for, instead of a bare load
            // failure.
            if (!File.Exists(contentFile))
            {
                throw new FileNotFoundException(string.Format(Strings.ErrMsg_CenRepContentFilesNotFound, contentFile), contentFile);
            }

            var content = new XmlDocument();
            content.Load(contentFile);
            // When the root tag is missing, root is null and the next line throws.
            XmlNode root = content.SelectSingleNode(ContentRootTag);
            // Unlike the ranges, the SNVTS section is mandatory, because Snvts throws when it is
            // absent. It is read before the device types.
            snvts = new Snvts(root.SelectSingleNode(Snvts.SnvtsTag));
            baseIdRanges = new BaseIdRanges(root.SelectSingleNode(BaseIdRanges.BaseIdRangesTag));
            newDevBlockingRanges = new NewDeviceBlockingRanges(root.SelectSingleNode(NewDeviceBlockingRanges.NewDeviceBlockingTag));
            defaultDeltas = new DefaultDeltas(root.SelectSingleNode(DefaultDeltas.DefaultDeltasTag), logger);
            dataFiles = new DeviceTypes(location, cfgOptions, logger);
            logger.InfoFormatted("Device repository {0}: {1} device types", location, dataFiles.Count);
        }

        private static string FindLocation()
        {
            string folder = systemConfigProvider[SystemConfigProvider.SystemSetting.ExmlRepoFolder];
            if (!string.IsNullOrEmpty(folder))
            {
                // Path.Combine returns the second path alone when that path is rooted, so an
                // absolute setting is used as is and a relative one is taken under the program's
                // folder.
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                if (Directory.Exists(Path.Combine(folder, "Exml")))
                {
                    return folder;
                }

                // The setting is ignored here, and the search below decides the location.
                logger.WarnFormatted("The repository folder {0} of the settings has no Exml folder", folder);
            }

            return RepositoryFinder.Location;
        }
    }
}
