using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// A parameter of a device on a comms core.
    /// </summary>
    public class ParameterReference
    {
        public ParameterReference(AbstractCommsCore core, Device device, int parameterIdNoOffset)
        {
            this.Core = core;
            this.Device = device;
            this.ParameterIdNoOffset = parameterIdNoOffset;
        }

        /// <summary>Gets the comms core.</summary>
        public AbstractCommsCore Core { get; }

        /// <summary>Gets the device.</summary>
        public Device Device { get; }

        /// <summary>Gets the parameter id of the device description.</summary>
        public int ParameterIdNoOffset { get; }

        /// <summary>Gets the parameter id as the device sends it.</summary>
        public int ParameterIdWithOffset
        {
            get { return this.ParameterIdNoOffset + (this.Device?.ParameterOffset ?? 0); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ParameterReference;
            return other != null && other.Core == this.Core && other.ParameterIdWithOffset == this.ParameterIdWithOffset;
        }

        public override int GetHashCode()
        {
            return this.ParameterIdWithOffset;
        }
    }
}
