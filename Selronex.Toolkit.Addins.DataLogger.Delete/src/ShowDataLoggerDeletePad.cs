namespace Selronex.Toolkit.Addins.DataLogger.Delete
{
    using Selronex.Toolkit.Modules.Core;

    /// <summary>
    ///     Show the datalogger delete pad.
    /// </summary>
    public class ShowDataLoggerDeletePad : PadShower<DataLoggerDeletePad>
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ShowDataLoggerDeletePad"/> class.
        /// </summary>
        public ShowDataLoggerDeletePad()
        {
            // No implementation needed
        }
    }
}
