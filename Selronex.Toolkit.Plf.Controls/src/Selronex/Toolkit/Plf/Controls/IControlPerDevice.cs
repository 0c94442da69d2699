using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Required for controls that identify specific devices of a comms core
    /// </summary>
    public interface IControlPerDevice
    {

        /// <summary>
        /// Validates a comms device is valid and can actually be used.
        /// </summary>
        /// <param name="core">The comms core the device is attached to.</param>
        /// <param name="dev">The device to test.</param>
        /// <returns>true if the device is valid else false</returns>
        bool IsDeviceValid(AbstractCommsCore core, Device dev);

        /// <summary>
        /// Attaches a device to this control (assumed to be a IControlPerDevice) and performs any necessary actions to 
        /// do this.
        /// </summary>
        /// <param name="core">The comms core of the device to be attached.</param>
        /// <param name="dev">The device to be attached to this control.</param>
        void AttachDevice(AbstractCommsCore core, Device dev);

        /// <summary>
        /// Notification for the control that its attached device is about to be deleted from the application.
        /// </summary>
        void DeviceDeleting();

        /// <summary>
        /// Gets the target comms core the device is 
        /// attached to.
        /// </summary>
        AbstractCommsCore TargetCore
        {
            // The interface exposes only a getter, so callers cannot assign the core directly.
            // AttachDevice is the only member here that takes a core, so this value is expected to
            // be read after that call and paired with TargetDevice.
            get;
        }

        /// <summary>
        /// Gets the target device for the control. This device is the
        /// device to synchronise the control- typically it is the channel the 
        /// control should react to.
        /// </summary>
        Device TargetDevice
        {
            // Read-only through this interface as well. It should refer to the same device passed
            // with TargetCore to AttachDevice, so that IsDeviceValid and DeviceDeleting apply to
            // one consistent pair.
            get;
        }
    }
}
