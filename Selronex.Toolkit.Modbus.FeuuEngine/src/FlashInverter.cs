namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    /// <summary>
    /// What a flash upgrade sends, or which step of the wizard asked for it. For a Gen4Inverter,
    /// Bin sends the binary file (and with FlashItems All or Data the data file after it) and
    /// ParameterFile sends the parameter set; every other value sends the software file alone.
    /// </summary>
    public enum FlashInverter
    {
        None,
        No,
        NoUpgrade,
        SupportDevice,
        Bin,
        All,
        ParameterFile,
        MainInverter,
        SingleImageFlash,
        Inverter,
        Executive,
        JTag,
        Firmware,
        Data,
        Config
    }
}
