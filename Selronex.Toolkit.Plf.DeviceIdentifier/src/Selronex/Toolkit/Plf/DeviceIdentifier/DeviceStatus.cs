namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// The identity status of a device
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>The device answers and nothing more is known or needed</summary>
        Ok,
        /// <summary>Nothing is known of the device yet</summary>
        Unknown,
        /// <summary>The device is identified: its description is known and it is ready to poll</summary>
        Identified,
        /// <summary>The device answered, but no description of its generation is known</summary>
        Unidentifiable,
        /// <summary>The device answered with its identity, which is being checked against the descriptions</summary>
        DeviceRecognised
    }
}
