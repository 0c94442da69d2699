/*
 * Windows Forms dialog built from nested TableLayoutPanels holding a prompt label, a content area
 * and a two-button row, plus a tool tip.
 */
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
namespace Selronex.Toolkit.Plf.CommsCore
{
  internal sealed class SelectionDialog : Form
  {
    private readonly ToolTip toolTip;
    private IContainer components;
    private Label promptLabel;
    private TableLayoutPanel mainTable;
    private Button primaryButton;
    private Button secondaryButton;
    private TableLayoutPanel buttonTable;
    private TableLayoutPanel contentTable;
  }
}
