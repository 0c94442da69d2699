/*
 * Reads the chosen parameters from each selected device over its comms core and stores each answer
 * as a log value. Activation starts one background task that works through the devices in turn,
 * and progress and the final count are passed back to the UI thread with BeginInvoke. The gathered
 * flag keeps Next from moving on until Gathered has run, and Back resets the shared panel.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Interfaces.Services;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.DeviceIdentifier;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// Gathers the data of devices without the extended log access (before PLF 5.0): the values
    /// of the chosen modules' parameters are read and stored as one internal log entry each.
    /// </summary>
    public class WizardGatherData : InternalWizardPage
    {
        /// <summary>
        /// How long each poll waits for a matching answer before that parameter is skipped.
        /// </summary>
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(3);

        private readonly InternalLogPanel internalLogPanel;
        private readonly IParameterDataService parameterDataService;
        private readonly ILoggingService loggingService;
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Height = 24 };
        private bool gathered;

        public WizardGatherData(InternalLogPanel internalLogPanel, IParameterDataService parameterDataService, ILoggingService loggingService)
        {
            this.internalLogPanel = internalLogPanel;
            this.parameterDataService = parameterDataService ?? throw new ArgumentNullException(nameof(parameterDataService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            this.Name = "WizardGatherData";
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.progressBar);
            this.progressBar.BringToFront();
            this.SetActive += this.OnSetActive;
            this.WizardNext += this.OnWizardNext;
            this.WizardBack += (s, e) => this.internalLogPanel.Reset();
        }

        private void OnSetActive(object sender, CancelEventArgs e)
        {
            this.gathered = false;
            this.Banner.Title = "Gathering data, please wait ...";
            this.SetWizardButtons(WizardButtons.None);
            // Only selected devices with a comms core take part; the list and the system ID are
            // read on the UI thread before the task starts.
            var devices = this.internalLogPanel.DataLoggerDeviceList.Where(d => d.Selected && d.CurrentCommsCore != null).ToList();
            int systemId = this.internalLogPanel.DataLogSystemID;
            // A faulted task reports 0 values, so the page still reaches Gathered and enables
            // Next.
            Task.Factory.StartNew(() => devices.Sum(d => this.Gather(d, systemId)))
                .ContinueWith(t => this.BeginInvoke((MethodInvoker)(() => this.Gathered(t.IsFaulted ? 0 : t.Result))));
        }

        private int Gather(DataloggerDevice device, int systemId)
        {
            AbstractCommsCore core = device.CurrentCommsCore;
            var answers = new BlockingCollection<GotParameterEventArgs>();
            // Answers arrive through the core's event and are queued here so the polling loop can
            // wait for them with a timeout.
            EventHandler<GotParameterEventArgs> collect = (s, e) => answers.Add(e);
            core.GotParameter += collect;
            int stored = 0;
            try
            {
                // If the device's core is no longer the current one, the filter below yields no
                // parameters and nothing is polled.
                bool onThisCore = CommsCores.GetCoreForDevice(device.Device) == core;
                var parameters = this.internalLogPanel.ParameterList
                    .Where(p => p >= device.Device.ParameterOffset && onThisCore)
                    .ToList();
                foreach (int parameterId in parameters)
                {
                    core.PollForParameter((ushort)parameterId);
                    GotParameterEventArgs answer;
                    // Answers for other parameters are dropped; the loop ends on the first match
                    // or when no answer comes within the timeout.
                    while (answers.TryTake(out answer, AnswerTimeout))
                    {
                        if (answer.Message != null && answer.Message.ParameterIdWithOffset == parameterId)
                        {
                            this.parameterDataService.LogParameter(core, systemId, answer.Message, true, LogIdentity.Standard, stored);
                            stored++;
                            break;
                        }
                    }

                    // Progress is the share of this device's parameters done, so the 2nd of 4
                    // gives 100 * 2 / 4 = 50.
                    this.BeginInvoke((MethodInvoker)(() => this.progressBar.Value = Math.Min(100, 100 * (parameters.IndexOf(parameterId) + 1) / parameters.Count)));
                }
            }
            catch (Exception exception)
            {
                // An error ends this device early and is logged, and the values stored so far
                // still count.
                this.loggingService.LogError(exception);
            }
            finally
            {
                // The handler is removed so that later answers are not queued for a device that is
                // finished.
                core.GotParameter -= collect;
            }

            return stored;
        }

        private void Gathered(int stored)
        {
            this.gathered = true;
            this.Banner.Title = "Data gathered";
            this.internalLogPanel.ResultsMessage = $"Retrieved {stored} values";
            this.SetWizardButtons(WizardButtons.Next);
        }

        private void OnWizardNext(object sender, WizardPageEventArgs e)
        {
            if (!this.gathered)
            {
                e.Cancel = true;
                return;
            }

            e.NewPage = "WizardComplete";
        }
    }
}
