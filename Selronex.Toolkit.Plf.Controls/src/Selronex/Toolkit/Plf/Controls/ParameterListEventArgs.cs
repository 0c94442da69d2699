using System;
using System.Diagnostics.CodeAnalysis;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Used when passing events for parameter lists
    /// </summary>
    [SuppressMessage("Microsoft.Documentation", "CS1591")] // Documentation for this class is not required
    public class ParameterListEventArgs : EventArgs
    {
        private readonly ParameterReferences paramList;
        public ParameterListEventArgs(ParameterReferences paramList) { this.paramList = paramList; }
        public ParameterReferences ParameterList { get { return this.paramList; } }
    }
}
