namespace Selronex.Toolkit.Plf.Comms
{
    /// <summary>
    /// Session response code types.
    /// </summary>
    public enum SessionResponseCodeType : ushort
    {
        /// <summary>
        /// SUCCESSFUL.
        /// </summary>
        Successful = 0,

        /// <summary>
        /// WRITE_NOT_SUPPORTED.
        /// </summary>
        WriteNotSupported = 1,

        /// <summary>
        /// WRITE_POWER_LOW_FAIL.
        /// </summary>
        WritePowerLowFail = 2,

        /// <summary>
        /// WRITE_FAIL.
        /// </summary>
        WriteFail = 3,

        /// <summary>
        /// WRITE_CORRUPTION.
        /// </summary>
        WriteCorruption = 4,

        /// <summary>
        /// UNKNOWN.
        /// </summary>
        Unknown = 99,
    }
}
