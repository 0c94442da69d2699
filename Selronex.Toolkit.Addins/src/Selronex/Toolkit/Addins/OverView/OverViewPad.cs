using Selronex.Toolkit.Modules.Core;
using System.Windows.Forms;
using ICSharpCode.Core;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.UnitManager;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.OverView
{
    /// <summary>
    /// Main Pad for the OverView
    /// </summary>
    public partial class OverViewPad : UserControl, IPad
    {
        private readonly ILoggingService loggingService;
        private readonly ICommsCores commsCores;
        private readonly IDeviceSelector deviceSelector;
        private readonly IUnitConverter unitConverter;

        private readonly IResourceService resourceService;
        
        /// <summary>
        /// holds whether the pad has been closed
        /// </summary>
        private bool blnClosed;

        private System.ComponentModel.IContainer components;

        private OverViewPanel overViewPanel;

        #region Implement IPad

        /// <summary>
        /// Gets the default position of the pad.
        /// </summary>
        public PadPosition DefaultPadPosition
        {
            get { return PadPosition.CentreCentre; }
        }

        /// <summary>
        /// <b>Must</b> be: The same as the ClassName attribute of the overall Component.
        /// </summary>
        public string PadTitle
        {
            get { return overViewPanel.Text; }
        }

        /// <summary>
        /// Determine window buttons on title bar and status bar
        /// </summary>
        public bool ShowSizeButton
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether determine window buttons on title bar and status bar
        /// </summary>
        public bool ShowCloseButton
        {
            get { return false; }
        }

        /// <summary>
        /// <b>May</b> be: Used by frameworks as an indication of whether it is valid 
        /// to close the container - for example if the operator has to respond to
        /// something before exiting, then false could be returned until the response 
        /// is entered.
        /// </summary>
        public bool SafeToClose
        {
            get;
            set;
        }

        /// <summary>
        /// <b>May</b> be: Defines the Height (in pixels) of the Pad when minimised
        /// </summary>
        public int MinimisedHeight
        {
            get
            {
                return 10;
            }
        }

        /// <summary>
        /// <b>May</b> be: Defines the Width (in pixels) of the Pad when minimised
        /// </summary>
        public int MinimisedWidth
        {
            get
            {
                return 10;
            }
        }

        #endregion
    }
}
