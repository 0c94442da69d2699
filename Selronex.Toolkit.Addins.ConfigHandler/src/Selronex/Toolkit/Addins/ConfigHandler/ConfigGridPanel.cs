/*
 * Fields of a grid panel that lists configurations. It has select checkbox, number, name, value
 * and status columns, a timer and a HostController, plus a SelectionChanged event.
 */
using Selronex.Toolkit.Logging;
using System;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    internal class ConfigGridPanel : UserControl
    {
        #region member

        private readonly ILoggingService _logging;
        private HostController _hostController;

        #endregion

        #region components

        /// <summary>
        /// The designer's container; components added to it are disposed together with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridViewCheckBoxColumn col_Select;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridViewTextBoxColumn col_Number;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridViewTextBoxColumn col_Name;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridViewTextBoxColumn col_Value;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridViewTextBoxColumn col_Status;
        /// <summary>
        /// A WinForms timer: its Tick runs on the UI thread, so a handler may touch the grid
        /// directly.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private Timer tmr_Update;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private DataGridView dgv_Configs;

        #endregion

        #region events

        /// <summary>
        /// Declared with plain EventArgs, so handlers learn of a change but not which rows; they
        /// must read the grid.
        /// </summary>
        public event EventHandler<EventArgs> SelectionChanged;

        #endregion
    }
}
