using System;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// An alert of a device parameter: its SNVT, priority and when it started and ended.
    /// </summary>
    public class Alert
    {
        public Alert(ParameterReference parameter, int snvt, int priority, DateTime started)
        {
            this.Parameter = parameter;
            this.Snvt = snvt;
            this.Priority = priority;
            this.Started = started;
        }

        /// <summary>Gets the parameter in alert.</summary>
        public ParameterReference Parameter { get; }

        /// <summary>Gets the SNVT of the alert.</summary>
        public int Snvt { get; }

        /// <summary>Gets the priority (Extreme = 1, Major = 2, Minor = 3).</summary>
        public int Priority { get; }

        /// <summary>Gets when the alert started.</summary>
        public DateTime Started { get; }

        /// <summary>Gets or sets when the alert ended, or null while it is live.</summary>
        public DateTime? Ended { get; set; }
    }
}
