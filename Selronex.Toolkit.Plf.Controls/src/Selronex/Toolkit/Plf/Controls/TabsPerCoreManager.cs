using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.Controls
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// App specific context. Actual tab hiding logic is found in Selronex.Toolkit.CustomControls.TabControlEx! 
    /// This class oversees hiding and showing of tabs when:
    /// i) selecting a new device in the Comms explorer tree; and, 
    /// ii) depending inserted software/firmware options.
    /// 
    /// Initialised in inherited classes.
    /// </summary>
    public partial class TabsPerCoreManager
    {
        /// <summary>
        /// The visible state of tabs.
        /// </summary>
        public enum TabState
        {
            /// <summary>
            /// The hide state,
            /// </summary>
            Hide,

            /// <summary>
            /// The show state.
            /// </summary>
            Show
        }

        /// <summary>
        /// Tracks the visible state of each tab.
        /// Hidden tabs are removed from the TabControl, which is why this is necessary.
        /// </summary>
        private readonly Dictionary<System.Windows.Forms.TabPage, TabState> _tabVisibilityMap;

        /// <summary>
        /// The tab control managed by this TabsPerCoreManager.
        /// </summary>
        private readonly System.Windows.Forms.TabControl _tabControl;
    }
}
