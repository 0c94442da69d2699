/*
 * An InvalidOperationException that keeps its own message string and returns it from Message. The
 * base constructor is called without a message, so the stored text, which may be null, replaces
 * the base default.
 */
using System;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class EmptyDataSetException
    // ---------------------------------------------------------------------- 
    public class EmptyDataSetException : InvalidOperationException
    {
        #region Private Members

        private string message;

        #endregion

        #region Constructors

        public EmptyDataSetException(string message)
        {
            this.message = message;
        }

        #endregion

        #region Public Properties

        public override string Message
        {
            get { return message; }
        }

        #endregion
    }
}
