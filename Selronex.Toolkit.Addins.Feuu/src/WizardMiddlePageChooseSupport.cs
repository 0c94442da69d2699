using System.Collections.Generic;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.MainController;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Chooses the support processor to flash, then its software (WizardMiddlePageSelectSupportSoftware).
    /// </summary>
    public class WizardMiddlePageChooseSupport : WizardMiddlePageChooseModbusDevice
    {
        public WizardMiddlePageChooseSupport(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
            : base(ref deviceDataList, ref selectedData, feuuPanel, loggingService, "WizardMiddlePageChooseSupport",
                "Choose The Support Processor.", "WizardMiddlePageSelectSupportSoftware")
        {
        }

        protected override void OnDeviceChosen(DeviceData device)
        {
            // The software list filters its D-numbers by this text; empty lists every D-number.
            feuuPanel.SupportProcessorFilter = string.Empty;
        }
    }
}
