using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using CommonServiceLocator;

namespace Selronex.Toolkit.Plf.Controls
{
    public partial class ConfigSelectAndEdit : UserControl
    {
        #region Fields
        private readonly ILoggingService loggingService;
        private readonly ISystemConfigProvider systemConfigProvider;
        private ConfigurationReference configReference;
        private PollList poll;
        private IContainer components;
        private ConfigEditor configEditor;
        private Label label;
        private Button readButton;
        private Button okay;
        private TableLayoutPanel tableLayout;
        private Button writeButton;
        private ConfigSelector configSelector1;
        private Label label2;
        private TableLayoutPanel panel1;
        private SplitContainer splitContainer1;
        #endregion


        /// <summary>
        /// Gets or sets a comma-seperated string of requited config ids which are shared by all devices to be viewed.
        /// </summary>
        public string Instructions { get; set; }
        /// <summary>
        /// Allow Hidden checkbox state to be retrieved.
        /// </summary>
        public bool AllowHidden { get; set; }
        /// <summary>
        /// Allow Read Only checkbox state to be retrieved.
        /// </summary>        
        public bool AllowReadOnly { get; set; }
        /// <summary>
        /// A List of required Configurations.
        /// </summary>
        public List<int> RequiredConfigs { get; set; }
        /// <summary>
        /// Exposes the Selected configuration so it can be exported to XML or used as default or read
        /// Or the user may be only interested in the selection, and may want to handle the write with a ConfigWriter.
        /// </summary>
        public ConfigurationReference SelectedConfig { get { return configSelector1.SelectedConfiguration; } }
        /// <summary>
        /// Event raised when Config Is Written.
        /// </summary>
        public event EventHandler WriteConfiguration;
        /// <summary>
        /// This is the Selected config read and then edited, the end result will be  sent to the ConfigWriter once the WriteConfiguration Event is raised.
        /// </summary>
        public ConfigurationMessage ConfigToWrite { get; private set; }
    }
}
