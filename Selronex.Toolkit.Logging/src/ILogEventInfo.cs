namespace Selronex.Toolkit.Logging
{
    using System;

    /// <summary>
    /// The meta information about a log event.
    /// </summary>
    public interface ILogEventInfo
    {
        LogLevel Level { get; }

        string Message { get; }

        Exception Exception { get; }
    }
}
