/*
 * Hosts a user control that stacks two areas in a one-column table: a content panel filling the
 * upper row, and an AddCoreControl in a fixed 118-pixel bottom row. The content panel has two
 * columns: a stretching left column and a fixed 170-pixel right column. The constructor keeps the
 * logging service, then builds the controls. Dispose releases the designer container before the
 * base cleanup runs.
 */
using System.ComponentModel;
using System.Windows.Forms;
using JetBrains.Annotations;

using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore.GUI;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// Generic GUI to only add comms cores from a number of JSON files to the commands cores list.
    /// </summary>
    public class CommsCoreGUI : UserControl
    {
        /// <summary>
        /// declare a holder for the logging device. It is assigned in the constructor based upon that passed in.
        /// </summary>
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CommsCoreGUI" /> class
        /// </summary>
        /// <param name="loggingDevice">the logging device used by the gui</param>
        public CommsCoreGUI([NotNull] ILoggingService loggingDevice)
        {
            this.loggingService = loggingDevice;
            
            // This must run after the field assignment and before any use of the child controls,
            // because it is what creates them and the components container.
            this.InitializeComponent();
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not from a finalizer, and
            // only if InitializeComponent created it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // This call is made on every path, including finalization, so the base class always
            // finishes its own cleanup.
            base.Dispose(disposing);
        }

        #region Component Designer generated methods

        /// <summary>
        /// Method required for Designer support - do not modify the contents of this method
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutPanelCommsCoreGUI = new System.Windows.Forms.TableLayoutPanel();
            this.layoutPanelCommsCoreContent = new System.Windows.Forms.TableLayoutPanel();
            this.addCoreControl = new Selronex.Toolkit.Plf.CommsCore.GUI.AddCoreControl();
            this.layoutPanelCommsCoreGUI.SuspendLayout();
            this.layoutPanelCommsCoreContent.SuspendLayout();
            this.SuspendLayout();
            this.layoutPanelCommsCoreGUI.ColumnCount = 1;
            this.layoutPanelCommsCoreGUI.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelCommsCoreGUI.Controls.Add(this.layoutPanelCommsCoreContent);
            this.layoutPanelCommsCoreGUI.Controls.Add(this.addCoreControl);
            this.layoutPanelCommsCoreGUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanelCommsCoreGUI.Location = new System.Drawing.Point(0, 0);
            this.layoutPanelCommsCoreGUI.Name = "_UIlayoutPanelCommsCoreGUI";
            this.layoutPanelCommsCoreGUI.RowCount = 2;
            this.layoutPanelCommsCoreGUI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelCommsCoreGUI.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.layoutPanelCommsCoreGUI.Size = new System.Drawing.Size(2312, 1208);
            this.layoutPanelCommsCoreGUI.TabIndex = 0;

            this.layoutPanelCommsCoreContent.ColumnCount = 2;
            this.layoutPanelCommsCoreContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelCommsCoreContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 170F));
            this.layoutPanelCommsCoreContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanelCommsCoreContent.Name = "_UIlayoutPanelCommsCoreContent";
            this.layoutPanelCommsCoreContent.Location = new System.Drawing.Point(0, 0);
            this.layoutPanelCommsCoreContent.RowCount = 1;
            this.layoutPanelCommsCoreContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanelCommsCoreContent.Size = new System.Drawing.Size(2312, 1130);
            this.layoutPanelCommsCoreContent.TabIndex = 0;

            this.addCoreControl.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.addCoreControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addCoreControl.Location = new System.Drawing.Point(3, 1133);
            this.addCoreControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.addCoreControl.Name = "_UIaddCoreControl";
            this.addCoreControl.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.layoutPanelCommsCoreGUI);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "_UIcommsCoreGUI";
            this.Size = new System.Drawing.Size(2312, 1208);
            this.layoutPanelCommsCoreGUI.ResumeLayout(false);
            this.layoutPanelCommsCoreContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Required designer variable.</summary>
        private IContainer components;
        /// <summary>Holds the overall layout for CommsCoreGUI.</summary>
        private System.Windows.Forms.TableLayoutPanel layoutPanelCommsCoreGUI;
        /// <summary>Holds the main content of CommsCoreGUI.</summary>
        private System.Windows.Forms.TableLayoutPanel layoutPanelCommsCoreContent;
        /// <summary>
        /// This control was added to the outer panel second, so it takes the second row, the fixed
        /// 118-pixel one.
        /// </summary>
        private AddCoreControl addCoreControl;

        #endregion Component Designer generated methods
    }
}
