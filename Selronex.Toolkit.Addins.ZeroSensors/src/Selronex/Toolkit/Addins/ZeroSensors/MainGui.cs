/*
 * Holds the state of a per-device control for zeroing sensors: the communications core and device
 * it targets, helpers for device settings and sensor calibration, a view model, and the form
 * controls for layout, status and text.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;
using ServiceLocator = CommonServiceLocator.ServiceLocator;
using Selronex.Toolkit.Plf.DeviceInfo;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ZeroSensors
{
    /// <summary>
    /// Provides support for zeroing sensors
    /// </summary>
    public partial class MainGui : UserControl, IControlPerDevice
    {
        private readonly ILoggingService logger;
        private DeviceSettings focRequestor;
        private AbstractCommsCore commsCore;
        private Device device;
        private IContainer components;
        private SensorCalibration sensorCalibration;
        private ZeroSensorsViewModel viewModel;
        private TableLayoutPanel tableLayoutPanel;
        private Label statusLabel;
        private GroupBox groupBox;
        private TextBox textBox;

        /// <summary>
        /// Both targets are read straight from their fields, so callers see whichever core and
        /// device were last stored there.
        /// </summary>
        public AbstractCommsCore TargetCore => commsCore;
        public Device TargetDevice => device;
    }
}
