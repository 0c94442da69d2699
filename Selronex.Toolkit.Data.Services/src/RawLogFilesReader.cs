using System;
using Selronex.Toolkit.Common.Extensions;
using System.Collections.Generic;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Logging;
using System.Threading;

namespace Selronex.Toolkit.Data.Services
{
    /// <summary>
    /// Iterates through a collection of local or network pump log files, passing binary data to a delegate.
    /// </summary>
    public class RawLogFilesReader
    {
        /// <summary>
        /// Files to be read, each passed to the delegate in turn.
        /// </summary>
        private readonly IEnumerable<string> logFilePaths;

        /// <summary>
        /// Log kind passed to the delegate with every file's data.
        /// </summary>
        private readonly LogIdentity fileType;

        private readonly ILoggingService logger;

        /// <summary>
        /// Called with the file bytes, log kind, path and an integer value for each file read.
        /// </summary>
        private readonly System.Action<byte[], LogIdentity, string, int> exec;

        /// <summary>
        /// File system the paths are opened through, either local or FTP.
        /// </summary>
        private readonly ILogFileSystem sourceFileSystem;

        /// <summary>
        /// Checked between files; cancelling raises the Cancelled event instead of reading further.
        /// </summary>
        private readonly CancellationToken cancelToken;

        /// <summary>
        /// Total file count, used to work out the progress percentage.
        /// </summary>
        private int numberFiles;

        /// <summary>
        /// Backing delegate for the cancelled event.
        /// </summary>
        private EventHandler cancelled;

        /// <summary>
        /// Backing delegate for the progress event.
        /// </summary>
        private EventHandler<System.ComponentModel.ProgressChangedEventArgs> progressChanged;

        /// <summary>
        /// Occurs when a bulk upload is cancelled before it completes
        /// </summary>
        public event EventHandler Cancelled;
        /// <summary>
        /// Raised as files complete; for example, 3 of 12 files reports 25 percent.
        /// </summary>
        public event EventHandler<System.ComponentModel.ProgressChangedEventArgs> ProgressChanged;
    }
}
