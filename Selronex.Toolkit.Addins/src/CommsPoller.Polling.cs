using System;
using System.Linq;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

/// <summary>
/// Polls the process control parameters of a device
/// </summary>
internal sealed partial class CommsPoller
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CommsPoller"/> class and starts polling.
    /// </summary>
    /// <param name="deviceSelector">The device selector</param>
    /// <param name="commsCore">The comms core of the device</param>
    /// <param name="device">The device</param>
    /// <param name="loggingService">The logging service</param>
    public CommsPoller(IDeviceSelector deviceSelector, AbstractCommsCore commsCore, Device device, ILoggingService loggingService)
    {
        this.deviceSelector = deviceSelector;
        this.commsCore = commsCore;
        this.device = device;
        this.loggingService = loggingService;
        this.maximumAge = TimeSpan.FromMilliseconds(LongInterval);
        this.processControls = new System.Collections.Generic.List<ProcessControls> { new ProcessControls(device) };
        this.filling = new PollList { Period = ShortInterval / 10 };
        foreach (int parameterId in this.processControls[0].Parameters)
        {
            this.parameterReference = new ParameterReference(commsCore, device, parameterId);
            this.filling.Add(this.parameterReference);
            this.pendingCount++;
        }

        this.displaying = this.filling;
        commsCore.GotParameter += this.OnGotParameter;
    }

    public void Dispose()
    {
        this.commsCore.GotParameter -= this.OnGotParameter;
        this.filling.Dispose();
        this.processControls[0].Dispose();
    }

    private void OnGotParameter(object sender, GotParameterEventArgs e)
    {
        int parameterId = e.Message.ParameterIdWithOffset - this.device.ParameterOffset;
        if (!this.processControls[0].Parameters.Contains(parameterId) || e.Message.Fields.Count == 0)
        {
            return;
        }

        try
        {
            long value = Convert.ToInt64((object)e.Message.Fields[0].Value);
            this.processControls[0].Update(parameterId, value);
            this.pendingCount = Math.Max(0, this.pendingCount - 1);
            this.CountChanged?.Invoke(this, new CountEventArgs(this.pendingCount));
            this.ReadingReceived?.Invoke(this, new ProcessEventArgs(this.processControls[0]));
            this.ProcessUpdated?.Invoke(this, new ProcessEventArgs(this.processControls[0]));
        }
        catch (Exception ex)
        {
            this.loggingService?.DebugFormatted("Process control value of parameter {0} unreadable: {1}", parameterId, ex.Message);
            this.ErrorRaised?.Invoke(this, new System.IO.ErrorEventArgs(ex));
        }
    }
}
