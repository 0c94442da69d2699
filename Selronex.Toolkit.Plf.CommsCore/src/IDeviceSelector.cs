using System;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// The selector tracks one selected core and at most one selected device on it. It also hands
    /// device and core changes on to registered listers. SelectedDevice throws when no core is
    /// selected, so check SelectedCore for null first. IdentifiedDeviceCount can be lower than
    /// TotalDeviceCount, because devices are counted before identification finishes. Events use
    /// Action delegates rather than EventHandler, so handlers take a sender and the typed arguments
    /// directly. A lister that is unregistered stops getting updates. RebuildLister resyncs one
    /// lister whose contents have drifted from the cores, without touching the others.
    /// </summary>
    public interface IDeviceSelector
    {
        /// <summary>
        /// Gets the selected core
        /// </summary>
        AbstractCommsCore SelectedCore { get; }
        /// <summary>
        /// Gets the selected device.
        /// </summary>
        /// <remarks>Will throw an exception if SelectedCore is null.</remarks>
        Device SelectedDevice { get; }
        /// <summary>
        /// Gets the number of identified devices in the set.
        /// </summary>
        int IdentifiedDeviceCount { get; }
        /// <summary>
        /// Gets the total number of devices in the set.
        /// </summary>
        int TotalDeviceCount { get; }
        /// <summary>
        /// Gets the comms cores the devices are on.
        /// </summary>
        ICommsCores ICommsCores { get; }

        /// <summary>
        /// Fired whenever the selected object changes.
        /// </summary>
        event Action<object, EventArgs> SelectionChanged;
        /// <summary>
        /// Fired whenever a new device is added to some core.
        /// </summary>
        event Action<object, CoreDeviceEventArgs> DeviceAdded;
        /// <summary>
        /// Fires whenever a device is removed from some core.
        /// </summary>
        event Action<object, CoreDeviceEventArgs> DeviceRemoved;
        /// <summary>
        /// Fired whenever a new core is added to some list.
        /// </summary>
        event Action<object, CommsCoreEventArgs> CoreAdded;
        /// <summary>
        /// Fires whenever a core is removed from some list.
        /// </summary>
        event Action<object, CommsCoreEventArgs> CoreRemoved;

        /// <summary>
        /// Selects a particular device.
        /// </summary>
        /// <param name="dev">The device to select.</param>
        void SelectDevice(Device dev);
        /// <summary>
        /// Selects a specified interface.
        /// </summary>
        /// <param name="core">The comms core to select</param>
        void SelectInterface(AbstractCommsCore core);
        /// <summary>
        /// Registers a selection lister- other GUI elements want to know
        /// about new devices that come on line.
        /// </summary>
        /// <param name="lister">the element requesting the notification</param>
        void RegisterLister(ISelectionLister lister);
        /// <summary>
        /// Unregisters a previously registered list
        /// </summary>
        /// <param name="lister">the element to unregister</param>
        void UnregisterLister(ISelectionLister lister);
        /// <summary>
        /// Useful to force a rebuild of a list if it ends up out of whack
        /// </summary>
        /// <param name="lister">The element to rebuild</param>
        void RebuildLister(ISelectionLister lister);
    }
}
