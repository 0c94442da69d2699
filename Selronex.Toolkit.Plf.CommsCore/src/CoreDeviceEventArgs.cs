using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Names the comms core and the device an event is of.
    /// </summary>
    public class CoreDeviceEventArgs : CommsCoreEventArgs
    {
        public CoreDeviceEventArgs(AbstractCommsCore core, Device device)
            : base(core)
        {
            this.Device = device;
        }

        /// <summary>Gets the device.</summary>
        public Device Device { get; }
    }
}
