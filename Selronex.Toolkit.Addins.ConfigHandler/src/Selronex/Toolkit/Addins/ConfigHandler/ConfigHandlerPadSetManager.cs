using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// This class controls the user interface through which users can acquire/merge and manage the configuration/SET files
    /// that are then applied to systems.
    /// </summary>
    public partial class SetManager : UserControl
    {
        #region [ ===== Class - Member Accessors, Gets, Sets ===== ]

        /// <summary>
        /// The name of the Folder where the source all resides
        /// </summary>
        public string RootPath { get; set; }

        /// <summary>
        /// The TreeView will be populated with these icons
        /// </summary>
        public ImageList SetImageList { get; set; }

        #endregion

        #region Enums

        /// <summary>
        /// Which area the user has tapped
        /// </summary>
        public enum SelectedRegion
        {
            /// <summary>
            /// None means no panel has had input yet.
            /// </summary>
            None = 0,
            FolderTree = 1,
            SetBrowser = 2,
            SetDetails = 3
        }

        #endregion


        /// <summary>
        /// Records which panel last had user input, as reported by CurrentSelection.
        /// </summary>
        private SelectedRegion currentRegion;

        private readonly ILicenceService licenceService;

        private readonly ILoggingService loggingService;

        private IContainer components;

        private SetListColumns setListColumns;

        private SetListPanel setListPanel;

        private FolderSetPanel folderSetPanel;

        private System.Windows.Forms.SplitContainer outerSplitContainer;

        private System.Windows.Forms.SplitContainer innerSplitContainer;


        #region Overridden Properties

        /// <summary>
        /// Flags that allow drop, drag, move and advanced actions.
        /// </summary>
        public override bool AllowDrop { get; set; }

        public bool AllowDrag { get; set; }

        public bool AllowMove { get; set; }

        public bool AllowAdvanced { get; set; }

        /// <summary>
        /// Folder path relative to the root - what's selected in tree pane
        /// </summary>
        public string SelectedFolder => this.folderSetPanel.SelectedPath;

        /// <summary>
        /// What SET's are selected in the viewer - because can be multiple
        /// </summary>
        public List<string> SelectedSets => this.setListPanel.SelectedSets;

        /// <summary>
        /// Which panel last had user input
        /// </summary>
        public SelectedRegion CurrentSelection
        {
            get
            {
                return currentRegion;
            }
        }

        /// <summary>
        /// When user selects a config file ShowSetDetails internally
        /// </summary>
        public bool ShowSetDetails { get; set; }

        #endregion

        #region Events - Subscribes

        public event EventHandler<SetEventArgs> SetActivated;

        public event EventHandler<EventArgs> SelectionChanged;

        public event EventHandler<SetEventArgs> ApplySet;

        public event EventHandler<UsbSetEventArgs> SendSetToUsb;

        public event EventHandler<EventArgs> CompareSets;

        public event EventHandler<EventArgs> NewSet;

        public event EventHandler<SetEventArgs> SaveSet;
        #endregion
    }

    #region UsbSetEventArgs

    /// <summary>
    /// Describes a specific SET
    /// </summary>
    public class UsbSetEventArgs : SetEventArgs
    {
        #region Fields

        /// <summary>
        /// Root path of the set folders on the USB drive.
        /// </summary>
        private readonly string usbRootPath;
        #endregion

        public UsbSetEventArgs(string fullPath, string usbRootPath)
            : base(fullPath)
        {
            this.usbRootPath = usbRootPath;
        }

        // The path to get at the USB set folders 
        public string UsbRootPath
        {
            get
            {
                return usbRootPath;
            }
        }
    }
    #endregion
}
