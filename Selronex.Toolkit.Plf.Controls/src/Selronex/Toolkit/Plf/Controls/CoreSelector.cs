/*
 * A user control that holds the chosen comms core and raises SelectionChanged when a core is
 * selected. Callers read the choice through SelectedCore.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using CommonServiceLocator;

namespace Selronex.Toolkit.Plf.Controls
{
    public partial class CoreSelector : UserControl
    {
        #region Fields
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Backs SelectedCore and is null until a core is selected.
        /// </summary>
        private AbstractCommsCore selectedCore;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        #endregion
        #region Events
        /// <summary>
        /// Event raised when a CommsCore is selected.
        /// </summary>
        public event EventHandler SelectionChanged;
        #endregion
        #region Properties
        /// <summary>
        /// The selected CommsCore
        /// </summary>
        public AbstractCommsCore SelectedCore { get { return selectedCore; } }
        #endregion
    }
}
