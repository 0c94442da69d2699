/*
 * New-set dialog form with a host grid, a product grid, a description box, an icon image list and
 * picture box, and a text filter. Its state covers three filter switches (overall, by type and by
 * ID), the selected host row, the name and product filter texts, and an upgrade flag. The header
 * constants give the product grid's column texts: icon, equipment ID, equipment name and product.
 */
#region Using Directives

using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public partial class ConfigHandlerNewSet : Form
    {
        #region Private Members

        /// <summary>
        /// Readonly, so it can be assigned only in a constructor.
        /// </summary>
        private readonly ILoggingService r_logging;
        private bool m_filterEnabled;
        private bool m_filterTypesEnabled;
        private bool m_filterIdsEnabled;
        /// <summary>
        /// A plain int, so it starts at zero, the first row, until it is set.
        /// </summary>
        private int m_selectedHostRow;
        private string m_nameFilter;
        private string m_productFilter;
        private bool m_upgradeRequired;

        /// <summary>
        /// Same text as the PUMP-SET constants in MainForm, ConfigNodeKeys and
        /// ConfigHandlerViewEdit. Each copy is separate, so all must change together.
        /// </summary>
        private const string kPumpSet = @"PUMP-SET";

        // Product type header name
        private const string kEquipmentIcon = @"Equipment Icon";
        private const string kEquipmentID = @"Equipment ID";
        private const string kEquipmentName = @"Equipment Name";
        private const string kProductName = @"Product";

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private Button buttonOk;
        private DataGridView dataGridViewHosts;
        private DataGridView dataGridViewProducts;
        private RichTextBox richTextBoxDescription;
        private Button buttonCancel;
        private TextBox textBoxFilter;
        private Label labelFilter;
        private ImageList imageListIcons;
        private PictureBox pictureBoxIcon;
        private SplitContainer splitContainer;

        #endregion Designer Members
    }
}
