/*
 * Configures the shared device-choice page with its wizard name, title and next page; all
 * behaviour is inherited from WizardMiddlePageChooseModbusDevice.
 */
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Chooses the gas module to flash, then its software (WizardMiddlePageSelectGasModuleSoftware).
    /// </summary>
    public class WizardMiddlePageChooseGasModule : WizardMiddlePageChooseModbusDevice
    {
        /// <summary>
        /// The name passed here must match the page name that the gas module search page routes to.
        /// </summary>
        public WizardMiddlePageChooseGasModule(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref deviceDataList, ref selectedData, feuuPanel, loggingService, "WizardMiddlePageChooseGasModule",
                "Choose The Gas Module.", "WizardMiddlePageSelectGasModuleSoftware")
        {
        }
    }
}
