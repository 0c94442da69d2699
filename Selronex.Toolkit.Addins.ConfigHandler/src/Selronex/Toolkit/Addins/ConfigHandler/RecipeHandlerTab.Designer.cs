using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public partial class RecipeHandlerTab : System.Windows.Forms.UserControl, IControlPerCore
    {
        private readonly ILoggingService _logging;
        private Selronex.Toolkit.Plf.CommsCore.AbstractCommsCore _targetCore;
        private System.DateTime _startTime;
        private TabState _state;

        private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private ConfigGridPanel cgp_ConfigGrid;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Label lbl_target;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Label lbl_count;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.TableLayoutPanel tbl_MainFlow;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.GroupBox grp_Command;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.TableLayoutPanel tbl_command;

        public Selronex.Toolkit.Plf.CommsCore.AbstractCommsCore TargetCore => _targetCore;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Timer tmr_elapse;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Button btn_select;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Label lbl_SelectDesc;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Button btn_start;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Label lbl_multiController;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
        private System.Windows.Forms.Label lbl_driveUnit;
        private enum TabState
        {
            Idle,
            Loading,
            Ready,
            Failed
        }
    }
}
