using System.Windows.Forms;
using Selronex.Toolkit.Modules.Core;
using ICSharpCode.Core;
using CommonServiceLocator;

namespace Selronex.Toolkit.Addins.Feuu.FtpUpgrade
{
    public class FtpPad : UserControl, IPad
    {
        #region Members

        private System.ComponentModel.IContainer components = null;
        private FtpUpgradePanel _ftpUpgradePanel;
        private bool _safeToClose = true;

        #endregion Members

        #region Public Properties

        public PadPosition DefaultPadPosition { get { return PadPosition.Float; } }
        public string PadTitle { get { return ResourceService.GetString("FEUU.PadTitle"); } }
        public bool ShowSizeButton { get { return false; } }
        public bool ShowCloseButton { get { return true; } }
        public bool SafeToClose { get { return _safeToClose; } set { _safeToClose = value; } }
        public int MinimisedHeight { get { return 10; } }
        public int MinimisedWidth { get { return 200; } }

        #endregion Public Properties

        #region Constructor

        public FtpPad()
            : base()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region IPad

        public void RegisterResources()
        {
            ServiceLocator.Current.GetInstance<IResourceService>().RegisterStrings("Selronex.Toolkit.Addins.Feuu.Embedded", GetType().Assembly);
        }

        public void StartUp()
        { }

        #endregion IPad

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // _ftpUpgradePanel
            // 
            this._ftpUpgradePanel = new FtpUpgradePanel();
            this._ftpUpgradePanel.Size = new System.Drawing.Size(600, 280);
            this._ftpUpgradePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ftpUpgradePanel.Visible = true;
            // 
            // FtpPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FtpPad";
            this.Controls.Add(_ftpUpgradePanel);

            this.ResumeLayout(false);
        }
    }
}
