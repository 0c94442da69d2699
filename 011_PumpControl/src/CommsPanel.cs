using System;
using System.Windows.Forms;

internal sealed class CommsPanel : UserControl
{
	private Selronex.Toolkit.Logging.ILoggingService logger;
	private ICSharpCode.Core.IResourceService resourceService;
	private Selronex.Toolkit.Plf.CommsCore.IDeviceSelector deviceSelector;
	private ICSharpCode.Core.IMessageService messageService;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

	public event EventHandler<EventArgs> Refreshed;

	private delegate void RefreshCallback();
}
