namespace Selronex.Toolkit.Plf.Comms
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;

    public class InterfaceStatus : UserControl
    {
        #region Fields
        /// <summary>
        /// Logging service instance.
        /// </summary>
        private readonly ILoggingService loggingService;

        /// <summary>
        /// gui Update Lock.
        /// </summary>
        private readonly object guiUpdateLock = new object();

        /// <summary>
        /// associated plf transport refernce.
        /// </summary>
        private PlfTransport associatedTransport;

        /// <summary>
        /// The settings thread.
        /// </summary>
        private Thread settingsThread;
#pragma warning restore S3459 // Unassigned members should be removed

#pragma warning disable S3459 // Unassigned members should be removed

        #region Windows Form Designer generated fields -

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The group box.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox;

        /// <summary>
        /// The layout panel.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel layoutPanel;
        private System.Windows.Forms.Label lblKey;

        /// <summary>
        /// Version label.
        /// </summary>
        private System.Windows.Forms.Label lblVersion;

        /// <summary>
        /// Received Label.
        /// </summary>
        private System.Windows.Forms.Label lblReceiveKey;

        /// <summary>
        /// Sent key label.
        /// </summary>
        private System.Windows.Forms.Label lblSentKey;

        /// <summary>
        /// Invalid key label.
        /// </summary>
        private System.Windows.Forms.Label lblInvalidKey;

        /// <summary>
        /// Received data rate key label.
        /// </summary>
        private System.Windows.Forms.Label lblReceived;

        /// <summary>
        /// Sent data rate key label.
        /// </summary>
        private System.Windows.Forms.Label lblSent;

        /// <summary>
        /// Invalid data rate label.
        /// </summary>
        private System.Windows.Forms.Label lblInvalid;
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the interface.
        /// </summary>
        /// <value>The interface.</value>
        public PlfTransport MyInterface { get; set; }
        #endregion
    }
}
