namespace Selronex.Toolkit.Addins.SerialNumberViewer
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Plf.CommsCore;
    using Plf.DeviceIdentifier;

    /// <summary>
    /// The serial number viewer.
    /// </summary>
    public class Viewer : UserControl
    {
        /// <summary>
        /// The alternate row configuration.
        /// </summary>
        private readonly DataGridViewCellStyle alternateRowStyle;

        /// <summary>
        /// The default row configuration.
        /// </summary>
        private readonly DataGridViewCellStyle defaultRowStyle;

        /// <summary>
        /// Data binding source for our grid
        /// </summary>
        private readonly SortableBindingList<DisplayInfo> displayInfo;

        /// <summary>
        /// The parameter ids we need.
        /// </summary>
        private readonly List<int> displayParameters;

        /// <summary>
        /// Not readonly, unlike the style and parameter fields, so the poll list may be replaced
        /// while the viewer exists.
        /// </summary>
        private PollList pollList;

        private readonly IDeviceSelector deviceSelector;

        private readonly ICommsCores commsCores;

        /// <summary>
        /// Not readonly, so the device can change after the viewer is built.
        /// </summary>
        private Device device;

        private IContainer components;

        private DataGridView dataGridView;

        private BindingSource bindingSource;

        private Panel headerPanel;

        private Label titleLabel;

        private DataGridViewTextBoxColumn column1;

        private DataGridViewTextBoxColumn column2;

        private DataGridViewTextBoxColumn column3;

        private DataGridViewTextBoxColumn column4;

        private DataGridViewTextBoxColumn column5;

        private DataGridViewTextBoxColumn column6;

        private DataGridViewTextBoxColumn column7;
    }
}
