/*
 * Declares a user control for a tree of comms cores and their devices. It keeps the core
 * collection, a device selector, a logging service, a lock object, an image list and a tree view.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using Selronex.Toolkit.Logging;

using System.ComponentModel;

using Selronex.Toolkit.Plf.DeviceIdentifier;
using JetBrains.Annotations;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Tree view listing the comms cores and their devices.
    /// </summary>
    public class CoreLister : UserControl
    {
        private const string SystemNodeName = "System";
        /// <summary>
        /// Both limits are 255, the largest value one byte can hold.
        /// </summary>
        private const int MaxCoreCount = 255, MaxDeviceCount = 255;

        private readonly ICommsCores commsCores;
        private readonly IDeviceSelector deviceSelector;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// This is readonly, so one lock object serves the whole life of the control.
        /// </summary>
        private readonly object syncLock;
        private IContainer components;
        private System.Windows.Forms.ImageList imageList;
        private TreeView treeView;
    }
}
