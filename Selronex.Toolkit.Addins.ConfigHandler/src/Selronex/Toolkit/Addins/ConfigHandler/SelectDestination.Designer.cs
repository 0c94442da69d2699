using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class SelectDestination : UserControl
    {
        #region Fields

        /// <summary>
        /// logging service.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "Logging service is disposed of by object which requested it.")]
        private readonly ILoggingService loggingService;

        private string selectedDestination;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private RadioButton firstOptionRadioButton;

        private RadioButton secondOptionRadioButton;

        private Label titleLabel;

        private TableLayoutPanel layoutPanel;
        #endregion

        public string Destination { get; private set; }

        public event EventHandler<EventArgs> SelectionChanged;
    }
}
