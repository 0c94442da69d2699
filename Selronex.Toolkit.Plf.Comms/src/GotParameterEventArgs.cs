namespace Selronex.Toolkit.Plf.Comms
{
    using System;

    public class GotParameterEventArgs : EventArgs
    {
        /// <summary>
        /// The Unit's parameter.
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
