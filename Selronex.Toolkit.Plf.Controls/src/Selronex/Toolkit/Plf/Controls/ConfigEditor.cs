/*
 * A configuration viewer with an edit mode and its own grid columns for config id, flagged id,
 * resolution, name, value and hex values. Assigning Config runs the base setter first, which sets
 * up the grid and adds one row per field, and then refreshes the grid from the data.
 */
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using CommonServiceLocator;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// A control for viewing and editing Configuration Messages.
    /// </summary>
    public partial class ConfigEditor : AbstractConfigViewer
    {
        #region Fields
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Backs InEditMode, which reports whether the grid allows value changes.
        /// </summary>
        private bool inEditMode;
        private DataGridViewTextBoxColumn configIdDataColumn;
        private DataGridViewCheckBoxColumn FlaggedConfigIdDataColumn;
        private DataGridViewColumn dataResolutionDataColumn;
        private DataGridViewTextBoxColumn nameDataColumn;
        private DataGridViewTextBoxColumn valueDataColumn;
        private DataGridViewTextBoxColumn actualDataHexColumn;
        private DataGridViewTextBoxColumn flaggedConfigIdHexColumn;
        private bool isLoadData = false;
        #endregion
        #region Properties
        public override ConfigurationMessage Config
        {
            get
            {
                return base.Config;
            }
            set
            {
                base.Config = value;
                // Runs after the base setter, so the rows it added are already in the grid when
                // they are refreshed.
                RefreshGridFromData();
            }
        }
        /// <summary>
        /// True if the grid is allowing value modifications
        /// </summary>
        public bool InEditMode { get { return this.inEditMode; } }
        #endregion
    }
}
