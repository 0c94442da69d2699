namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Device generations that the tools treat specially. The tree names only XHead2 (never listed
    /// as a data logger) and not its number; the value here lies outside the shipped descriptions.
    /// </summary>
    public enum CommonDeviceTypes : uint
    {
        XHead2 = 65535,
    }
}
