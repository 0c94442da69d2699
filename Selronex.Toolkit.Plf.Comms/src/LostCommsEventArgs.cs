namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    public class LostCommsEventArgs : EventArgs
    {
        /// <summary>
        /// The timeout.
        /// </summary>
        private readonly double timeOut;

        public LostCommsEventArgs(double timeOut)
        {
            this.timeOut = timeOut;
        }

        /// <summary>
        /// Gets the lost comms time out.
        /// </summary>
        /// <value>The time out milli secs.</value>
        public double TimeOutMilliSecs
        {
            get { return this.timeOut; }
        }
    }
}
