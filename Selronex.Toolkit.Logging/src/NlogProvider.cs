/*
 * Sends the toolkit's logging calls to NLog through one logger named "Selronex.Toolkit", set up by
 * the constructor with a file target and a console target. The Error overloads are the exception:
 * they log through a logger named after the caller's type. Some overloads also take display flags,
 * and for those Show may open a Windows Forms message box after the entry has been written.
 * SetVerbose later changes the level range of whichever rules feed a named target.
 */
namespace Selronex.Toolkit.Logging
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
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

        /// <summary>
        /// Logs to the file "toolkit.log" in the given folder, and to the console target "applog".
        /// </summary>
        /// <param name="logFolder">The logging folder; the temporary folder when null.</param>
        public NlogProvider(string logFolder = null)
        {
            var config = new LoggingConfiguration();
            var file = new FileTarget("logfile")
            {
                FileName = Path.Combine(logFolder ?? Path.GetTempPath(), "toolkit.log"),
                Layout = "${longdate} ${level:uppercase=true} ${logger} ${message} ${exception:format=tostring}",
            };
            var console = new ConsoleTarget("applog") { Layout = "${level:uppercase=true} ${message} ${exception}" };
            // The file gets Debug through Fatal, so Trace is never written to it; the console gets
            // only Warn through Fatal until SetVerbose widens it.
            config.AddRule(NLog.LogLevel.Debug, NLog.LogLevel.Fatal, file);
            config.AddRule(NLog.LogLevel.Warn, NLog.LogLevel.Fatal, console);
            // Assigning the global configuration replaces whatever an earlier instance or other
            // code had set, and every logger obtained from LogManager follows it.
            LogManager.Configuration = config;
            this.logger = LogManager.GetLogger("Selronex.Toolkit");
        }

        /// <summary>
        /// Only stored here; no method in this class reads it.
        /// </summary>
        public ILogEventInfo EventInfo { get; set; }

        public void Log(ILogEventInfo logEventInfo)
        {
            this.logger.Log(ToNLog(logEventInfo.Level), logEventInfo.Exception, logEventInfo.Message);
        }

        public void Log(LogLevel logLevel, string message)
        {
            this.logger.Log(ToNLog(logLevel), message);
        }

        public void Log(LogLevel logLevel, string format, params object[] args)
        {
            this.logger.Log(ToNLog(logLevel), format, args);
        }

        public void Log(LogLevel logLevel, Exception ex, DisplayOption action)
        {
            // Logs the message with the exception attached, so the file layout's exception
            // renderer can add the stack trace.
            this.logger.Log(ToNLog(logLevel), ex, ex.Message);
            // With ExceptionMessageBox set, the same exception is logged a second time, with its
            // full ToString text as the message.
            if ((action & DisplayOption.ExceptionMessageBox) != 0)
            {
                this.logger.Log(ToNLog(logLevel), ex.ToString());
            }

            // Show applies the flags itself, so a call without any display flag writes the log
            // entry and opens no dialog.
            Show(ex.Message, ex, action);
        }

        public void Log(LogLevel logLevel, string message, DisplayOption action)
        {
            this.logger.Log(ToNLog(logLevel), message);
            Show(message, null, action);
        }

        public void Debug(object message) => this.logger.Debug(message);

        public void DebugFormatted(string format, params object[] args) => this.logger.Debug(format, args);

        public void Trace(object message) => this.logger.Trace(message);

        public void TraceFormatted(string format, params object[] args) => this.logger.Trace(format, args);

        public void Info(object message) => this.logger.Info(message);

        public void InfoFormatted(string format, params object[] args) => this.logger.Info(format, args);

        public void Warn(object message) => this.logger.Warn(message);

        public void Warn(object message, Exception exception) => this.logger.Warn(exception, Convert.ToString(message));

        public void Warn(string message, DisplayOption action)
        {
            this.logger.Warn(message);
            Show(message, null, action);
        }

        public void WarnFormatted(string format, params object[] args) => this.logger.Warn(format, args);

        /// <summary>
        /// Uses a logger named after the type's full name, so the file's logger column shows that
        /// type rather than "Selronex.Toolkit", under the same rules.
        /// </summary>
        public void Error(Type source, object message) => LogManager.GetLogger(source.FullName).Error(message);

        public void Error(Type source, object message, Exception ex) => LogManager.GetLogger(source.FullName).Error(ex, Convert.ToString(message));

        public void ErrorFormatted(Type source, string format, params object[] args) => LogManager.GetLogger(source.FullName).Error(format, args);

        public void Fatal(object message) => this.logger.Fatal(message);

        public void Fatal(object message, Exception ex) => this.logger.Fatal(ex, Convert.ToString(message));

        public void FatalFormatted(string format, params object[] args) => this.logger.Fatal(format, args);

        public void LogError(Exception e, DisplayOption action = DisplayOption.Never)
        {
            this.Log(LogLevel.Error, e, action);
        }

        public void LogError(string message, DisplayOption action = DisplayOption.Never)
        {
            this.Log(LogLevel.Error, message, action);
        }

        public void SetVerbose(bool verboseEnabled, string targetName)
        {
            var config = LogManager.Configuration;
            // Returns silently when there is no configuration or no target with that name.
            Target target = config?.FindTargetByName(targetName);
            if (target == null)
            {
                return;
            }

            foreach (var rule in config.LoggingRules.Where(r => r.Targets.Contains(target)))
            {
                // For example, SetVerbose(true, "applog") opens the console rule to Trace through
                // Fatal, and false puts it back to Warn through Fatal. Calling it with "logfile"
                // and false would raise the file's minimum from Debug to Warn.
                rule.SetLoggingLevels(verboseEnabled ? NLog.LogLevel.Trace : NLog.LogLevel.Warn, NLog.LogLevel.Fatal);
            }

            // Already-created loggers, this.logger among them, keep their old level filters until
            // this call.
            LogManager.ReconfigExistingLoggers();
        }

        private static NLog.LogLevel ToNLog(LogLevel level)
        {
            // LogLevel is a flags enum, but only single values match a case; Off or a combination
            // such as Warn | Error falls to default and becomes NLog's Off level.
            switch (level)
            {
                case LogLevel.Trace: return NLog.LogLevel.Trace;
                case LogLevel.Debug: return NLog.LogLevel.Debug;
                case LogLevel.Info: return NLog.LogLevel.Info;
                case LogLevel.Warn: return NLog.LogLevel.Warn;
                case LogLevel.Error: return NLog.LogLevel.Error;
                case LogLevel.Fatal: return NLog.LogLevel.Fatal;
                default: return NLog.LogLevel.Off;
            }
        }

        private static void Show(string message, Exception ex, DisplayOption action)
        {
            // Returns without any UI unless PromptUser, FormattedError or ExceptionMessageBox is
            // set; a value carrying only AddAddinNameToMessage shows nothing.
            if ((action & (DisplayOption.PromptUser | DisplayOption.FormattedError | DisplayOption.ExceptionMessageBox)) == 0)
            {
                return;
            }

            if ((action & DisplayOption.AddAddinNameToMessage) != 0)
            {
                // When there is no entry assembly the null name concatenates as empty, so the
                // prefix is just ": ".
                message = Assembly.GetEntryAssembly()?.GetName().Name + ": " + message;
            }

            // The full exception text appears only with ExceptionMessageBox and a non-null
            // exception; the string overloads pass null, so they always show the message. The
            // error icon goes with FormattedError or ExceptionMessageBox, and the information icon
            // otherwise.
            string text = (action & DisplayOption.ExceptionMessageBox) != 0 && ex != null ? ex.ToString() : message;
            MessageBox.Show(text, "Selronex Toolkit", MessageBoxButtons.OK,
                (action & (DisplayOption.FormattedError | DisplayOption.ExceptionMessageBox)) != 0 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }
}
