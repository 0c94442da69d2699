namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    public class GotTimestampEventArgs : EventArgs
    {
        /// <summary>
        /// This unit's time.
        /// </summary>
        private readonly DateTime time;

        /// <summary>
        /// Gets The current time of the unit.
        /// </summary>
        /// <value>The time.</value>
        public DateTime Time
        {
            get { return this.time; }
        }
    }
}
