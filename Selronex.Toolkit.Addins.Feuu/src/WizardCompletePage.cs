/*
 * Final page of the flashing wizard. It shows a fixed completion message and loads its sidebar
 * image when the page loads. Each time the page becomes active, it offers only Cancel and reads
 * the device list, the selected information and the Modbus controller again from the shared
 * FEUUPanel. It therefore holds the panel's state at the time it was activated, not at the time it
 * was built.
 */
using System;
using Selronex.Toolkit.Wizard.Ui;
using ICSharpCode.Core;
using System.Runtime.CompilerServices;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Addins.Feuu.DataObjects;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class WizardCompletePage : ExternalWizardPage
    {
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        
        #region Private Member Variables

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// These fields start with placeholder values that CompletePage_SetActive replaces with the
        /// panel's values each time the page is activated.
        /// </summary>
        private Selronex.Toolkit.Modbus.MainController.MainController _ModbusController = null;
        private System.Collections.Generic.List<DeviceData> _ModbusDeviceDataList = new System.Collections.Generic.List<DeviceData>();
        private System.Collections.Generic.List<DeviceData> _MainControllerDeviceDataList = new System.Collections.Generic.List<DeviceData>();
        /// <summary>
        /// After activation, this list and _MainControllerDeviceDataList are both assigned from
        /// feuuPanel.DeviceList.
        /// </summary>
        private System.Collections.Generic.List<DeviceData> _DeviceDataList = new System.Collections.Generic.List<DeviceData>();
        private SelectedInfo _SelectedData = new SelectedInfo();
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox richTextBoxComplete;
        #endregion


        #region Constructor

        /// <summary>
        /// Constructor for the WizardCompletePage class
        /// </summary>
        /// <param name="feuuPanel"></param>
        /// <param name="loggingService"></param>
        public WizardCompletePage( FEUUPanel feuuPanel, ILoggingService loggingService )
        {
            // Only loggingService is checked for null; feuuPanel is stored as given and is first
            // used in CompletePage_SetActive.
            if( loggingService == null )
            {
                throw new ArgumentNullException( "loggingService" );
            }

            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;

            // Must run before the lines below, because it creates richTextBoxComplete; setting its
            // Text earlier would dereference null.
            InitializeComponent();

            Name = "WizardCompletePage";
            Dock = System.Windows.Forms.DockStyle.Fill;
            richTextBoxComplete.Text = "Finished flashing device.";
        }

        #endregion


        #region Events

        /// <summary>
        /// Event called before the form is shown to change the buttons shown.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompletePage_SetActive( object sender, System.ComponentModel.CancelEventArgs e )
        {
            // The page offers only the Cancel button.
            SetWizardButtons( WizardButtons.Cancel );

            // A new empty list replaces the Modbus list on every activation, so entries from an
            // earlier visit do not carry over.
            _ModbusDeviceDataList = new System.Collections.Generic.List<DeviceData>();
            _MainControllerDeviceDataList = this.feuuPanel.DeviceList;
            _DeviceDataList = this.feuuPanel.DeviceList;
            _SelectedData = this.feuuPanel.SelectedDeviceInformation;
            _ModbusController = this.feuuPanel.ModbusController;
        }

        private void CompletePage_Load( object sender, EventArgs e )
        {
            // Bitmap(Type, string) loads an embedded resource named relative to this type's
            // namespace, and a new bitmap is built on each Load.
            Sidebar.BackgroundImage = new System.Drawing.Bitmap( this.GetType(), "Bitmaps.Sidebar.bmp" );
        }

        private void WizardCompletePage_WizardFinish(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        #endregion


        #region Component Designer generated code

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBoxComplete = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // Sidebar
            // 
            this.Sidebar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Sidebar.Size = new System.Drawing.Size( 165, 385 );
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point( 8, 64 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 100, 23 );
            this.label1.TabIndex = 0;
            this.label1.Text = "CompletePage";
            // 
            // richTextBoxComplete
            // 
            this.richTextBoxComplete.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom ) 
                        | System.Windows.Forms.AnchorStyles.Left ) 
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.richTextBoxComplete.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBoxComplete.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxComplete.Location = new System.Drawing.Point( 171, 64 );
            this.richTextBoxComplete.Name = "richTextBoxComplete";
            this.richTextBoxComplete.Size = new System.Drawing.Size( 394, 246 );
            this.richTextBoxComplete.TabIndex = 5;
            this.richTextBoxComplete.Text = "";
            // 
            // WizardCompletePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add( this.richTextBoxComplete );
            this.Controls.Add( this.label1 );
            this.Name = "WizardCompletePage";
            this.Size = new System.Drawing.Size( 588, 385 );
            this.SetActive += new System.ComponentModel.CancelEventHandler( this.CompletePage_SetActive );
            this.WizardFinish += new System.ComponentModel.CancelEventHandler( this.WizardCompletePage_WizardFinish );
            this.Load += new System.EventHandler( this.CompletePage_Load );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.Sidebar, 0 );
            this.Controls.SetChildIndex( this.richTextBoxComplete, 0 );
            this.ResumeLayout( false );

        }
        #endregion
    }
}
