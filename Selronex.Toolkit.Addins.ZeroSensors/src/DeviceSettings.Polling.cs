using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MiscMonitors;

internal sealed partial class DeviceSettings
{
    /// <summary>The parameter (without the device's offset) of the active pressure sensor read at atmosphere.</summary>
    internal const int AtmPressureParameterId = 12;

    /// <summary>The parameter (without the device's offset) of the active pressure sensor read at full scale.</summary>
    internal const int FsPressureParameterId = 15;

    /// <summary>The parameter (without the device's offset) of the controller temperature status.</summary>
    internal const int ControllerTempStatusParameterId = 16;

    private readonly AbstractCommsCore m_Core;

    /// <summary>
    /// Starts reading a device's pressure sensors: a fast poll list for the active pressures at
    /// atmosphere and at full scale, a slow one for the controller temperature status.
    /// </summary>
    public DeviceSettings(AbstractCommsCore core, Device device, ILoggingService log)
    {
        m_Core = core;
        m_SdsDevice = device;
        m_Log = log;
        m_SupportedZeroSensors = new List<int> { AtmPressureParameterId, FsPressureParameterId };
        m_ZeroSensorStatuses = new Dictionary<int, ValueSource>();
        m_CurrentRunState = RunState.Unknown;
        m_ActivePressureAtm = new ParameterReference(core, device, AtmPressureParameterId);
        m_ActivePressureFs = new ParameterReference(core, device, FsPressureParameterId);
        m_ControllerTempStatus = new ParameterReference(core, device, ControllerTempStatusParameterId);
        m_PollList = new PollList { Period = k_PollListPeriod * k_PollListDelay };
        m_SlowPollList = new PollList { Period = k_SlowPollListPeriod * k_PollListDelay };
        m_StartPollTimeStamp = DateTime.Now;
        core.GotParameter += OnGotParameter;
        m_PollList.Add(m_ActivePressureAtm);
        m_PollList.Add(m_ActivePressureFs);
        m_SlowPollList.Add(m_ControllerTempStatus);
        m_Log?.InfoFormatted("Zero sensors: reading the pressure sensors of {0}", device.Name);
        Started?.Invoke();
    }

    public void Dispose()
    {
        m_Core.GotParameter -= OnGotParameter;
        m_PollList.Dispose();
        m_SlowPollList.Dispose();
        m_OnPollListStoppedAction?.Invoke();
    }

    private void OnGotParameter(object sender, GotParameterEventArgs e)
    {
        var id = e.Message.ParameterIdWithOffset;
        if (e.Message.Fields.Count == 0)
        {
            return;
        }

        var field = e.Message.Fields[0];
        var text = string.Format("{0:0.###} {1}", (double)field.Value, field.Units).Trim();
        if (id == m_ActivePressureAtm.ParameterIdWithOffset)
        {
            MessageReceived?.Invoke("Atm", text);
        }
        else if (id == m_ActivePressureFs.ParameterIdWithOffset)
        {
            MessageReceived?.Invoke("FS", text);
        }
        else if (id == m_ControllerTempStatus.ParameterIdWithOffset)
        {
            MessageReceived?.Invoke("TempStatus", text);
        }
    }
}
