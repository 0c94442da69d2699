using System;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;

/// <summary>
/// Encapsulates a parameter tracked on a device: the device, the parameter and its last value
/// </summary>
public sealed class TrackedParameter
{
    /// <summary>
    /// Initialises a new instance of the <see cref="TrackedParameter"/> class
    /// </summary>
    /// <param name="device">The device the parameter is of</param>
    /// <param name="parameterIdWithOffset">The parameter ID as the device sends it</param>
    public TrackedParameter( Device device, int parameterIdWithOffset )
    {
        Device = device;
        ParameterId = parameterIdWithOffset;
    }
    /// <summary>
    /// Gets the device the parameter is of
    /// </summary>
    public Device Device { get; }
    /// <summary>
    /// Gets the parameter ID as the device sends it
    /// </summary>
    public int ParameterId { get; }
    /// <summary>
    /// Gets the time of receipt of the last value
    /// </summary>
    public DateTime LastReceived { get; internal set; }
    /// <summary>
    /// Gets the last value received from the device
    /// </summary>
    public ParameterMessage ReceivedValue { get; internal set; }
}
