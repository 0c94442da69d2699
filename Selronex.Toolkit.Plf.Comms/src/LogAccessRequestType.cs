namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Log access request Type.
    /// </summary>
    public enum LogAccessRequestType : ushort
    {
        /// <summary>
        /// Read log by index.
        /// </summary>
        ReadLogByIndex = 40,

        /// <summary>
        /// Read log occupancy.
        /// </summary>
        ReadLogOccupancy = 41,

        /// <summary>
        /// Read number of logs.
        /// </summary>
        ReadNumberOfLogs = 42,

        /// <summary>
        /// Read log by time.
        /// </summary>
        ReadLogByTime = 43,

        /// <summary>
        /// Halt logging.
        /// </summary>
        HaltLogging = 44,

        /// <summary>
        /// Start logging.
        /// </summary>
        StartLogging = 45,

        /// <summary>
        /// Unknown request type.
        /// </summary>
        Unknown = 99
    }
}
