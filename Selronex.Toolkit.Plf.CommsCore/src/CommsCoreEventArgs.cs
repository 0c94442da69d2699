using System;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Names the comms core an event is of.
    /// </summary>
    public class CommsCoreEventArgs : EventArgs
    {
        public CommsCoreEventArgs(AbstractCommsCore core)
        {
            this.Core = core;
        }

        /// <summary>Gets the comms core.</summary>
        public AbstractCommsCore Core { get; }
    }
}
