namespace Selronex.Toolkit.Modules.Core
{
    using System;

    /// <summary>
    /// The main window that shows the pads.
    /// </summary>
    public interface IWorkbench
    {
        /// <summary>Shows the pad of the given type, building it once.</summary>
        IPad ShowPad(Type padType);
    }
}
