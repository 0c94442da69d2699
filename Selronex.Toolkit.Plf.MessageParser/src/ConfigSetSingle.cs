namespace Selronex.Toolkit.Plf.MessageParser
{
    using System.Collections.Generic;

    /// <summary>
    /// One configuration set: the configurations of one device, as a .ConfigSet file holds them.
    /// </summary>
    public class ConfigSetSingle
    {
        /// <summary>Gets or sets the name of the set.</summary>
        public string SetName { get; set; }

        /// <summary>Gets or sets the generation of the device the set is for.</summary>
        public int DeviceType { get; set; }

        /// <summary>Gets or sets the device's parameter offset, which the configurations' parameter ids include.</summary>
        public int ParameterOffset { get; set; }

        /// <summary>Gets the configurations of the set.</summary>
        public List<ConfigurationMessage> Configurations { get; } = new List<ConfigurationMessage>();
    }
}
