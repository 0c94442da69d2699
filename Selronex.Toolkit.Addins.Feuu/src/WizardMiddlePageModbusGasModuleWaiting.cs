using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Finds the Modbus gas modules. A gas module is flashed as a support device.
    /// </summary>
    public class WizardMiddlePageModbusGasModuleWaiting : WizardMiddlePageModbusWaiting
    {
        public WizardMiddlePageModbusGasModuleWaiting(ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref selectedData, feuuPanel, loggingService, "WizardMiddlePageModbusGasModuleWaiting", "gas modules",
                FlashInverter.SupportDevice, "WizardMiddlePageChooseGasModule", d => d is VarimodeGasModule)
        {
        }
    }
}
