using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Form to allow inclusion/exclusion of a config parameter
    /// </summary>
    public partial class ConfigHandlerAddRemoveItems : Form
    {
        #region [ ===== Member Variables ===== ]

        private readonly ILoggingService loggingService;

        /// <summary>
        /// The name of the folder that holds the traditional config for a system
        /// </summary>
        private const string PumpSetFolder = "PUMP-SET";

        // Includes Parameters
        private const string ColIncItemName = "ColIncItemName";

        // Includes Parameter IDs
        private const string ColIncParamID = "ColIncParamID";

        // Includes Config IDs
        private const string ColIncConfigID = "ColIncConfigID";

        // Includes any categories
        private const string ColIncCategories = "ColIncCategories";

        // Excludes Parameter Names
        private const string ColExcItemName = "ColExcItemName";

        // Excludes Parameter IDs
        private const string ColExcParamID = "ColExcParamID";

        // Excludes Config IDs
        private const string ColExcConfigID = "ColExcConfigID";

        // Excludes any categories
        private const string ColExcCategories = "ColExcCategories";

        /// <summary>
        /// Names of the sub-items in the list views.
        /// </summary>
        private const string SubNameItemName = "SubNameItemName";

        private const string SubNameParamID = "SubNameParamID";

        private const string SubNameConfigID = "SubNameConfigID";

        private const string SubNameCategories = "SubNameCategories";

        private const string CategoryName = "CategoryName";

        private const string CurrentCategoryValue = "CurrentCategoryValue";

        private const string AllowableCategoryValues = "AllowableCategoryValues";

        private const string BoundItemsTotal = "BoundItemsTotal";

        /// <summary>
        /// Tags that record which list an item was moved from.
        /// </summary>
        private const string FromExcluded = "FROM_EXC";

        private const string FromIncluded = "FROM_INC";

        private const string Separator = "|";

        /// <summary>
        /// Marker that flags a category entry in the item text.
        /// </summary>
        private const string CategoryMarker = "@";

        private const string GeneralSection = "[general]";

        // Flag to indicate if methods are invoked by program, not user manipulated
        private bool isProgrammaticChange;

        private List<string> setNames;

        // Sorting rules for includes and excludes list view
        private ConfigHandlerListViewSorter includesSorter;

        private ConfigHandlerListViewSorter excludesSorter;

        /// <summary>
        /// Items as they were before an edit, keyed by name.
        /// </summary>
        private Dictionary<string, string> previousItems;

        private IContainer components;

        private Button okButton;

        private Button closeButton;

        private DataGridView categoryGridView;

        private RichTextBox infoTextBox;

        private Label includesLabel;

        private Label excludesLabel;

        private SplitContainer splitContainer;

        private ListView includesListView;

        private ListView excludesListView;

        #endregion

        /// <summary>
        /// Categories of the set, keyed by category name.
        /// </summary>
        public Dictionary<string, string> SetCategories { get; }
    }
}
