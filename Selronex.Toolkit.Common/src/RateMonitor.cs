namespace Selronex.Toolkit.Common
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Counts events and reports how many happened in the last second.
    /// </summary>
    public class RateMonitor
    {
        private readonly Queue<DateTime> times = new Queue<DateTime>();

        private readonly object sync = new object();

        /// <summary>Gets the number of events in the last second.</summary>
        public int Rate
        {
            get
            {
                lock (this.sync)
                {
                    this.Expire(DateTime.UtcNow);
                    return this.times.Count;
                }
            }
        }

        /// <summary>Counts one event.</summary>
        public void Increment()
        {
            lock (this.sync)
            {
                DateTime now = DateTime.UtcNow;
                this.times.Enqueue(now);
                this.Expire(now);
            }
        }

        private void Expire(DateTime now)
        {
            while (this.times.Count > 0 && now - this.times.Peek() > TimeSpan.FromSeconds(1))
            {
                this.times.Dequeue();
            }
        }
    }
}
