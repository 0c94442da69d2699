#region Using Directives

using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Logging;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Static class to handle additional file locations used by ConfigHandler
    /// Put all paths/filenames in one place
    /// </summary>
    public static class ConfigHandlerFileManager
    {
        #region Static

        /// <summary>
        /// Cached Type of this static class. It cannot be instantiated, so nothing else supplies an
        /// instance type.
        /// </summary>
        private static readonly Type ClassType = typeof(ConfigHandlerFileManager);
        /// <summary>
        /// Folder and file names are gathered here so that every path is built from one place.
        /// </summary>
        private const string KcSelronex = @"Selronex";
        private const string KcConfigSets = @"ConfigSets";
        /// <summary>
        /// The square brackets are part of the literal name.
        /// </summary>
        private const string KcLegacyPath = @"[Legacy]";
        private const string KcSaveForm = @"ConfigHandler_FormData.txt";
        /// <summary>
        /// Both extensions include the leading dot, so append them directly to a base name without
        /// adding a separator.
        /// </summary>
        private const string KcConfigSetExtension = ".ConfigSet";
        private const string KcConfigSetMultiExtension = ".ConfigGroup";
        /// <summary>
        /// Static readonly, so it can be assigned only in a static initialiser.
        /// </summary>
        private static readonly ILoggingService r_logging;

        #endregion Static

        /// <summary>
        /// The root folder of the SET folders: Selronex\ConfigSets in the user's documents.
        /// </summary>
        public static string ConfigSetsFolder
        {
            get
            {
                return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), KcSelronex, KcConfigSets);
            }
        }

        /// <summary>
        /// The extensions of the set files: a single set and a set group.
        /// </summary>
        public static string[] SetExtensions
        {
            get
            {
                return new[] { KcConfigSetExtension, KcConfigSetMultiExtension };
            }
        }

        /// <summary>
        /// The set files of a folder (none where the folder is missing), sorted by path.
        /// </summary>
        public static System.Collections.Generic.List<string> SetFilesIn(string folder)
        {
            var files = new System.Collections.Generic.List<string>();
            if (folder != null && System.IO.Directory.Exists(folder))
            {
                foreach (string file in System.IO.Directory.GetFiles(folder))
                {
                    if (Array.Exists(SetExtensions, e => StringComparer.OrdinalIgnoreCase.Equals(e, System.IO.Path.GetExtension(file))))
                    {
                        files.Add(file);
                    }
                }
            }
            files.Sort();
            return files;
        }

        /// <summary>
        /// A tree node for the folder (its path as Tag and Name), with a node for each sub-folder,
        /// sorted by name.
        /// </summary>
        public static TreeNode FolderNode(string folder)
        {
            var node = new TreeNode(System.IO.Path.GetFileName(folder)) { Tag = folder, Name = folder };
            foreach (string sub in System.IO.Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.CurrentCultureIgnoreCase))
            {
                node.Nodes.Add(FolderNode(sub));
            }
            return node;
        }
    }
}
