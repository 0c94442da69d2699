using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// Provides access to device configuration repository data.  NOTE THIS IS THE ONLY ACCESS MECHANISM TO
    /// THE REPOSITORY DATA.  Access to anything in this plf must be via this class.  This current design
    /// avoids data duplication across both host code and Embedded C code (wireless transceiver).
    /// </summary>
   public static partial class RepositoryData
    {
        #region Fields

        /// <summary>
        /// Holds the repository path, which ends in "\".
        /// </summary>
        private static string data;

        private static DeviceTypes dataFiles;

        private static Snvts snvts;

        private static BaseIdRanges baseIdRanges;

        private static NewDeviceBlockingRanges newDevBlockingRanges;

        private static DefaultDeltas defaultDeltas;

        private static readonly ILoggingService logger;

        private static ICfgOptions cfgOptions;

        private static readonly ISystemConfigProvider systemConfigProvider;

        private static readonly IList<IQueryable<byte>> lookupTables;

        #endregion

        /// <summary>
        /// The full path to the lastest repository - includes the terminating "\"
        /// </summary>
        public static string RepositoryLocation
        {
            get { return RepositoryData.data; }
        }

        /// <summary>
        /// The <see cref="DeviceTypes"/>
        /// </summary>
        public static DeviceTypes DeviceTypes
        {
            get { return RepositoryData.dataFiles; }
        }

        /// <summary>
        /// Access to the individual components of the constraint data file
        /// </summary>
        public static Snvts Snvts
        {
            get { return snvts; }
        }

        /// <summary>
        /// Files of range data structure related to the base IDs (items) within the device configuration file.  This range data is used to translate from user
        /// item ID to pump item ID at any given time as required during Get / Set commands.
        /// </summary>
        public static BaseIdRanges BaseIdRanges
        {
            get { return RepositoryData.baseIdRanges; }
        }

        /// <summary>
        /// Files the range data for the new device blocking records
        /// </summary>
        public static NewDeviceBlockingRanges NewDeviceBlockingRanges
        {
            get
            {
                return RepositoryData.newDevBlockingRanges;
            }
        }

        /// <summary>
        /// The default delta values for the various parameters
        /// </summary>
        public static DefaultDeltas DefaultDeltas
        {
            get { return RepositoryData.defaultDeltas; }
        }

        /// <summary>
        /// Retrieves a list of device messages available.
        /// </summary>
        public static List<DeviceMessageString> GetAlertMessages
        {
            get
            {
                // Path.Combine copes with the trailing "\" of RepositoryLocation.
                string fileName = Path.Combine(RepositoryLocation, "Content.Xml");

                // Only checked in debug builds; in release builds a missing file shows up as an
                // exception from XmlReader.Create.
                Debug.Assert(File.Exists(fileName),
                    Strings.ErrMsg_CenRepContentFilesNotFound, fileName);

                XmlReaderSettings readerSettings = new XmlReaderSettings();

                // The reader is not disposed, so the file handle stays open until the reader is
                // collected.
                XmlReader reader = XmlReader.Create(fileName, readerSettings);

                XmlDocument doc = new XmlDocument();
                doc.Load(reader);

                // The path is relative to the document, so the root element must have exactly this
                // name.
                XmlNodeList nodeList = doc.SelectNodes("Gc10d120/ALERT_MESSAGES/Message");

                Debug.Assert(nodeList != null, "nodeList != null");

                // Only the first matching node is used. An empty list throws here, because the
                // assert above only catches null.
                string nodeText = nodeList[0].InnerText;

                // The node text is itself serialized XML, so it is parsed a second time into the
                // list.
                List<DeviceMessageString> messageList =
                    XmlStringUtil.DeserializeXmlString<List<DeviceMessageString>>(nodeText);

                return messageList;
            }
        }
    }
}
