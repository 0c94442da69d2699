namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Log acess response code type.
    /// </summary>
    public enum LogAccessResponseCodeType : ushort
    {
        /// <summary>
        /// SUCCESSFUL.
        /// </summary>
        Successful = 0,

        /// <summary>
        /// READ_FAIL.
        /// </summary>
        ReadFail = 5,

        /// <summary>
        /// INDEX_TOO_HIGH.
        /// </summary>
        IndexTooHigh = 6,

        /// <summary>
        /// BLOCK_LAST.
        /// </summary>
        BlockLast = 7,

        /// <summary>
        /// NOT_PRESENT.
        /// </summary>
        NotPresent = 8,

        /// <summary>
        /// INDEX_LAST.
        /// </summary>
        IndexLast = 10,

        /// <summary>
        /// UNKNOWN.
        /// </summary>
        Unknown = 99,
    }
}
