using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// During a full rebuild, BeforeRebuildList is called first, then the per-device add calls,
    /// then AfterRebuildList. Implementations can pause redrawing between the two. The Add and
    /// Remove calls pass both the core and the device, so one device can be found under its own
    /// core.
    /// </summary>
    public interface ISelectionLister
    {
        /// <summary>
        /// Called immediately before the entire list is to be rebuilt
        /// </summary>
        void BeforeRebuildList();
        /// <summary>
        /// Called immediately after the entire list is rebuilt
        /// </summary>
        void AfterRebuildList();
        /// <summary>
        /// Called whenever a new core is added and the list needs to be updated.
        /// </summary>
        void AddItemsForDevice(AbstractCommsCore core, Device dev);
        /// <summary>
        /// Called whenever a core is removed and the list needs to be updated.
        /// </summary>
        void RemoveItemsForDevice(AbstractCommsCore core, Device dev);
    }
}
