using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// The recipe handler tab of one comms core.
    /// </summary>
    public partial class RecipeHandlerTab
    {
        /// <summary>
        /// Takes the core that this tab shows.
        /// </summary>
        public void AttachCore(AbstractCommsCore core)
        {
            _targetCore = core;
        }

        /// <summary>
        /// The core is being removed: the tab lets it go.
        /// </summary>
        public void CoreDeleting()
        {
            _targetCore = null;
        }
    }
}
