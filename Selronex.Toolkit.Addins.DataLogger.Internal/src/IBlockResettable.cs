namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using Selronex.Toolkit.Plf.DeviceIdentifier;

    /// <summary>
    /// A data logger module whose log block size can be set: its device, generation, parameter
    /// (with offset) and whether the device logs in blocks.
    /// </summary>
    public interface IBlockResettable
    {
        Device Device { get; }

        int DeviceTypeID { get; }

        string IDWithOffset { get; }

        bool BlockCount { get; set; }
    }
}
