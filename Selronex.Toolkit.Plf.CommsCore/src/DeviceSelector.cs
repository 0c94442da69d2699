/*
 * A static facade creates one DeviceSelectorService over a new CommsCoreList on first use and
 * forwards the selection and SelectionChanged subscriptions to it. The service subscribes to the
 * comms-core collection's events in its constructor and re-raises core and device changes as its
 * own events. It also pushes each identified or removed device to every registered lister. It
 * moves the selection as devices come and go: the first identified device is picked while none is
 * selected, losing the selected device keeps only its core, and losing the selected core clears
 * both. A lister is replayed all currently identified devices when it registers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// The program's device selector (<see cref="IDeviceSelector"/>), reachable without the service container.
    /// </summary>
    public static class DeviceSelector
    {
        private static DeviceSelectorService instance;

        /// <summary>Gets the program's device selector.</summary>
        public static DeviceSelectorService Instance
        {
            // The service is built on the first access and reused after that, so every caller
            // shares one selection and one set of subscriptions to the core list.
            get { return instance ?? (instance = new DeviceSelectorService(new CommsCoreList())); }
        }

        /// <summary>Raised when the selection changes.</summary>
        public static event Action<object, EventArgs> SelectionChanged
        {
            // Adding or removing a handler here also creates the service if it does not exist yet.
            add { Instance.SelectionChanged += value; }
            remove { Instance.SelectionChanged -= value; }
        }

        /// <summary>Gets the selected core, or null.</summary>
        public static AbstractCommsCore SelectedCore
        {
            get { return Instance.SelectedCore; }
        }

        /// <summary>Gets the selected device; throws when no core is selected.</summary>
        public static Device SelectedDevice
        {
            get { return Instance.SelectedDevice; }
        }
    }

    /// <summary>
    /// Tracks the selected core and device, and keeps the registered listers in step with the
    /// identified devices of the program's comms cores.
    /// </summary>
    public class DeviceSelectorService : IDeviceSelector
    {
        private readonly List<ISelectionLister> listers = new List<ISelectionLister>();

        private AbstractCommsCore selectedCore;

        private Device selectedDevice;

        public DeviceSelectorService(ICommsCores commsCores)
        {
            this.ICommsCores = commsCores;
            // Core additions change no selection, so they are only re-raised with the service as
            // sender.
            commsCores.CommsCoreAdded += (s, e) => this.CoreAdded?.Invoke(this, e);
            commsCores.CommsCoreRemoved += this.OnCoreRemoved;
            commsCores.DeviceIdentified += this.OnDeviceIdentified;
            commsCores.DeviceRemoved += this.OnDeviceRemoved;
        }

        public event Action<object, EventArgs> SelectionChanged;

        public event Action<object, CoreDeviceEventArgs> DeviceAdded;

        public event Action<object, CoreDeviceEventArgs> DeviceRemoved;

        public event Action<object, CommsCoreEventArgs> CoreAdded;

        public event Action<object, CommsCoreEventArgs> CoreRemoved;

        public ICommsCores ICommsCores { get; }

        public AbstractCommsCore SelectedCore
        {
            get { return this.selectedCore; }
        }

        public Device SelectedDevice
        {
            get
            {
                // A core selected through SelectInterface has no device, so this returns null
                // rather than throwing in that case.
                if (this.selectedCore == null)
                {
                    throw new InvalidOperationException("No comms core is selected");
                }

                return this.selectedDevice;
            }
        }

        public int IdentifiedDeviceCount
        {
            get { return this.ICommsCores.IdentifiedDeviceCount; }
        }

        public int TotalDeviceCount
        {
            // Counts every device of each core whatever its status, while IdentifiedDevices keeps
            // only those with status Identified.
            get { return this.ICommsCores.Sum(c => c.DeviceIdentifier.Devices.CountAll); }
        }

        /// <summary>Gets the identified devices of every core, with their core.</summary>
        public IList<CoreDeviceEventArgs> IdentifiedDevices
        {
            get
            {
                // Builds a new list on each read, pairing each identified device with the core it
                // belongs to; with no cores the list is empty.
                return this.ICommsCores
                    .SelectMany(c => c.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified).Select(d => new CoreDeviceEventArgs(c, d)))
                    .ToList();
            }
        }

        public void SelectDevice(Device dev)
        {
            AbstractCommsCore core = this.ICommsCores.GetCoreForDevice(dev);
            // A device that is on no core throws, but a null device passes and is selected
            // together with whatever core the lookup returns for it.
            if (core == null && dev != null)
            {
                throw new ArgumentException("The device is on no comms core", nameof(dev));
            }

            this.Select(core, dev);
        }

        public void SelectInterface(AbstractCommsCore core)
        {
            this.Select(core, null);
        }

        public void RegisterLister(ISelectionLister lister)
        {
            lock (this.listers)
            {
                // A repeated registration is ignored and does not rebuild the lister a second
                // time.
                if (this.listers.Contains(lister))
                {
                    return;
                }

                this.listers.Add(lister);
            }

            // Rebuilding runs outside the lock, so the lister's callbacks never run while other
            // threads wait on the list.
            this.RebuildLister(lister);
        }

        public void UnregisterLister(ISelectionLister lister)
        {
            lock (this.listers)
            {
                this.listers.Remove(lister);
            }
        }

        public void RebuildLister(ISelectionLister lister)
        {
            // BeforeRebuildList and AfterRebuildList bracket one pass that reports each identified
            // device once.
            lister.BeforeRebuildList();
            foreach (CoreDeviceEventArgs entry in this.IdentifiedDevices)
            {
                lister.AddItemsForDevice(entry.Core, entry.Device);
            }

            lister.AfterRebuildList();
        }

        private void Select(AbstractCommsCore core, Device dev)
        {
            // Both values are compared by reference, so selecting the current pair again raises no
            // event.
            if (core == this.selectedCore && dev == this.selectedDevice)
            {
                return;
            }

            this.selectedCore = core;
            this.selectedDevice = dev;
            this.SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private List<ISelectionLister> Listers()
        {
            lock (this.listers)
            {
                // The copy lets the handlers below call every lister while others register or
                // unregister, even from inside a lister callback.
                return this.listers.ToList();
            }
        }

        private void OnDeviceIdentified(object sender, CoreDeviceEventArgs e)
        {
            foreach (ISelectionLister lister in this.Listers())
            {
                lister.AddItemsForDevice(e.Core, e.Device);
            }

            this.DeviceAdded?.Invoke(this, e);
            // Also fires when only a core is selected. For example, after SelectInterface(A), a
            // device identified on core B selects B and that device.
            if (this.selectedDevice == null)
            {
                this.Select(e.Core, e.Device);
            }
        }

        private void OnDeviceRemoved(object sender, CoreDeviceEventArgs e)
        {
            foreach (ISelectionLister lister in this.Listers())
            {
                lister.RemoveItemsForDevice(e.Core, e.Device);
            }

            this.DeviceRemoved?.Invoke(this, e);
            if (this.selectedDevice == e.Device)
            {
                // The device's core stays selected, so SelectedDevice then returns null instead of
                // throwing.
                this.Select(e.Core, null);
            }
        }

        private void OnCoreRemoved(object sender, CommsCoreEventArgs e)
        {
            this.CoreRemoved?.Invoke(this, e);
            if (this.selectedCore == e.Core)
            {
                // Clears both values, so SelectedDevice throws until a core is selected again.
                this.Select(null, null);
            }
        }
    }
}
