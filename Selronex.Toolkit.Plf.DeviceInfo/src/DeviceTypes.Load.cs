using System.Collections;
using System.Collections.Generic;
using System.IO;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    public partial class DeviceTypes
    {
        private const string ExmlFolder = "Exml";

        /// <summary>
        /// Reads every generation file (*.xml) of the repository's Exml folder. A file that cannot
        /// be read is logged and left out.
        /// </summary>
        internal DeviceTypes(string repositoryLocation, ICfgOptions cfgOptions, ILoggingService logger)
        {
            this.cfgOptions = cfgOptions;
            this.logger = logger;
            this.deviceTypes = new SortedList<int, DeviceType>();
            foreach (string file in Directory.GetFiles(Path.Combine(repositoryLocation, ExmlFolder), "*.xml"))
            {
                try
                {
                    var deviceType = new DeviceType(Path.GetFileName(file), cfgOptions, logger);
                    deviceType.Parse();
                    this.deviceTypes.Add(deviceType.Generation, deviceType);
                }
                catch (System.Exception e)
                {
                    logger.Error(typeof(DeviceTypes), "Device description " + file + " was not read", e);
                }
            }
        }

        /// <summary>
        /// The device types in generation order
        /// </summary>
        public IEnumerator<DeviceType> GetEnumerator()
        {
            return this.deviceTypes.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
