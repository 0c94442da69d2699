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
            this._tabVisibilityMap[page] = TabState.Show;
            this._tabControl.TabPages.Add(page);
        }

        /// <summary>Forgets a tab and takes it off the tab control.</summary>
        public void Remove(TabPage page)
        {
            this._tabVisibilityMap.Remove(page);
            this._tabControl.TabPages.Remove(page);
        }

        /// <summary>Shows or hides a tab: a hidden tab is taken off the tab control but kept.</summary>
        public void SetState(TabPage page, TabState state)
        {
            TabState current;
            if (!this._tabVisibilityMap.TryGetValue(page, out current) || current == state)
            {
                return;
            }

            this._tabVisibilityMap[page] = state;
            if (state == TabState.Hide)
            {
                this._tabControl.TabPages.Remove(page);
            }
            else
            {
                this._tabControl.TabPages.Add(page);
            }
        }

        /// <summary>Gets whether a tab is shown or hidden.</summary>
        public TabState GetState(TabPage page)
        {
            TabState state;
            return this._tabVisibilityMap.TryGetValue(page, out state) ? state : TabState.Hide;
        }
    }
}
