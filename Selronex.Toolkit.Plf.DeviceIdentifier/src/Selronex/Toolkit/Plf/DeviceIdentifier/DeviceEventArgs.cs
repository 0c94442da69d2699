using System;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates a <see cref="Device"/> event argument
    /// </summary>
    public class DeviceEventArgs : EventArgs
    {
        readonly Device Device;
        public DeviceEventArgs(Device device)
        {
            Device = device;
        }
        /// <summary>
        /// Gets the device providing of this event.
        /// </summary>
        public Device Target
        {
            get { return Device; }
        }
    }
}
