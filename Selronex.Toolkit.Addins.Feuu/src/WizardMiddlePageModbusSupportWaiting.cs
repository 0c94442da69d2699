using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Finds the Modbus support processors. The support processor's software has no configuration step after it (No).
    /// </summary>
    public class WizardMiddlePageModbusSupportWaiting : WizardMiddlePageModbusWaiting
    {
        public WizardMiddlePageModbusSupportWaiting(ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref selectedData, feuuPanel, loggingService, "WizardMiddlePageModbusSupportWaiting", "support processors",
                FlashInverter.No, "WizardMiddlePageChooseSupport", d => d is Gen4Pump || d is Gen4GenericModbus)
        {
        }
    }
}
