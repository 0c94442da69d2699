namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    public class GotConfigurationEventArgs : EventArgs
    {
        /// <summary>
        /// The Unit's configuration.
        /// </summary>
        private readonly byte[] rawData;

        /// <summary>
        /// Gets the raw data received from the unit.
        /// </summary>
        /// <value>The raw data.</value>
        public byte[] RawData
        {
            get { return rawData; }
        }
    }
}
