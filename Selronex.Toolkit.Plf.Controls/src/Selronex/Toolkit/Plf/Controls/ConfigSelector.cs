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
    /// <summary>
    ///  A control to select a specific Config ID From a Device List.
    /// </summary>
    public partial class ConfigSelector : UserControl, ISelectionLister
    {
        #region Fields
        private readonly ISystemConfigProvider configProvider;
        public readonly ILoggingService loggingService;
        private bool allowHidden;
        private bool allowReadOnly;
        private List<Int32> requiredConfigs; // This is the list of preselected configurations
        private ConfigurationReference selectedConfig;
        private IContainer components;
        private DataGridView dataGridView1;
        #endregion

        #region Properties
        /// <summary>
        /// Allow Hidden Configurations to be shown.
        /// The interaction between these two is defined in LoadConfigGrid.
        /// </summary>
        public bool AllowHidden { get { return allowHidden; } set { allowHidden = value; } }
        /// <summary>
        /// Allow Read Only Configurations to be shown.
        /// </summary>
        public bool AllowReadOnly { get { return allowReadOnly; } set { allowReadOnly = value; } }
        /// <summary>
        /// Property used to provide the selected config reference. Returns null if no selection is made.
        /// </summary>
        public ConfigurationReference SelectedConfiguration { get { return this.selectedConfig; } }

        /// <summary>
        /// A List of required Configurations.
        /// </summary>
        public List<int> RequiredConfigs { get { return this.requiredConfigs; } set { this.requiredConfigs = value; } }
        #endregion
        #region Events
        /// <summary>
        /// Event triggered when the user selects a config.
        /// </summary>
        public event EventHandler SelectionChanged;
        #endregion
    }
}
