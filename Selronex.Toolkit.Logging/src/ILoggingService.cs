namespace Selronex.Toolkit.Logging
{
    using System;
    using CommonServiceLocator;
    using NLog;

    /// <summary>
    /// Provides a facade to the application logging service of Toolkit extended.
    /// The service provider can log messages in a static hierarchical fashion much like
    /// a traditional logger such as log4j, or the may be added to other applications
    /// using Microsoft's dependency injection (if configured in the composite root/application bootstrapper.)
    /// </summary>
    public interface ILoggingService
    {
        /// <summary>
        /// Logs the specified log event information.
        /// </summary>
        /// <param name="logEventInfo">The log event information.</param>
        void Log(ILogEventInfo logEventInfo);

        /// <summary>
        /// Logs the specified log level.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="message">The message.</param>
        void Log(LogLevel logLevel, string message);

        /// <summary>
        /// Logs the specified log level.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="format">The format.</param>
        /// <param name="args">The arguments.</param>
        void Log(LogLevel logLevel, string format, params object[] args);

        /// <summary>
        /// Logs the specified log level.
        /// Note: Setting action to <see cref="DisplayOption.ExceptionMessageBox"/> results in extra logging.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="ex">The ex.</param>
        /// <param name="action">The action.</param>
        void Log(LogLevel logLevel, Exception ex, DisplayOption action);

        /// <summary>
        /// Logs the specified log level.
        /// </summary>
        /// <param name="logLevel">The log level.</param>
        /// <param name="message">The message.</param>
        /// <param name="action">The action.</param>
        void Log(LogLevel logLevel, string message, DisplayOption action);

        /// <summary>
        /// Gets or sets the meta information about a
        /// log event.
        /// </summary>
        /// <value>The Event Information.</value>
        /// <seealso cref="Selronex.Toolkit.Logging.ILogEventInfo" />
        ILogEventInfo EventInfo { get; set; }

        /// <summary>
        /// Prints a debug message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        void Debug(object message);

        /// <summary>
        /// Prints a debug message to the log.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void DebugFormatted(string format, params object[] args);

        /// <summary>
        /// Prints a message to the console to trace program execution.
        /// </summary>
        /// <param name="message">The message.</param>
        void Trace(object message);

        /// <summary>
        /// Prints a message to the console to trace program execution.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void TraceFormatted(string format, params object[] args);

        /// <summary>
        /// Prints an informational message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        void Info(object message);

        /// <summary>
        /// Prints an informational message to the log.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void InfoFormatted(string format, params object[] args);

        /// <summary>
        /// Prints a warning message to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        void Warn(object message);

        /// <summary>
        /// Prints a warning message to the console.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception to log along with the message.</param>
        void Warn(object message, Exception exception);

        /// <summary>
        /// Warns the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="action">The action.</param>
        void Warn(string message, DisplayOption action);

        /// <summary>
        /// Prints a warning to the log.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void WarnFormatted(string format, params object[] args);

        /// <summary>
        /// Prints an error to the log.
        /// </summary>
        /// <param name="source">The source class that identifies the logger.</param>
        /// <param name="message">The message.</param>
        void Error(Type source, object message);

        /// <summary>
        /// Prints an error to the log.
        /// </summary>
        /// <param name="source">The source class that identifies the logger.</param>
        /// <param name="message">The message.</param>
        /// <param name="ex">The exception.</param>
        void Error(Type source, object message, Exception ex);

        /// <summary>
        /// Prints an error to the console.
        /// </summary>
        /// <param name="source">The source class that identifies the logger.</param>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void ErrorFormatted(Type source, string format, params object[] args);

        /// <summary>
        /// Prints a fatal error to the console.
        /// </summary>
        /// <param name="message">The message.</param>
        void Fatal(object message);

        /// <summary>
        /// Prints a fatal error to the log.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="ex">The message exception.</param>
        void Fatal(object message, Exception ex);

        /// <summary>
        /// Prints a fatal error to the log.
        /// </summary>
        /// <param name="format">The message format.</param>
        /// <param name="args">The format arguments.</param>
        void FatalFormatted(string format, params object[] args);

        /// <summary>
        /// Logs an exception.
        /// </summary>
        /// <param name="e">The e.</param>
        /// <param name="action">The action.</param>
        void LogError(Exception e, DisplayOption action = DisplayOption.Never);

        /// <summary>
        /// Logs the error message as info.
        /// </summary>
        /// <param name="message">The error message.</param>
        /// <param name="action">The type of human readable error to display.</param>
        void LogError(string message, DisplayOption action = DisplayOption.Never);

        /// <summary>
        /// Sets the interactive verbose logging to the target. Typically this is a console.
        /// </summary>
        /// <param name="verboseEnabled">Indicates whether or not verbose mode is enabled.</param>
        /// <param name="targetName">The target name to target with verbose mode.</param>
        void SetVerbose(bool verboseEnabled, string targetName);
    }

    /// <summary>
    /// Mirrors the abilities of NLog log levels.
    /// See <see cref="NLog.Targets.TargetWithLayout"/> for more information.
    /// </summary>
    [Flags]
    public enum LogLevel
    {
        /// <summary>
        /// The off
        /// </summary>
        Off = 0,

        /// <summary>
        /// The trace
        /// </summary>
        Trace = 0x01,

        /// <summary>
        /// The debug
        /// </summary>
        Debug = 0x02,

        /// <summary>
        /// The informational
        /// </summary>
        Info = 0x04,

        /// <summary>
        /// The warn
        /// </summary>
        Warn = 0x08,

        /// <summary>
        /// The error
        /// </summary>
        Error = 0x10,

        /// <summary>
        /// The fatal
        /// </summary>
        Fatal = 0x20,
    }
}
