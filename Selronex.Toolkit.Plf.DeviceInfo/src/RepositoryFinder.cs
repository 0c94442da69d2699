using System;
using System.Diagnostics;
using System.IO;
using Selronex.Toolkit.Common;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Responsible for finding the location of the repository path.
    /// </summary>
    public static class RepositoryFinder
    {
        #region Fields

        /// <summary>
        /// Cached after the first success. Later calls return it without checking the disk again.
        /// </summary>
        private static string location;

        /// <summary>
        /// Older layouts point to the Content.Xml file itself, so matches are cut back to the
        /// folder.
        /// </summary>
        private static readonly string[] lookupPaths = new[]
        {
            @"..\..\..\..\..\Common\Data",
            @"..\..\..\..\Common\Data",

            @"..\..\..\..\..\Pumps\Product" + @"\Data\Content.Xml",
            @"..\..\..\..\Pumps\Product" + @"\Data\Content.Xml",
            @"..\..\..\Pumps\Product" + @"\Data\Content.Xml",
            @"..\..\Pumps\Product" + @"\Data\Content.Xml",
            @"..\Pumps\Product" + @"\Data\Content.Xml",
            @"Pumps\Product" + @"\Data\Content.Xml",

            @"..\..\..\..\..\Data\Content.Xml",
            @"..\..\..\..\Data\Content.Xml",
            @"..\..\..\Data\Content.Xml",
            @"..\..\Data\Content.Xml",
            @"..\Data\Content.Xml",
            @"Data\Content.Xml"
        };

        /// <summary>
        /// Tried in this order, and the first folder that holds an Exml subfolder wins.
        /// </summary>
        private static readonly string[] ExmlLookupPaths = new[]
        {
            @"..\..\..\..\..\Common\Data",
            @"..\..\..\..\Common\Data",
            @"..\..\..\..\..\Pumps\Product",
            @"..\..\..\..\Pumps\Product",
            @"..\..\..\Pumps\Product",
            @"..\..\Pumps\Product",
            @"..\Pumps\Product",
            @"Pumps\Product",
            @"..\..\..\..\..\Data",
            @"..\..\..\..\Data",
            @"..\..\..\Data",
            @"..\..\Data",
            @"..\Data",
            @"Data"
        };

        private const string ExmlFolder = "Exml";

        private const string ContentFile = "Content.Xml";

        #endregion

        /// <summary>
        /// Retrieves the selected repository - will throw an exception if not found
        /// </summary>
        /// <returns>The path of the lastest repository - includes the terminating "\"</returns>
        public static string Location
        {
            get
            {
                if (location == null)
                {
                    // Lets see if it is stored away in the registry
                    RegistryUtil registryUtillity = new RegistryUtil();
                    // A registry location is used only if it holds an Exml folder. Otherwise the
                    // relative paths are searched.
                    string registeryLocation = registryUtillity.GetRegKeyValue(string.Empty);
                    if (!string.IsNullOrEmpty(registeryLocation))
                    {
                        if (Directory.Exists(Path.Combine(registeryLocation, ExmlFolder)))
                        {
                            location = registeryLocation;
                            return location;
                        }
                    }

                    // OK, lets see if it is found in any of the expected locations
                    foreach (string path in ExmlLookupPaths)
                    {
                        // These paths are relative to the current working directory, not to the
                        // assembly.
                        if (Directory.Exists(Path.Combine(path, ExmlFolder)))
                        {
                            location = path;
                            return location;
                        }
                    }

                    // No luck yet, lets see if it is found in any of the old locations
                    foreach (string path in lookupPaths)
                    {
                        // The first two entries are folders, so File.Exists is false for them and
                        // they never match here.
                        if (File.Exists(path))
                        {
                            Debug.Assert((path.Length > ContentFile.Length) && (path.EndsWith(ContentFile)),
                                "Path is too short or does not end with " + ContentFile);

                            // Strips "Content.Xml" and keeps the trailing "\":
                            // "..\Data\Content.Xml" becomes "..\Data\".
                            location = path.Substring(0, path.Length - ContentFile.Length);

                            return location;
                        }
                    }

                    // Ooops, got to throw an exception  - remainder of the
                    // software is likely all screwed up
                    throw new RepositoryNotFoundException();
                }

                return location;
            }
        }
    }
}
