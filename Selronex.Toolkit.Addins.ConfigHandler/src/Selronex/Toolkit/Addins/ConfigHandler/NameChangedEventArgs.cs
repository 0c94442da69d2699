using System;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Event handler argument to provide the new and old names of a set.
    /// </summary>
    public class NameChangedEventArgs : EventArgs
    {
        #region [==== Class - Member Accessors, Getters, Setters ====]

        /// <summary>
        /// The old and new names are only ever read through their getters.
        /// </summary>
        private string oldName;

        private string newName;

        public NameChangedEventArgs(string oldName, string newName)
        {
            this.oldName = oldName;
            this.newName = newName;
        }

        /// <summary>
        /// The old name of the set
        /// </summary>
        public string OldName
        {
            get
            {
                return oldName;
            }
        }

        /// <summary>
        /// The new name of the set
        /// </summary>
        public string NewName
        {
            get
            {
                return newName;
            }
        }

        #endregion

    }
}
