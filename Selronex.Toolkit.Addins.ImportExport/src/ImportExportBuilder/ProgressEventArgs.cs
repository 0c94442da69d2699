#pragma warning disable 1591

using System;

namespace Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder
{
    /// <summary>
    /// An object used to pass progress information whilst exporting or importing data.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private string message;
        private Exception exception;
        private bool isException;

        public ProgressEventArgs(string message, Exception exception = null)
        {
            this.message = message;
            this.exception = exception;
            this.isException = exception != null;
        }

        /// <summary>
        /// Gets the progress message.
        /// </summary>
        public string Message
        {
            get { return this.message; }
        }

        /// <summary>
        /// Gets the exception if applicable.
        /// </summary>
        public Exception Exception
        {
            get { return this.exception; }
        }

        /// <summary>
        /// Gets a value indicating whether the message is an exception.
        /// </summary>
        public bool IsException
        {
            get { return this.isException; }
        }
    }
}
