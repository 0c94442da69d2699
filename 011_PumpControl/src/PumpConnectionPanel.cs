using System;
using System.Windows.Forms;
using Selronex.Toolkit.Modules.Core;
using System.Collections.Generic;
using Selronex.Toolkit.Common;

using ICSharpCode.Core;


using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.MessageParser;

using Selronex.Toolkit.Enumerations;
using Selronex.Toolkit.Plf.DeviceInfo;

internal sealed class PumpConnectionPanel : UserControl
{
	private const int SIGMA_BALANCE = 60675;
	private const int COMMAND_DELAY_SECOND = 22;
	private const int IDENTIFY_FLASH_COMMAND_DELAY_SECOND = 11;
	private const int IDENTIFY_FLASH_COMMAND = 812;
	private const int IDENTIFY_FLASH_TIME = 0x01;

	#region Numeric updown delay request functions
	private readonly List<int> delayResponse = new List<int>();
	private const int SIGMA_DoubleActingNumericBox = 801;

	#endregion
	private const int SigmaSinglePhaseDrySelronexDevice = 0;
	private const int SigmaSinglePhaseDrystarDevice = 91;

	private readonly TimeSpan commandDelaySpan = new TimeSpan(0, 0, COMMAND_DELAY_SECOND);
	private readonly TimeSpan flashCommandDelaySpan = new TimeSpan(0, 0, IDENTIFY_FLASH_COMMAND_DELAY_SECOND);

	// Command Sending...
	private bool schedRequest;
	private int barPos;
	private int balPos;
	private int portPos;
	private DateTime elapsedTimeCommTimer;
	private DateTime elapsedTimeRetryTimer;
	int retryCounter;
	Selronex.Toolkit.Plf.CommsCore.AbstractCommsCore theComms;
	Selronex.Toolkit.Plf.DeviceIdentifier.Device theDevice;

	private readonly Selronex.Toolkit.Logging.ILoggingService logger;
	private readonly ICSharpCode.Core.IResourceService resourceService;
	private readonly ICSharpCode.Core.IMessageService messageService;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label labelSerial;
	private System.Windows.Forms.Label labelSerialSerial;


	private System.Windows.Forms.Button buttonIdentify;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Button button3;
	private System.Windows.Forms.Button button4;
	private System.Windows.Forms.Label label3;

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

	public AbstractCommsCore CommsCore => theComms;
}
