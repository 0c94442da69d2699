using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;

internal sealed class AlertStatusPanel : UserControl {
	private const byte cIfoIdleTime = 13;
	private bool _advanced;

	private AbstractCommsCore _commsCore;
	private IAlertCounter _iAlertCounter;
	private int _iIdleCount;
	private byte _iState;
	private int _iWarnValue;

	private readonly ILoggingService _logService;

	private IContainer components;
	private Label label1;
	private Label label2;
	private Label label3;
	private TableLayoutPanel tableLayoutPanel1;

	#region Properties

	public static float CellHeight { get; } = (float) 141 / 141;

	public static float CellWidth { get; } = (float) 141 / 188;

	#endregion
}
