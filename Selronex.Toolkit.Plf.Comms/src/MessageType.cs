namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Message types.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Command.
        /// </summary>
        Command,

        /// <summary>
        /// Configuration.
        /// </summary>
        Configuration,

        /// <summary>
        /// Expanded configuration.
        /// </summary>
        ExpandedConfiguration,

        /// <summary>
        /// Parameter.
        /// </summary>
        Parameter,

        /// <summary>
        /// Timestamp.
        /// </summary>
        Timestamp
    }
}
