using System;

namespace Selronex.Toolkit.Plf.MiscMonitors
{
    public partial class RunStateMonitor
    {
        /// <summary>
        /// Stops monitoring: forgets the devices.
        /// </summary>
        public void Dispose()
        {
            this.deviceIdsList.Clear();
            this.deviceIds?.Clear();
        }
    }
}
