using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// The program's comms cores, and the events of all of them.
    /// </summary>
    public static class CommsCores
    {
        private static readonly List<AbstractCommsCore> Cores = new List<AbstractCommsCore>();

        /// <summary>Raised when a core is added.</summary>
        public static event EventHandler<CommsCoreEventArgs> CommsCoreAdded;

        /// <summary>Raised when a core is removed.</summary>
        public static event EventHandler<CommsCoreEventArgs> CommsCoreRemoved;

        /// <summary>Raised when a device is found on a core.</summary>
        public static event EventHandler<CoreDeviceEventArgs> DeviceAdded;

        /// <summary>Raised when a device is identified on a core.</summary>
        public static event EventHandler<CoreDeviceEventArgs> DeviceIdentified;

        /// <summary>Raised when a device is lost from a core.</summary>
        public static event EventHandler<CoreDeviceEventArgs> DeviceRemoved;

        /// <summary>Raised when a device on a core sends a parameter value.</summary>
        public static event EventHandler<GotParameterEventArgs> GotParameter;

        /// <summary>Raised when a device on a core sends a configuration.</summary>
        public static event EventHandler<GotConfigurationEventArgs> GotConfiguration;

        /// <summary>Raised when the system serial number of a core changes.</summary>
        public static event EventHandler<CommsCoreEventArgs> SerNumChanged;

        /// <summary>Raised when the name of a core changes.</summary>
        public static event EventHandler<CommsCoreEventArgs> CoreNameChanged;

        /// <summary>Gets the number of cores.</summary>
        public static int Count
        {
            get
            {
                lock (Cores)
                {
                    return Cores.Count;
                }
            }
        }

        /// <summary>Gets the number of identified devices on all cores.</summary>
        public static int IdentifiedDeviceCount
        {
            get { return ToList().Sum(c => c.DeviceIdentifier.Devices.CountIdentified); }
        }

        /// <summary>Gets the cores.</summary>
        public static List<AbstractCommsCore> ToList()
        {
            lock (Cores)
            {
                return Cores.ToList();
            }
        }

        /// <summary>Adds a core and raises CommsCoreAdded.</summary>
        public static void Add(AbstractCommsCore core)
        {
            lock (Cores)
            {
                if (Cores.Contains(core))
                {
                    return;
                }

                Cores.Add(core);
            }

            core.DeviceAdded += OnDeviceAdded;
            core.DeviceIdentified += OnDeviceIdentified;
            core.DeviceRemoved += OnDeviceRemoved;
            core.GotParameter += OnGotParameter;
            core.GotConfiguration += OnGotConfiguration;
            core.SerialNumberChanged += OnSerialNumberChanged;
            core.NameChanged += OnNameChanged;
            CommsCoreAdded?.Invoke(null, new CommsCoreEventArgs(core));
        }

        /// <summary>Removes a core and raises CommsCoreRemoved.</summary>
        public static bool Remove(AbstractCommsCore core)
        {
            lock (Cores)
            {
                if (!Cores.Remove(core))
                {
                    return false;
                }
            }

            core.DeviceAdded -= OnDeviceAdded;
            core.DeviceIdentified -= OnDeviceIdentified;
            core.DeviceRemoved -= OnDeviceRemoved;
            core.GotParameter -= OnGotParameter;
            core.GotConfiguration -= OnGotConfiguration;
            core.SerialNumberChanged -= OnSerialNumberChanged;
            core.NameChanged -= OnNameChanged;
            CommsCoreRemoved?.Invoke(null, new CommsCoreEventArgs(core));
            return true;
        }

        /// <summary>Gets the core at an index, or null.</summary>
        public static AbstractCommsCore GetItemByIndex(int index)
        {
            lock (Cores)
            {
                return index >= 0 && index < Cores.Count ? Cores[index] : null;
            }
        }

        /// <summary>Gets the core of a name, or null.</summary>
        public static AbstractCommsCore GetItemByName(string name)
        {
            return ToList().FirstOrDefault(c => c.Name == name);
        }

        /// <summary>Gets the core a device is on, or null.</summary>
        public static AbstractCommsCore GetCoreForDevice(Device dev)
        {
            return dev == null ? null : ToList().FirstOrDefault(c => c.DeviceIdentifier.Devices.Contains(dev));
        }

        /// <summary>Gets a device by its id, or null.</summary>
        public static Device GetDeviceById(Guid id)
        {
            return ToList().SelectMany(c => c.DeviceIdentifier.Devices).FirstOrDefault(d => d.Id == id);
        }

        /// <summary>Sends a message on the first core.</summary>
        internal static void SendOnPrimary(OutgoingMessage message)
        {
            AbstractCommsCore primary = GetItemByIndex(0);
            if (primary == null)
            {
                throw new InvalidOperationException("There is no comms core");
            }

            primary.Send(message);
        }

        private static void OnDeviceAdded(object sender, CoreDeviceEventArgs e)
        {
            DeviceAdded?.Invoke(sender, e);
        }

        private static void OnDeviceIdentified(object sender, CoreDeviceEventArgs e)
        {
            DeviceIdentified?.Invoke(sender, e);
        }

        private static void OnDeviceRemoved(object sender, CoreDeviceEventArgs e)
        {
            DeviceRemoved?.Invoke(sender, e);
        }

        private static void OnGotParameter(object sender, GotParameterEventArgs e)
        {
            GotParameter?.Invoke(sender, e);
        }

        private static void OnGotConfiguration(object sender, GotConfigurationEventArgs e)
        {
            GotConfiguration?.Invoke(sender, e);
        }

        private static void OnSerialNumberChanged(object sender, CommsCoreEventArgs e)
        {
            SerNumChanged?.Invoke(sender, e);
        }

        private static void OnNameChanged(object sender, CommsCoreEventArgs e)
        {
            CoreNameChanged?.Invoke(sender, e);
        }
    }
}
