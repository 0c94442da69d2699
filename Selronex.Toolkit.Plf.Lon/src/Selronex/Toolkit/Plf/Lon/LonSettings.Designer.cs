namespace Selronex.Toolkit.Plf.Lon
{
public class LonSettings : System.Windows.Forms.UserControl
{
private bool m_disposed = false;
private System.ComponentModel.IContainer components;
private System.Windows.Forms.Label infoLabel;
private System.Windows.Forms.CheckBox loopbackCheckBox;
private System.Windows.Forms.TextBox m_activexVersionInfo;
private System.Windows.Forms.TableLayoutPanel m_Grid;
private System.Windows.Forms.GroupBox propertiesGroupBox;
}
}
