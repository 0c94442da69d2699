using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using CommonServiceLocator;

namespace Selronex.Toolkit.Plf.Controls
{ 
    /// <summary>
    /// A control for the selection of one or more parameters
    /// </summary>
    public partial class ParamSelector : UserControl, ISelectionLister
    {
        #region Fields

        private bool allowHidden = false;
        private bool allowReadOnly = false;
        private List<Int32> requiredConfigs;
        private List<Int32> excludedParameters;
        private readonly ICommsCores commsCore;
        private readonly IDeviceSelector deviceSelector;
        private readonly ILoggingService loggingService;

        // Event used to indicate new parameters added to selection
        public delegate void ParametersAdded(AbstractCommsCore core, Device dev);
        private ParametersAdded parametersAddedHandler;

        // Events used to communicate selection chanages using existing interfaces
        private EventHandler<ParameterListEventArgs> okClicked;
        private EventHandler cancelClicked;
        private EventHandler selectionChanged;
        private EventHandler requestDefaultSelection;

        private IContainer components;
        #endregion

        #region Properties

        /// <summary>
        /// Whether to include Hidden parameters in the display
        /// </summary>
        public bool AllowHidden { get { return this.allowHidden; } set { this.allowHidden = value; } }
        /// <summary>
        /// The current list of selected parameters
        /// </summary>
        public ParameterReferences SelectedParameters { get { return this.GetSelection(); } }
        /// <summary>
        /// Maximum number of items that can be selected
        /// </summary>
        public int SelectionLimit { get; set; }
        /// <summary>
        /// A list of configuration ids that must be included in the selection - null if none specified
        /// </summary>
        public List<int> RequiredConfigs { get { return this.requiredConfigs; } set { this.requiredConfigs = value; } }

        /// <summary>
        /// Number of items currently in the selection
        /// </summary>
        public int Count { get { return this.dataGridView1.SelectedRows.Count; } }

        /// <summary>
        /// A list of parameter ids for parameters that will not be selectable, must be specified before instance of this control is added to any parent control 
        /// </summary>
        public List<int> ExcludedParameterIDs { get { return this.excludedParameters; } set { excludedParameters = value; } }

        public event ParametersAdded OnParametersAdded
        {
            add
            {
                this.parametersAddedHandler = value;
            }
            remove
            {
                this.parametersAddedHandler = null;
            }
        }

        public event EventHandler<ParameterListEventArgs> OkClicked
        {
            add
            {
                this.okClicked = value;
            }
            remove
            {
                this.okClicked = null;
            }
        }

        /// <summary>
        /// The event raised when the CancelClicked button is clicked
        /// </summary>
        public event EventHandler CancelClicked
        {
            add
            {
                this.cancelClicked = value;
            }
            remove
            {
                this.cancelClicked = null;
            }
        }

        /// <summary>
        /// The event raised when the value of the user's selection is changed
        /// </summary>
        public event EventHandler SelectionChanged
        {
            add
            {
                this.selectionChanged = value;
            }
            remove
            {
                this.selectionChanged = null;
            }
        }

        /// <summary>
        /// The event raised when remove all button is pressed
        /// </summary>
        public event EventHandler RequestDefaultSelection
        {
            add
            {
                this.requestDefaultSelection = value;
            }
            remove
            {
                this.requestDefaultSelection = null;
            }
        }
        #endregion
    }
}
