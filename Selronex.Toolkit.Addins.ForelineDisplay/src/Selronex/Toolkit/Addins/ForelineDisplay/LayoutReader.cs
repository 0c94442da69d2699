using System;
using System.Linq;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	/// <summary>
	/// Reads the vacuum layout of the devices on a comms core: configuration
	/// <see cref="LayoutProperties.TargetConfigID"/> of parameter <see cref="LayoutProperties.TargetParamID"/>
	/// of each identified device. Its data holds one
	/// byte each: pumps, boosters, proximity boosters, Equasys chambers, start order, ports on the controller.
	/// It is read again every second, so that a changed layout shows.
	/// </summary>
	internal sealed class LayoutReader : IDisposable {
		private readonly AbstractCommsCore _core;
		private readonly ILoggingService _log;
		private readonly PollList _pollList = new PollList { Period = 1000 };

		public LayoutReader(AbstractCommsCore core, ILoggingService log) {
			_core = core;
			_log = log;
			_core.GotConfiguration += OnGotConfiguration;
			_core.DeviceIdentified += OnDeviceIdentified;
			foreach (var device in _core.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified))
				Poll(device);
		}

		/// <summary>Raised (on a comms thread) when a device's layout has been read.</summary>
		public event EventHandler<LayoutEventArgs> LayoutRead;

		public void Dispose() {
			_core.GotConfiguration -= OnGotConfiguration;
			_core.DeviceIdentified -= OnDeviceIdentified;
			_pollList.Dispose();
		}

		private void OnDeviceIdentified(object sender, CoreDeviceEventArgs e) => Poll(e.Device);

		private void Poll(Device device) {
			_pollList.Add(new ConfigurationReference(_core, device.BaseParameterID, device.ParameterOffset + LayoutProperties.TargetParamID, LayoutProperties.TargetConfigID));
		}

		private void OnGotConfiguration(object sender, GotConfigurationEventArgs e) {
			var message = e.Message;
			if (message.ConfigurationId != LayoutProperties.TargetConfigID)
				return;
			var device = _core.DeviceIdentifier.Devices.FirstOrDefault(d => d.Status == DeviceStatus.Identified
				&& d.ParameterOffset + LayoutProperties.TargetParamID == message.ParameterIdWithOffset);
			if (device == null)
				return;

			var data = message.RawData.Skip(ConfigurationMessage.HeaderLength).ToArray();
			if (data.Length < 6) {
				_log?.WarnFormatted("Layout configuration of {0} is {1} bytes long, 6 expected", device.Name, data.Length);
				return;
			}

			var layout = new LayoutProperties(data[0], data[1], data[2], data[3], data[4], null) { PortsOnController = data[5] };
			LayoutRead?.Invoke(this, new LayoutEventArgs(device, layout));
		}
	}

	/// <summary>The layout read from a device.</summary>
	internal sealed class LayoutEventArgs : EventArgs {
		public LayoutEventArgs(Device device, LayoutProperties layout) {
			Device = device;
			Layout = layout;
		}

		public Device Device { get; }

		public LayoutProperties Layout { get; }
	}
}
