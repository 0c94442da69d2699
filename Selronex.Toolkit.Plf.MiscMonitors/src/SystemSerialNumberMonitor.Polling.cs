/*
 * Polls a device on a background thread for a text configuration whose element name contains
 * "serial", and reports changes through SerialNumberChanged. Run calls TryRead, which picks the
 * device, finds the item in the device's description and requests it through PollConfiguration.
 * Run then waits a back-off that doubles after each failure and is set to the maximum after a
 * success. Dispose sets the volatile flag that both the loop and the wait check.
 */
using System;
using System.Linq;
using System.Threading;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.MiscMonitors
{
    /// <summary>
    /// The polling half: reads the system serial number from the controller (or the first identified
    /// device), from the configuration whose description holds a text element named for the serial number.
    /// </summary>
    public partial class SystemSerialNumberMonitor
    {
        private volatile bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemSerialNumberMonitor"/> class.
        /// </summary>
        /// <param name="device">The device identifier whose devices are asked.</param>
        public SystemSerialNumberMonitor(DeviceIdentifier.DeviceIdentifier device)
        {
            this.target = device ?? throw new ArgumentException("Invalid device provided", nameof(device));
            this.serialNumber = string.Empty;
            this.backOffTime = DefaultBackOffTime;
            // A background thread does not keep the process alive if Dispose is never called.
            this.thread = new Thread(this.Run) { IsBackground = true, Name = "System serial number monitor" };
            this.thread.Start();
        }

        /// <summary>
        /// Stops the monitor.
        /// </summary>
        public void Dispose()
        {
            this.disposed = true;
            // The join can give up after a second while a read is still waiting its 2 s for a
            // reply.
            this.thread?.Join(1000);
        }

        private void Run()
        {
            while (!this.disposed)
            {
                bool read = this.TryRead();
                // Example: a back-off of 500 becomes 1000 after a failure, then 2000 after the
                // next, stopping at MaximumBackOffTime.
                this.backOffTime = read ? MaximumBackOffTime : Math.Min(this.backOffTime * 2, MaximumBackOffTime);
                for (int waited = 0; waited < this.backOffTime && !this.disposed; waited += 50)
                {
                    Thread.Sleep(50);
                }
            }
        }

        private bool TryRead()
        {
            // Controllers sort first; the sort is stable, so otherwise the identifier's own order
            // decides.
            Device device = this.target.Devices
                .Where(d => d.Status == DeviceStatus.Identified)
                .OrderByDescending(d => d.IsController)
                .FirstOrDefault();
            if (device == null)
            {
                // Losing every device clears the number, which raises the event once.
                this.SetSerialNumber(string.Empty);
                return false;
            }

            ConfigurationItem item = FindSerialNumberItem(device.Generation);
            if (item == null)
            {
                return false;
            }

            // Example: description id 10 and device offset 100 give 110, the id the reply carries.
            int parameterId = item.ParameterId + device.ParameterOffset;
            // Waits up to 2 s for that id and type; the callback raises PollConfiguration so a
            // listener can send the request, and a null reply counts as a failed read.
            ConfigurationMessage reply = this.target.AwaitableConfiguration(
                c => c.ParameterIdWithOffset == parameterId && c.ConfigurationId == item.ConfigurationType,
                TimeSpan.FromSeconds(2),
                () => this.PollConfiguration?.Invoke(this, new PollConfigurationEventArgs(parameterId, item.ConfigurationType)));
            ConfigurationField field = reply?.Fields?.FirstOrDefault(f => IsSerialNumber(f.Element));
            if (field == null || !field.HasValue<string>())
            {
                return false;
            }

            this.SetSerialNumber((string)field.Value);
            return true;
        }

        private void SetSerialNumber(string value)
        {
            // Only a change raises the event.
            if (this.serialNumber != value)
            {
                this.serialNumber = value;
                this.SerialNumberChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private static ConfigurationItem FindSerialNumberItem(int generation)
        {
            // The first item in description order with any serial-number element wins; an unknown
            // generation gives null.
            ConfigurationItems items = Descriptions.Find(generation)?.ConfigurationItems;
            for (int i = 0; items != null && i < items.Count; i++)
            {
                ConfigurationElements elements = items[i].ConfigurationElements;
                for (int j = 0; elements != null && j < elements.Count; j++)
                {
                    if (IsSerialNumber(elements[j]))
                    {
                        return items[i];
                    }
                }
            }

            return null;
        }

        private static bool IsSerialNumber(ConfigurationElement element)
        {
            // A null name counts as empty, so it never matches.
            return element != null && element.RepresentationType == "ST"
                && (element.Name ?? string.Empty).IndexOf("serial", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
