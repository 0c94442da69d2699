namespace Selronex.Toolkit.Logging
{
    using NLog;
    using NLog.Config;
    using NLog.Targets;

    /// <summary>
    /// A Nlog Logger implementation.
    /// </summary>
    /// <seealso cref="Selronex.Toolkit.Logging.ILog" />
    public class NlogProvider : ILog
    {
        /// <summary>
        /// Readonly, so this logger can only be assigned at construction and never replaced
        /// afterwards.
        /// </summary>
        private readonly Logger logger;
    }
}
