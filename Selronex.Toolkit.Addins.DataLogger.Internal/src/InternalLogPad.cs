/*
 * Hosts an InternalLogPanel as a workbench pad that fills this control and defaults to the bottom
 * position. The constructor rejects null services and stores them before InitializeComponent runs,
 * because that method passes the same four services into the panel it creates. The IPad members
 * report fixed sizes and buttons, a localized title and a settable close flag. RegisterResources
 * registers the assembly's embedded strings with the resource service.
 */
using System;
using System.Windows.Forms;

using Selronex.Toolkit.Common;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;

using ICSharpCode.Core;


namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
	/// <summary>
	/// Shows the Internal Log panel in the Workbench.
	/// </summary>
	public class InternalLogPad : UserControl, IPad
	{
		public InternalLogPad(IParameterDataService parameterDataService, ISystemConfigProvider configProvider, IResourceService resourceService, ILoggingService loggingService)
		{
			// The fields must be set before InitializeComponent, which reads them to build the
			// panel; any null argument throws ArgumentNullException naming that parameter.
			this.resourceService = resourceService ?? throw new ArgumentNullException("resourceService");
			this.parameterDataService = parameterDataService ?? throw new ArgumentNullException("parameterDataService");
			this.configProvider = configProvider ?? throw new ArgumentNullException("configProvider");
			this.loggingService = loggingService ?? throw new ArgumentNullException("loggingService");
			InitializeComponent();
		}


		#region IPad implementation members

		public PadPosition DefaultPadPosition
		{
			get
			{
				return PadPosition.Bottom;
			}
		}
		
		public string PadTitle
		{
			get
			{
				// The title is looked up on every read, so it reflects whatever strings the
				// resource service holds at that moment.
				return resourceService.GetString("InternalLog.PadTitle");
			}
		}

		public bool ShowSizeButton
		{
			get
			{
				return false;
			}
		}

		public bool ShowCloseButton
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Starts true; the property only returns whatever value was last set.
		/// </summary>
		private bool _safeToClose = true;
		public bool SafeToClose
		{
			get
			{
				return _safeToClose;
			}
			set
			{
				_safeToClose = value;
			}
		}

		public int MinimisedHeight
		{
			get
			{
				return 10;
			}
		}

		public int MinimisedWidth
		{
			get
			{
				return 200;
			}
		}

		public void RegisterResources()
		{
			resourceService.RegisterStrings("Selronex.Toolkit.Addins.DataLogger.Internal.Embedded", this.GetType().Assembly);
		}

		/// <summary>
		/// Does nothing; all setup happens in the constructor.
		/// </summary>
		public void StartUp()
		{}

		#endregion IPad implementation members


		#region Disposable implementation methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base disposal runs, which also disposes child controls such as the panel.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion Disposable implementation methods


		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			internalLogPanel1 = new InternalLogPanel(parameterDataService, configProvider, resourceService, loggingService);
			SuspendLayout();
			// 
			// internalLogPanel1
			// 
			internalLogPanel1.Dock = DockStyle.Fill;
			internalLogPanel1.Location = new System.Drawing.Point(0, 0);
			internalLogPanel1.Name = "internalLogPanel1";
			internalLogPanel1.Size = new System.Drawing.Size(868, 466);
			internalLogPanel1.TabIndex = 0;
			// 
			// InternalLogPad
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(internalLogPanel1);
			Name = "InternalLogPad";
			Size = new System.Drawing.Size(868, 466);
			ResumeLayout(false);
		}

		#endregion Designer generated code


		#region Private data members

		private readonly IResourceService resourceService;
		private readonly IParameterDataService parameterDataService;
		private readonly ISystemConfigProvider configProvider;
		private readonly ILoggingService loggingService;
		private System.ComponentModel.IContainer components = null;
		private InternalLogPanel internalLogPanel1;

		#endregion Private data members
	}
}
