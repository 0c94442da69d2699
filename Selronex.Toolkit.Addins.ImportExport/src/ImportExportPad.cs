#pragma warning disable 1591

using System;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.ImportExport
{
    /// <summary>
    /// Docking pad content for the import export wizard pad / panel.
    /// </summary>
    public partial class ImportExportPad : UserControl, Modules.Core.IPad
    {
        private readonly ISystemConfigProvider systemConfigProvider;
        private readonly ILoggingService loggingService;
        private readonly IResourceService resourceService;

        /// <summary>
        /// Prevents a default instance of the ImportExportPad class from being created.
        /// </summary>
        private ImportExportPad()
        {
            try
            {
                InitializeComponent();
                this.systemConfigProvider = SystemConfigProvider.Instance;
                this.loggingService = LoggingService.Instance;
                this.resourceService = ((IResourceService)ServiceManager.Instance.GetService(typeof(IResourceService)));
                this.SafeToClose = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
