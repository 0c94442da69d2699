using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;

/// <summary>
/// Class to interface to pump controls
/// </summary>
internal sealed partial class ProcessControls : IDisposable
{
    /// <summary>
    /// The pump process enable param id for all PLF products
    /// </summary>
    private const ushort PumpProcessEnableParamId = 11;

    /// <summary>
    /// The pump process enable param id for the PLF
    /// </summary>
    private const ushort PumpProcessEnableParamIdPLF = 13;

    /// <summary>
    /// The pump status control object param id
    /// </summary>
    private const ushort PumpStatusControlObjectParamIdPLF = 46;

    /// <summary>
    /// The pump status control object param id for non PLF
    /// </summary>
    private const ushort PumpStatusControlObjectParamId = 47;

    /// <summary>
    /// The pump gas ballast param id for PLF
    /// </summary>
    private const ushort PumpGasBallastParamIdPlf = 45;

    /// <summary>
    /// The pump gas ballast param id for others
    /// </summary>
    private const ushort PumpGasBallastParamIdNonPlf = 68;

    /// <summary>
    /// The pump gas ballast param id for Humon
    /// </summary>
    private const ushort PumpGasBallastParamIdHumon = 161;

    /// <summary>
    /// A constant containing the Run Till Crash Param Name
    /// </summary>
    private const string RunTilCrashConstant = "RunTilCrash";

    /// <summary>
    /// A constant containing the On Process Param Name
    /// </summary>
    private const string OnProcessConstant = "OnProcess";

    /// <summary>
    /// A constant containing the Control Object Param Name
    /// </summary>
    private const string ControlObjectConstant = "ControlObject";

    /// <summary>
    /// A constant containing the Gas Ballast Param Name
    /// </summary>
    private const string GasBallastConstant = "GasBallast";

    /// <summary>
    /// A constant containing the Inlet Purge Param Name
    /// </summary>
    private const string InletPurgeConstant = "InletPurge";

    /// <summary>
    /// A constant containing the Seals Purge Param Name
    /// </summary>
    private const string SealsPurgeConstant = "SealsPurge";

    /// <summary>
    /// A constant containing the Process Enable Param Name
    /// </summary>
    private const string ProcessEnableConstant = "ProcessEnable";

    /// <summary>
    /// A constant containing the Gate Valve Param Name
    /// </summary>
    private const string GateValveConstant = "GateValve";
    /// <summary>
    /// The parameter info index of the RPM
    /// </summary>
    private const int RPMParameterIndex = 14;
    /// <summary>
    /// The Device this ProcessControls is monitoring
    /// </summary>
    private Device device;
    /// <summary>
    /// The ParameterDetails used for finding the Parameter metadata
    /// </summary>
    private ParameterDetails parameterDetails;
    /// <summary>
    /// Dictionary containing the control items and names
    /// </summary>
    private Dictionary<string, ControlItem> paramBasesByName;

    /// <summary>
    /// The Product ID for this device
    /// </summary>
    private int productID;

    /// <summary>
    /// Event for a control value change
    /// </summary>
    public event EventHandler<ValueEventArgs> ValueChanged;

    /// <summary>
    /// Event for a count change
    /// </summary>
    public event EventHandler<CountEventArgs> CountChanged;

    /// <summary>
    /// Event for a control change
    /// </summary>
    public event EventHandler<ControlEventArgs> ControlChanged;

    /// <summary>
    /// Gets the Run Til Crash control item
    /// </summary>
    public ControlItem RunTilCrash
    {
        get
        {
            return this.paramBasesByName["RunTilCrash"];
        }
    }

    /// <summary>
    /// Gets the On Process control item
    /// </summary>
    public ControlItem OnProcess
    {
        get
        {
            return this.paramBasesByName["OnProcess"];
        }
    }

    /// <summary>
    /// Gets the Control Object control item
    /// </summary>
    public ControlItem ControlObject
    {
        get
        {
            return this.paramBasesByName["ControlObject"];
        }
    }

    /// <summary>
    /// Gets the Gas Ballast control item
    /// </summary>
    public ControlItem GasBallast
    {
        get
        {
            return this.paramBasesByName["GasBallast"];
        }
    }

    /// <summary>
    /// Gets the Inlet Purge control item
    /// </summary>
    public ControlItem InletPurge
    {
        get
        {
            return this.paramBasesByName["InletPurge"];
        }
    }

    /// <summary>
    /// Gets the Seals Purge control item
    /// </summary>
    public ControlItem SealsPurge
    {
        get
        {
            return this.paramBasesByName["SealsPurge"];
        }
    }

    /// <summary>
    /// Gets the Process Enable control item
    /// </summary>
    public ControlItem ProcessEnable
    {
        get
        {
            return this.paramBasesByName["ProcessEnable"];
        }
    }
}
