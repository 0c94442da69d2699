using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class SelectDevice : UserControl
    {
        #region Fields

        /// <summary>
        /// logging service.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "Logging service is disposed of by object which requested it.")]
        private readonly ILoggingService loggingService;

        private int selectedRow;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TableLayoutPanel layoutPanel;

        private DataGridViewTextBoxColumn firstColumn;

        private DataGridViewTextBoxColumn secondColumn;

        private DataGridViewTextBoxColumn thirdColumn;

        private DataGridViewTextBoxColumn fourthColumn;

        private DataGridView devicesGridView;

        private Label titleLabel;
        #endregion

        public Device SelectedDevice { get; }

        private int SelectedIndex { get; set; }

        /// <summary>
        /// A user has made their selection.
        /// </summary>
        public event EventHandler<EventArgs> SelectionChanged;
    }
}
