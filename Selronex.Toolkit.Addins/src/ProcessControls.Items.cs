using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.DeviceIdentifier;

/// <summary>
/// The control items of a pump and how they are read from its parameters
/// </summary>
internal sealed partial class ProcessControls
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ProcessControls"/> class: the control object
    /// bits (run til crash, on process, inlet purge, seals purge, gate valve), the gas ballast and
    /// the process enable of a PLF pump.
    /// </summary>
    /// <param name="device">The device to monitor</param>
    public ProcessControls(Device device)
    {
        this.device = device;
        this.productID = device.Generation;
        this.paramBasesByName = new Dictionary<string, ControlItem>
        {
            { RunTilCrashConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, RunTilCrashConstant, this.productID, 0) },
            { OnProcessConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, OnProcessConstant, this.productID, 1) },
            { InletPurgeConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, InletPurgeConstant, this.productID, 2) },
            { SealsPurgeConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, SealsPurgeConstant, this.productID, 3) },
            { GateValveConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, GateValveConstant, this.productID, 4) },
            { ControlObjectConstant, new ControlItem(PumpStatusControlObjectParamIdPLF, ControlObjectConstant, this.productID, -1) },
            { GasBallastConstant, new ControlItem(PumpGasBallastParamIdPlf, GasBallastConstant, this.productID, -1) },
            { ProcessEnableConstant, new ControlItem(PumpProcessEnableParamIdPLF, ProcessEnableConstant, this.productID, -1) },
        };
        foreach (ControlItem item in this.paramBasesByName.Values)
        {
            item.ValueChanged += (s, e) => this.ValueChanged?.Invoke(s, e);
            item.CountChanged += (s, e) => this.CountChanged?.Invoke(s, e);
        }
    }

    /// <summary>
    /// Gets the Gate Valve control item
    /// </summary>
    public ControlItem GateValve
    {
        get
        {
            return this.paramBasesByName[GateValveConstant];
        }
    }

    /// <summary>
    /// Gets the parameters (without the device's offset) that hold the controls
    /// </summary>
    public IEnumerable<int> Parameters => this.paramBasesByName.Values.Select(i => i.ParameterId).Distinct();

    /// <summary>
    /// Takes a new value of a parameter and updates its control items.
    /// </summary>
    /// <param name="parameterId">The parameter, without the device's offset</param>
    /// <param name="rawValue">Its value</param>
    public void Update(int parameterId, long rawValue)
    {
        foreach (ControlItem item in this.paramBasesByName.Values.Where(i => i.ParameterId == parameterId))
        {
            if (item.Update(rawValue))
            {
                this.ControlChanged?.Invoke(this, new ControlEventArgs(item));
            }
        }
    }

    public void Dispose()
    {
        this.paramBasesByName.Clear();
    }
}
