using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Required for controls that show one comms core (one tab of a <see cref="TabPerCore"/> each).
    /// </summary>
    public interface IControlPerCore
    {
        /// <summary>
        /// Attaches a comms core to this control.
        /// </summary>
        /// <param name="core">The comms core to show.</param>
        void AttachCore(AbstractCommsCore core);

        /// <summary>
        /// Notification for the control that its core is about to be removed from the application.
        /// </summary>
        void CoreDeleting();

        /// <summary>
        /// Gets the comms core the control shows.
        /// </summary>
        AbstractCommsCore TargetCore { get; }
    }
}
