/*
 * Configures the shared device-choice page for heater modules with its wizard name, title and next
 * page, inheriting every handler from WizardMiddlePageChooseModbusDevice.
 */
using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Chooses the heater module to flash, then its software (WizardMiddlePageSelectHeaterModuleSoftware).
    /// </summary>
    public class WizardMiddlePageChooseHeaterModule : WizardMiddlePageChooseModbusDevice
    {
        /// <summary>
        /// There is no OnDeviceChosen override, so choosing a device only updates the selection and
        /// the panel.
        /// </summary>
        public WizardMiddlePageChooseHeaterModule(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref deviceDataList, ref selectedData, feuuPanel, loggingService, "WizardMiddlePageChooseHeaterModule",
                "Choose The Heater Module.", "WizardMiddlePageSelectHeaterModuleSoftware")
        {
        }
    }
}
