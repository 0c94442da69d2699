using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Finds the Modbus inverters. The inverter goes on to the choice of software and parameter set (ChooseWhatToDoModbusCfg).
    /// </summary>
    public class WizardMiddlePageModbusInverterWaiting : WizardMiddlePageModbusWaiting
    {
        public WizardMiddlePageModbusInverterWaiting(ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref selectedData, feuuPanel, loggingService, "WizardMiddlePageModbusInverterWaiting", "inverters",
                FlashInverter.SingleImageFlash, "ChooseWhatToDoModbusCfg", d => d is Gen4Inverter)
        {
        }
    }
}
