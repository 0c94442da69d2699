namespace Selronex.Toolkit.Plf.CommsCore
{
    /// <summary>
    /// A configuration of a device's parameter on a comms core.
    /// </summary>
    public class ConfigurationReference
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationReference"/> class.
        /// </summary>
        /// <param name="core">The comms core of the device.</param>
        /// <param name="baseParamId">The base parameter id of the device.</param>
        /// <param name="paramIdWithOffset">The parameter id as the device sends it.</param>
        /// <param name="configId">The configuration id.</param>
        public ConfigurationReference(AbstractCommsCore core, int baseParamId, int paramIdWithOffset, int configId)
        {
            this.Core = core;
            this.BaseParameterId = baseParamId;
            this.ParameterIdWithOffset = paramIdWithOffset;
            this.ConfigurationId = configId;
        }

        /// <summary>Gets the comms core.</summary>
        public AbstractCommsCore Core { get; }

        /// <summary>Gets the base parameter id of the device.</summary>
        public int BaseParameterId { get; }

        /// <summary>Gets the parameter id as the device sends it.</summary>
        public int ParameterIdWithOffset { get; }

        /// <summary>Gets the configuration id.</summary>
        public int ConfigurationId { get; }

        public override bool Equals(object obj)
        {
            var other = obj as ConfigurationReference;
            return other != null && other.Core == this.Core && other.ParameterIdWithOffset == this.ParameterIdWithOffset && other.ConfigurationId == this.ConfigurationId;
        }

        public override int GetHashCode()
        {
            return (this.ParameterIdWithOffset * 397) ^ this.ConfigurationId;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}/{2}", this.Core?.Name, this.ParameterIdWithOffset, this.ConfigurationId);
        }
    }
}
