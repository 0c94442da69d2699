namespace Selronex.Toolkit.Plf.MessageParser.Responses
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The identity of the device at an address, the data of its identity configuration (Device.IdentityConfigurationId). Bytes: address (2), generation (2), base parameter id (2),
    /// parameter offset (2), flags (1: bit 0 controller), name (length byte and ASCII), variant count (1),
    /// then per variant its category, its variant (each a length byte and ASCII) and its revision (1).
    /// </summary>
    public class IdentificationResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IdentificationResponse"/> class from its bytes.
        /// </summary>
        public IdentificationResponse(byte[] rawData)
        {
            this.Address = WireFormat.ReadUInt16(rawData, 0);
            this.Generation = WireFormat.ReadUInt16(rawData, 2);
            this.BaseParameterId = WireFormat.ReadUInt16(rawData, 4);
            this.ParameterOffset = WireFormat.ReadUInt16(rawData, 6);
            this.IsController = (rawData[8] & 1) != 0;
            int offset = 9;
            this.Name = WireFormat.ReadShortString(rawData, ref offset);
            int count = rawData[offset++];
            var variants = new List<Tuple<string, string, int>>();
            for (int i = 0; i < count; i++)
            {
                string category = WireFormat.ReadShortString(rawData, ref offset);
                string variant = WireFormat.ReadShortString(rawData, ref offset);
                variants.Add(Tuple.Create(category, variant, (int)rawData[offset++]));
            }

            this.Variants = variants;
        }

        /// <summary>Gets the address the device answered on.</summary>
        public int Address { get; }

        /// <summary>Gets the generation (device type) of the device.</summary>
        public int Generation { get; }

        /// <summary>Gets the id of the device's base parameter, with offset.</summary>
        public int BaseParameterId { get; }

        /// <summary>Gets the offset added to the description's parameter ids.</summary>
        public int ParameterOffset { get; }

        /// <summary>Gets a value indicating whether the device is a controller.</summary>
        public bool IsController { get; }

        /// <summary>Gets the name of the device.</summary>
        public string Name { get; }

        /// <summary>Gets the variants of the device: category, variant, revision.</summary>
        public IList<Tuple<string, string, int>> Variants { get; }
    }
}
