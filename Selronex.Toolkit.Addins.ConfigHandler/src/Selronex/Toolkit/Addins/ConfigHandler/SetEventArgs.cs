/*
 * Carries the full path of one set to event handlers, set once in the constructor and read-only
 * after that.
 */
using System;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class SetEventArgs : EventArgs
    {
        #region Fields

        private string fullPath;
        #endregion

        /// <summary>
        /// The path is stored exactly as given, with no check for null or format.
        /// </summary>
        public SetEventArgs(string fullPath)
        {
            this.fullPath = fullPath;
        }

        // The path to get at the set
        public string FullPath
        {
            get
            {
                return fullPath;
            }
        }
    }
}
