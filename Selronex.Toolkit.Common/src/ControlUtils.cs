namespace Selronex.Toolkit.Common
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Helpers for controls.
    /// </summary>
    public static class ControlUtils
    {
        /// <summary>
        /// Gets whether the code runs inside a forms designer, told by the process that hosts it
        /// (DesignMode is not yet set in constructors).
        /// </summary>
        public static bool InDesignModeByProcess()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return string.Equals(process.ProcessName, "devenv", StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}
