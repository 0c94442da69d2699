using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    public abstract partial class AbstractConfigViewer : UserControl
    {
        protected const int ethernetIpDataConfig = 194;   // Config which controls the config size - added with PLF DeviceInfo version 5
        protected const int ethernetIpDataConfig1 = 308;  // Config which is split over multiple messages - added with PLF DeviceInfo version 5
        protected const int ethernetIpDataConfig2 = 330;
        protected const int systemTypeConfig = 62;        // Config whose value cannot be edited

        protected ConfigurationMessage config;
        private bool initialized;
        protected bool disposed;

        /// <summary>
        /// Instance of configuration message being viewed or edited.
        /// </summary>
        public virtual ConfigurationMessage Config
        {
            get { return this.config; }
            set
            {
                this.config = value;
                if (!this.InvokeRequired)
                {
                    this.SetupGrid();
                    this.disposed = false;
                }
                else
                {
                    this.SetupDelegate(this.SetupGrid);
                    this.disposed = false;
                }

                this.configGrid.Rows.Clear();
                foreach (ConfigurationField f in this.Config.Fields ?? new ConfigurationFields()) this.AddRow(f);
            }
        }

        #region Methods
        /// <summary>
        /// Setup editor Columns.
        /// </summary>
        protected abstract void SetupColumns();

        /// <summary>
        /// Add each row to the config viewer.
        /// </summary>
        /// <param name="f"></param>
        protected abstract void AddRow(ConfigurationField f);

        #endregion
        #region Size
        public System.Drawing.Size PreferredSize
        {
            get
            {
                return new System.Drawing.Size(480, 320);
            }
        }
        #endregion
    }
}
