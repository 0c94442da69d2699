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
        /// Initializes a new instance of the <see cref="BoolEventArgs"/> class.
        /// </summary>
        public BoolEventArgs(bool arg)
        {
            this.arg = arg;
        }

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
