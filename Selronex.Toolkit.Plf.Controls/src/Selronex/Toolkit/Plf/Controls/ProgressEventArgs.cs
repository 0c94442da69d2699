using System;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Carries the current step of a configuration write.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private readonly int step;

        public ProgressEventArgs(int step)
        {
            this.step = step;
        }

        /// <summary>
        /// The step reached.
        /// </summary>
        public int Step { get { return this.step; } }
    }
}
