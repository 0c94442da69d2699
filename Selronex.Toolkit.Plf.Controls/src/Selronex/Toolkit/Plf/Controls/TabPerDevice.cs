using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using CommonServiceLocator;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.Controls
{
    public partial class TabPerDevice : UserControl
    {
        #region Fields
        private readonly ILoggingService loggingService;
        private Type controlType;
        private Func<IControlPerDevice> factory;
        private IContainer components;
        private TabPage Configuration;
        private TabPage ProgramManagement;
        private TabControl tabControl;
        #endregion
        #region Properties
        /// <summary>
        /// A factory method used to create the control instances - required if control to be managed does not have parameterless constructor.
        /// </summary>
        public Func<IControlPerDevice> Factory { get { return factory; } set { factory = value; } }
        /// <summary>
        /// The type of control that will be displayed for the device.
        /// </summary>
        public Type ControlType { get { return controlType; } set { controlType = value; } }
        #endregion
    }
}
