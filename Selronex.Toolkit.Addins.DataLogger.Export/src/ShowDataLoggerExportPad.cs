/*
 * Specializes PadShower for DataLoggerExportPad, adding only a parameterless constructor.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Export
{
    using Selronex.Toolkit.Modules.Core;

    public class ShowDataLoggerExportPad : PadShower<DataLoggerExportPad>
    {
        public ShowDataLoggerExportPad() : base()
        {
        }
    }
}
