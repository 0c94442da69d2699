using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;

internal class RecipeHandlerForm : System.Windows.Forms.Form
{
    private readonly ILoggingService _logging;
    private AbstractCommsCore _targetCore;

    private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.TableLayoutPanel tbl_MainLayout;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.Label lbl_tableDescription;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.TableLayoutPanel tbl_Button;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.Button btn_Cancel;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private System.Windows.Forms.Button btn_OK;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private CoreSelector csl_CoreSelector;

    #endregion

    public AbstractCommsCore TargetCore => _targetCore;
}
