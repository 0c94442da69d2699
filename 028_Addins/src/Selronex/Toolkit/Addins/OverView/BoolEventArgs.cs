using System;

namespace Selronex.Toolkit.Addins.OverView
{
    /// <summary>
    /// A general purpose Bool EventArgs
    /// </summary>
    public class BoolEventArgs : EventArgs
    {
        private bool arg;
        /// <summary>
        /// Gets the flag value
        /// </summary>
        internal bool Flag
        {
            get
            {
                return arg;
            }
        }
    }
}
