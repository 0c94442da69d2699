/*
 * Provides a dockable pad for managing SET files, with a set manager rooted at the config sets
 * folder and a toolbar of buttons, some of them for an advanced view. The constructor stores its
 * four services and the root path and marks the pad as docked. It then runs InitializeComponent,
 * points the set manager at the root and calls JoinActions, in that order. The IPad properties
 * return fixed values: docked on the right, a fixed title, size and close buttons shown, and a 4
 * by 4 minimised size.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Modules.Licensing;
using ICSharpCode.Core;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// This class is the user control (pad) for the ConfigHandler
    /// </summary>
    public partial class ConfigHandlerPad : UserControl, IPad
    {

        #region Enums

        /// <summary>
        /// The pad starts in Docked, which the constructor sets before the controls are built.
        /// </summary>
        private enum PadState
        {
            Closed = 0,
            Minimised = 1,
            Docked = 2,
            Floating = 3,
            Expanded = 4,
        }

        #endregion

        #region [====== Private Variables ====== ]


        private PadState padState;

        private bool advancedView;

        // A set of buttons which are use for advanced view
        private ToolStripSeparator advancedSeparator1;

        private ToolStripSeparator advancedSeparator2;

        private ToolStripButton advancedNewSetButton;

        private ToolStripButton advancedCompareButton;

        private ToolStripButton advancedImportExportButton;

        private ToolStripButton advancedErrorReportButton;

        private readonly ILicenceService licenceService;

        private readonly IResourceService resourceService;

        private readonly ILoggingService loggingService;

        private readonly IBuildInfoService buildInfoService;

        // The forms that actually host the content
        private MainForm mainForm;

        /// <summary>
        /// String tags for the toolbar actions, one each for new set, view and edit, add and
        /// remove, compare, import and export, error report, acquire and apply.
        /// </summary>
        private const string NewSetTag = "NewSet";

        private const string ViewEditTag = "ViewEdit";

        private const string AddRemoveTag = "AddRemove";

        private const string CompareTag = "Compare";

        private const string ImpExpTag = "ImpExp";

        private const string ErrRepTag = "ErrRep";

        private const string AcquireTag = "Acquire";

        private const string ApplyTag = "Apply";

        private readonly string rootPath;

        private ToolStripButton acquireButton;

        private TableLayoutPanel mainLayoutPanel;

        private SetManager setManager;

        private ToolStrip toolStrip;

        private ToolStripButton newSetButton;

        private ToolStripButton viewEditButton;

        private ToolStripButton addRemoveButton;

        private ToolStripButton compareButton;

        // Permanent toolbar
        private ToolStripButton importExportButton;

        private ToolStripButton errorReportButton;

        private ToolStripButton applyButton;

        // Shared separators to control visibility
        private ToolStripSeparator separator1;

        private ToolStripSeparator separator2;

        private ToolStripSeparator separator3;

        private ToolStripSeparator separator4;

        private ImageList largeImageList;

        private IContainer components;

        private ImageList smallImageList;

        private ToolStripButton transferButton;

        private ToolStripSeparator separator5;

        private ToolStripSplitButton applySplitButton;

        #endregion


        #region [====== Constructor ====== ]

        /// <summary>
        /// Builds the pad over the SET folder and the services it holds.
        /// </summary>
        public ConfigHandlerPad(ILicenceService licenceService, IResourceService resourceService, ILoggingService loggingService, IBuildInfoService buildInfoService)
        {
            this.licenceService = licenceService;
            this.resourceService = resourceService;
            this.loggingService = loggingService;
            this.buildInfoService = buildInfoService;
            // The root is read once here, so the pad keeps the folder value it had when the pad
            // was built.
            this.rootPath = ConfigHandlerFileManager.ConfigSetsFolder;
            this.padState = PadState.Docked;
            InitializeComponent();
            // Runs after InitializeComponent; JoinActions comes last of all.
            this.setManager.RootPath = this.rootPath;
            JoinActions();
        }

        #endregion

        #region [====== Properties ====== ]


        public PadPosition DefaultPadPosition
        {
            get
            {
                return PadPosition.Right;
            }
        }

        public string PadTitle
        {
            get
            {
                return "SET File Management";
            }
        }

        public bool ShowSizeButton
        {
            get
            {
                return true;
            }
        }

        public bool ShowCloseButton
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// A plain settable flag with no logic in its accessors.
        /// </summary>
        public bool SafeToClose { get; set; }

        /// <summary>
        /// The pad's minimised size is 4 pixels high and 4 pixels wide.
        /// </summary>
        public int MinimisedHeight
        {
            get
            {
                return 4;
            }
        }

        public int MinimisedWidth
        {
            get
            {
                return 4;
            }
        }

        #endregion
    }
}
