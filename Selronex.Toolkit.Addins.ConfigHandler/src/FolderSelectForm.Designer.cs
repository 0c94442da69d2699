partial class FolderSelectForm
{
    private System.ComponentModel.IContainer components = default;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.RadioButton rdo_Dir;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.RadioButton rdo_Co1;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.TableLayoutPanel tblOption;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.Button btn_OK;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.TableLayoutPanel tblSelect;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.TableLayoutPanel tblMain;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.RadioButton rdo_Co2;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.RadioButton rdo_Co3;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.Label lbl_FileName;
}
