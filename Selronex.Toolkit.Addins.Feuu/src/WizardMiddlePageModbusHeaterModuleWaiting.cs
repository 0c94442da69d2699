using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Finds the Modbus heater modules. A heater module's software has no upgrade step after it (NoUpgrade).
    /// </summary>
    public class WizardMiddlePageModbusHeaterModuleWaiting : WizardMiddlePageModbusWaiting
    {
        public WizardMiddlePageModbusHeaterModuleWaiting(ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref selectedData, feuuPanel, loggingService, "WizardMiddlePageModbusHeaterModuleWaiting", "heater modules",
                FlashInverter.NoUpgrade, "WizardMiddlePageChooseHeaterModule", d => d is HeaterModule)
        {
        }
    }
}
