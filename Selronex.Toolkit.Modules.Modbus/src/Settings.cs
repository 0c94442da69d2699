namespace Selronex.Toolkit.Modules.Modbus
{
    /// <summary>
    /// How the Modbus devices are reached: over the serial line (CLEMS, the default) or over IP.
    /// </summary>
    public enum ModbusSystemSetting
    {
        CLEMS,
        ComsOverIp
    }

    /// <summary>
    /// Modbus system settings.
    /// </summary>
    public static class Settings
    {
        public static ModbusSystemSetting ModbusSystemCom { get; set; }
    }
}
