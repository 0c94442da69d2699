namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;

    /// <summary>
    /// Passes arguments on to event - flash progress.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private readonly int myMax;
        private readonly int myDone;
        private readonly int myBlockSize;

        public ProgressEventArgs(int max, int done, int blockSize)
        {
            this.myMax = max;
            this.myDone = done;
            this.myBlockSize = blockSize;
        }

        /// <summary>
        /// Gets the maximum for progress - typically bytes.
        /// </summary>
        public int Max
        {
            get { return this.myMax; }
        }

        /// <summary>
        /// Gets the amount completed - typically bytes.
        /// </summary>
        public int Done
        {
            get { return this.myDone; }
        }

        /// <summary>
        /// Gets the size of each 'block' that contributes to the current position.
        /// ie: 4 might mean each time this event is fired the progress has increased by 4 (bytes).
        /// </summary>
        public int BlockSize
        {
            get { return this.myBlockSize; }
        }

        /// <summary>
        /// Gets a percentage complete.
        /// </summary>
        public double PercentageDone
        {
            // For example, 512 done of 2048 gives 25. When Max is 0, double division gives NaN
            // (0/0) or Infinity, not an exception.
            get { return 100.0 * ((double)this.myDone) / ((double)this.myMax); }
        }
    }
}
