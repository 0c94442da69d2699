#pragma warning disable 1591

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Wizard.Ui;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.ImportExport
{
    partial class ImportExportPanel
    {
        private IContainer components = null;
        private WizardSheet WizardSheet;
    }
}
