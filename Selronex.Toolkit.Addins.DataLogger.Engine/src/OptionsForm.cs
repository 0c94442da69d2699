namespace Selronex.Toolkit.Addins.DataLogger.Engine
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using ICSharpCode.Core;

    /// <summary>
    /// The data logger's options: the live log mode and the intensive log rate (minutes), kept
    /// through the property service where the engine reads them.
    /// </summary>
    public partial class OptionsForm : Form
    {
        private const string PropLogMode = "LiveLoggerMode";
        private const string PropIntensiveRate = "ParameterLogController.IntensiveRate";

        public OptionsForm()
        {
            this.InitializeComponent();
            this.comboBoxLogMode.Items.AddRange(Enum.GetValues(typeof(LogMode)).Cast<object>().ToArray());
            this.comboBoxLogMode.SelectedItem = LiveLogger.LogMode;
            int rate = PropertyService.Get(PropIntensiveRate, 5);
            this.numericUpDownIntensiveRate.Value = rate < 0 || rate > 60 ? 5 : rate;
        }

        /// <summary>Stores the chosen values and sets the live logger's mode.</summary>
        private void ButtonOkClick(object sender, EventArgs e)
        {
            var mode = (LogMode)this.comboBoxLogMode.SelectedItem;
            PropertyService.Set(PropLogMode, (int)mode);
            PropertyService.Set(PropIntensiveRate, (int)this.numericUpDownIntensiveRate.Value);
            LiveLogger.LogMode = mode;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
