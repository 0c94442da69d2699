/*
 * Wraps the FEUU panel in a user control that the host shows as a pad docked at the bottom, and
 * reports the pad's title, button flags and minimised size. The constructor keeps the injected
 * services in fields that the designer code reads when it builds the panel. StartUp logs any
 * exception from loading settings instead of letting it escape.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using ICSharpCode.Core;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Modbus.MainController;


namespace Selronex.Toolkit.Addins.Feuu
{
	/// <summary>
	/// User Control for the FEUU Tool
	/// </summary>
	public partial class FEUUPad : UserControl, IPad
	{
		private readonly ILoggingService loggingService;
		private readonly IDeviceSelector deviceSelector;
		private readonly IResourceService _resourceService;
		private readonly IBuildInfoService buildInfoService;

		/// <summary>
		/// Starts true and changes only through the SafeToClose setter.
		/// </summary>
		private bool _safeToClose = true;

		public FEUUPad( IResourceService resourceService, ILoggingService loggingService,  IDeviceSelector deviceSelector, IBuildInfoService buildInfoService)
		{
			_resourceService = resourceService;
			this.loggingService = loggingService;
			this.deviceSelector = deviceSelector;
			this.buildInfoService = buildInfoService;
			// This runs after the fields are set because the designer code passes loggingService,
			// deviceSelector and buildInfoService into the FEUUPanel constructor; calling it first
			// would hand the panel nulls.
			InitializeComponent();
		}

		#region IPad Members

		public PadPosition DefaultPadPosition
		{
			get { return PadPosition.Bottom; }
		}

		public string PadTitle
		{
			// The title is looked up on every read, so it relies on RegisterResources having
			// registered the embedded strings first.
			get { return _resourceService.GetString("FEUU.PadTitle"); }
		}

		public bool ShowSizeButton
		{
			get { return false; }
		}

		public bool ShowCloseButton
		{
			get { return true; }
		}

		public bool SafeToClose
		{
			get { return _safeToClose; }
			set { _safeToClose = value; }
		}

		public int MinimisedHeight
		{
			get { return 10; }
		}

		public int MinimisedWidth
		{
			get { return 200; }
		}

		public void RegisterResources()
		{
			_resourceService.RegisterStrings("Selronex.Toolkit.Addins.Feuu.Embedded", GetType().Assembly);
		}

		public void StartUp()
		{
			try
			{
				// Any exception from LoadSettings is logged and swallowed, so start-up of the pad
				// carries on.
				LoadSettings();
			}
			catch (Exception applicationException)
			{
				loggingService.LogError(applicationException);
			}
		}

		private void LoadSettings()
		{

		}

		#endregion


		private void feuuPanel1_Load(object sender, EventArgs e)
		{

		}
	}
}
