/*
 * Hosts the TimIO pad as a docked user control filled by one TabPerDevice, which is given TimIoTab
 * as its control type. The constructor resolves the service locator from the ambient
 * ServiceLocator.Current, then gets the resource and logging services through that locator, and
 * only then builds the layout. The pad properties supply the title, the buttons, the docking
 * position and the 412 by 404 minimised size, which also sets the control's initial size.
 * RegisterResources adds the add-in's string table to the resource service.
 */
using System.Windows.Forms;

using ICSharpCode.Core;
using CommonServiceLocator;

using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Plf.Controls;

namespace Selronex.Toolkit.Addins.TimIo
{
    /// <summary>
    /// This class defines a user control to be displayed on TIM pad.
    /// </summary>
    public partial class TimIOPad : UserControl, IPad
    {
        #region fields ...
        /// <summary>
        /// Resolved first; the other services are fetched through this locator rather than through
        /// ServiceLocator.Current.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        private readonly IResourceService resourceService;
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Backing value for SafeToClose; it starts false and changes only when the host sets the
        /// property.
        /// </summary>
        private bool safeToClose;

        private System.ComponentModel.IContainer components = null;
        private TabPerDevice tabPerDevice;
        #endregion

        #region constructors ...
        /// <summary>
        /// Initializes a new instance of the <see cref="TimIOPad"/> class.
        /// </summary>
        public TimIOPad()
        {
            // Get our required services
            serviceLocator = (IServiceLocator)ServiceLocator.Current.GetInstance(typeof(IServiceLocator));
            resourceService = (IResourceService)serviceLocator.GetInstance(typeof(IResourceService));
            loggingService = (ILoggingService)serviceLocator.GetInstance(typeof(ILoggingService));

            // Runs after the services are resolved, so they are set before any child control
            // exists.
            InitializeComponent();
        }
        #endregion

        #region properties ...
        /// <inheritdoc/>
        public PadPosition DefaultPadPosition => PadPosition.XPadDocked;

        /// <inheritdoc/>
        public string PadTitle => "TimIO";

        /// <inheritdoc/>
        public bool ShowSizeButton => true;

        /// <inheritdoc/>
        public bool ShowCloseButton => true;

        /// <inheritdoc/>
        public bool SafeToClose
        {
            get { return safeToClose; }

          set
            {
                if (value != safeToClose)
                {
                    safeToClose = value;
                }
            }
        }

        /// <inheritdoc/>
        public int MinimisedHeight => 404;

        /// <inheritdoc/>
        public int MinimisedWidth => 412;
        #endregion

        /// <summary>
        /// Registers the TIM status and image strings that the tabs read through the resource service.
        /// </summary>
        public void RegisterResources()
        {
            // The base name and the assembly together locate the string table that holds keys such
            // as TIM_STATUS_2 and TIM_IMAGE_1.
            resourceService.RegisterStrings("Selronex.Toolkit.Addins.TimIo.TimIoStrings", typeof(TimIOPad).Assembly);
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the components container is disposed here; the TabPerDevice child is
                // disposed by the base Control through its Controls collection.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabPerDevice = new TabPerDevice();
            SuspendLayout();
            tabPerDevice.ControlType = typeof(TimIoTab);
            tabPerDevice.Dock = DockStyle.Fill;
            tabPerDevice.Name = "tabPerDevice";
            Controls.Add(tabPerDevice);
            Name = "TimIOPad";
            Size = new System.Drawing.Size(MinimisedWidth, MinimisedHeight);
            ResumeLayout(false);
        }
    }
}
