/*
 * Adds and removes tab pages on one tab control and records a TabState for each page, in a map
 * kept in step with that control.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Selronex.Toolkit.Plf.Controls
{
    public partial class TabsPerCoreManager
    {
        public TabsPerCoreManager(TabControl tabControl)
        {
            this._tabControl = tabControl;
            this._tabVisibilityMap = new Dictionary<TabPage, TabState>();
        }

        /// <summary>Adds a tab, shown.</summary>
        public void Add(TabPage page)
        {
            // The indexer overwrites any existing entry, so re-adding a page resets its recorded
            // state to Show.
            this._tabVisibilityMap[page] = TabState.Show;
            this._tabControl.TabPages.Add(page);
        }

        /// <summary>Forgets a tab and takes it off the tab control.</summary>
        public void Remove(TabPage page)
        {
            this._tabVisibilityMap.Remove(page);
            this._tabControl.TabPages.Remove(page);
        }
    }
}
