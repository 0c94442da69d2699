namespace Selronex.Toolkit.Common.Enumerations
{
    /// <summary>
    /// The logs that logged data comes from: the PC's own live log, or one of a device's internal
    /// logs read back through the extended log access.
    /// </summary>
    public enum LogIdentity
    {
        /// <summary>The device's standard internal data log.</summary>
        Standard = 0,

        /// <summary>Values logged live by the PC.</summary>
        PnCLogId = 255,
    }

    /// <summary>
    /// Helpers for <see cref="LogIdentity"/>.
    /// </summary>
    public static class LogIdentityExtensions
    {
        /// <summary>Gets whether the log is one of a device's internal logs, read through the extended log access.</summary>
        public static bool IsExtended(this LogIdentity identity)
        {
            return identity != LogIdentity.PnCLogId;
        }

        /// <summary>Gets the name a user sees for the log.</summary>
        public static string ToNiceName(this LogIdentity identity)
        {
            switch (identity)
            {
                case LogIdentity.Standard:
                    return "Standard Data";
                case LogIdentity.PnCLogId:
                    return "PC Log";
                default:
                    return identity.ToString();
            }
        }
    }
}
