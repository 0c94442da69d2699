namespace Selronex.Toolkit.Plf.MiscMonitors
{
    /// <summary>Enumerated type of the current device operating state.</summary>
    public enum RunState
    {
        /// <summary>Enumeration for a stopped device.</summary>
        Stopped = 0,

        /// <summary>Enumeration for a starting device.</summary>
        Starting = 1,

        /// <summary>Enumeration for a stopping device following an alarm.</summary>
        StoppingAlarm = 2,

        /// <summary>Enumeration for a stopping device following a normal stop.</summary>
        StoppingNormal = 3,

        /// <summary>Enumeration for a running device.</summary>
        Running = 4,

        /// <summary>Enumeration for an unknown state (not yet determined).</summary>
        Unknown = 255
    }
}
