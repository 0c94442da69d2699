using Selronex.Toolkit.Logging;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Plf.Controls
{
    public partial class ConfigWriterGui : UserControl
    {
        private readonly ILoggingService loggingService;
        private ConfigWriter cw;
        private SlowResult result;
        private IContainer components;
        private ProgressBar progressBar;
        private Label label;
        private Button cancelButton;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Event raised when the operation will need to be repeated, the caller should:
        /// recreate the GUI
        /// </summary>
        public event EventHandler Done;
        public SlowResult Result { get { return this.result;} }
    }
}
